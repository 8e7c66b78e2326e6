/*
 * Wraps the received user data together with subscription info, which stays null until
 * SetSubscriptionData is called.
 */
using LorraTec.Modules.WebService.ReceiveObjects;

namespace LorraTec.Models
{
    public class ActiveUser
    {
        public ReceivedUser Data;

        public ReceivedSubscriptionInfo Subscription { get; private set; }

        public ActiveUser(ReceivedUser data)
        {
            Data = data;
        }

        public void SetSubscriptionData(ReceivedSubscriptionInfo info)
        {
            Subscription = info;
        }
    }
}
