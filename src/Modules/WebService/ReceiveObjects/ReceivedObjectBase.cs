/*
 * Base for received objects that carry a JSON "status" integer, exposed as ReceivedObjectStatus,
 * plus raw data text that only the constructor sets.
 */
using Newtonsoft.Json;

namespace LorraTec.Modules.WebService.ReceiveObjects
{
    public class ReceivedObjectBase
    {
        [JsonProperty("status")]
        private int _status;

        protected readonly string ObjectData;

        [JsonIgnore]
        public ReceivedObjectStatus Status
        {
            // A plain cast, so an integer with no matching enum member still comes through as an
            // unnamed value instead of failing.
            get { return (ReceivedObjectStatus)_status; }
            set { _status = (int)value; }
        }

        /// <param name="objectStatus">Статус полученного объекта</param>
        /// <param name="data">Полученные данные из запроса</param>
        public ReceivedObjectBase(ReceivedObjectStatus objectStatus, string data = "")
        {
            Status = objectStatus;
            ObjectData = data;
        }

        /// <returns>Полученные данные из запроса</returns>
        public virtual string GetData()
        {
            // Returns the data passed to the constructor, or an empty string when none was passed.
            return ObjectData;
        }
    }
}
