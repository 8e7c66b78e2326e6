/*
 * Exercises the request layer directly, without screens. The helpers call WebServiceManager or
 * WebServiceController inside Phone.OnMain, which runs the call on the main looper and settles it,
 * so the reply has arrived by the time the helper returns. The constructor gives each test the
 * shared server and unset singletons. Users are signed in by registering, logging in and handing
 * the token to AppController.Login, which the later signed requests need.
 */
using System.Collections.Generic;
using LorraTec.Modules;
using LorraTec.Modules.WebService;
using LorraTec.Modules.WebService.Data;
using LorraTec.Modules.WebService.PostObjects;
using LorraTec.Modules.WebService.ReceiveObjects;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The app's WebServiceController and WebServiceManager against the server replacement.
    /// </summary>
    public class WebServiceTests
    {
        public WebServiceTests()
        {
            _ = Backend.Url;
            Phone.Reset();
        }

        /// <summary>
        /// Returns the registered email, or null when the reply carries no data, as with a taken
        /// email. A reply object is required in every case.
        /// </summary>
        private static string Register(string email, string password = "secret1")
        {
            ReceivedRegister reply = null;
            Phone.OnMain(() => WebServiceManager.Instance.GetServerResponse<ReceivedRegister>(WebServiceRequestType.Register, r => reply = r,
                JsonConvert.SerializeObject(new RegisterPost(email, password, "Иван", "LorraTec", 20))));
            Assert.NotNull(reply);
            return reply.Data?.Email;
        }

        /// <summary>
        /// Each call adds one more handler that stays attached; each handler writes only its own
        /// local, so earlier ones do not change the reply this call returns.
        /// </summary>
        private static ReceivedLogin Login(string email, string password)
        {
            ReceivedLogin reply = null;
            AppController.Instance.WebServiceController.OnLoginReceived += r => reply = r;
            Phone.OnMain(() => AppController.Instance.WebServiceController.SendLoginRequest(JsonConvert.SerializeObject(new LoginPost(email, password))));
            Assert.NotNull(reply);
            return reply;
        }

        /// <summary>
        /// Uses secret1, the password Register defaults to, and passes the login token to
        /// AppController so that signed requests carry it.
        /// </summary>
        private static void SignIn(string email)
        {
            Register(email);
            AppController.Instance.Login(Login(email, "secret1").Token);
        }

        [Fact]
        public void TypedReplyReachesItsReceiver()
        {
            var email = Backend.NewEmail();

            Assert.Equal(email, Register(email));
        }

        [Fact]
        public void ErrorReplyReachesTheHandlerAsTheTypesErrorObject()
        {
            var email = Backend.NewEmail();
            Register(email);

            // A wrong password still yields a reply, with code 401 and no data or token.
            // Registering the same email again with a short password yields no data. With the
            // server unreachable, a reply still arrives, but without a token.
            var reply = Login(email, "wrong-password");

            Assert.Null(reply.Data);
            Assert.Null(reply.Token);
            Assert.Equal(401, reply.Error.Code);
            Assert.Null(Register(email, "12345"));
            Assert.Null(Backend.Unreachable(() => Login(email, "secret1")).Token);
        }

        [Fact]
        public void BoolRequestGivesWhetherTheServerAgreed()
        {
            var email = Backend.NewEmail();
            Register(email);
            var replies = new List<bool>();
            AppController.Instance.WebServiceController.OnPasswordRestoreReceived += replies.Add;

            // Replies are collected in call order: the registered email gets true and a
            // never-registered one gets false.
            Phone.OnMain(() => AppController.Instance.WebServiceController.SendRestorePasswordRequest(email));
            Phone.OnMain(() => AppController.Instance.WebServiceController.SendRestorePasswordRequest(Backend.NewEmail()));

            Assert.Equal(new[] { true, false }, replies);
        }

        [Fact]
        public void SignedRequestCarriesTheTokenAndFailsWithoutIt()
        {
            ReceivedUser anonymous = null;
            // GetUser is sent before any sign-in, so the server refuses it with 401. After SignIn,
            // the user reply is stored as CurrentUser with the last name given to RegisterPost.
            Phone.OnMain(() => WebServiceManager.Instance.GetServerResponse<ReceivedUser>(WebServiceRequestType.GetUser, u => anonymous = u));
            var email = Backend.NewEmail();
            SignIn(email);
            string code = null;
            AppController.Instance.WebServiceController.OnInviteCodeReceived += c => code = c;

            Phone.OnMain(() => AppController.Instance.WebServiceController.SendInviteCodeRequest());

            Phone.OnMain(() => AppController.Instance.WebServiceController.SendUserRequest());

            Assert.Equal(401, anonymous.Error.Code);
            Assert.False(string.IsNullOrEmpty(code));
            Assert.Equal("LorraTec", AppController.Instance.DataManager.CurrentUser.Data.LastName);
        }

        [Fact]
        public void ReplyTypeThatDoesNotMatchTheRequestIsRefused()
        {
            var called = false;
            string hash = null;

            // The reply type does not fit the Login request, so the call is refused: it returns an
            // empty hash and the callback never runs.
            Phone.OnMain(() => hash = WebServiceManager.Instance.GetServerResponse<ReceivedUser>(WebServiceRequestType.Login, u => called = true, "{}"));

            Assert.Equal("", hash);
            Assert.False(called);
        }

        [Fact]
        public void PromoActivationSendsTheCode()
        {
            var friend = Backend.NewEmail();
            // The friend's invite code is fetched while the friend is signed in. The second SignIn
            // replaces the token with a new user, who activates the code, and the later
            // subscription info must report it active.
            SignIn(friend);
            string code = null;
            AppController.Instance.WebServiceController.OnInviteCodeReceived += c => code = c;
            Phone.OnMain(() => AppController.Instance.WebServiceController.SendInviteCodeRequest());
            SignIn(Backend.NewEmail());
            ReceivedSubscriptionInfo info = null;
            AppController.Instance.WebServiceController.SubscriptionInfoReceived += i => info = i;

            Phone.OnMain(() => AppController.Instance.WebServiceController.SendPromoActivationRequest(JsonConvert.SerializeObject(new PromoCodePost(code))));
            Phone.OnMain(() => AppController.Instance.WebServiceController.SendUserRequest());
            Phone.OnMain(() => AppController.Instance.WebServiceController.SendSubscriptionInfoRequest());

            Assert.True(info.IsActive);
        }
    }
}
