/*
 * Sends HTTP requests to the server in the background and matches each reply to its request by a
 * ticket. GetServerResponse creates a random ticket, starts ProcessResponse without waiting, and
 * returns the ticket. The result arrives later through OnResponseReceived together with that
 * ticket. ProcessResponse builds the URL from WebServiceTypes, and CookRequest builds the request
 * and signs it if needed. The blocking GetResponse then runs on a worker task. Depending on the
 * request's response type, the outcome is reported as a bool or deserialized from JSON into the
 * type mapped to that request.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

using LorraTec.Extensions;
using LorraTec.Modules.WebService.Data;
using LorraTec.Modules.WebService.ReceiveObjects;

using Newtonsoft.Json;


namespace LorraTec.Modules.WebService
{
    public class WebService : IDisposable
    {
        /// <summary>
        /// Carries the ticket and the result: a bool for Bool-typed requests, an error-wrapping
        /// object on failure, or the parsed object, which is null if parsing failed.
        /// </summary>
        public event Action<string, object> OnResponseReceived;

        private const int RequestsTryCount = 3; //count of request to be sended, if web-request failed

        public string NewHash
        {
            get
            {
                // The 16 GUID bytes encode to 24 Base64 characters ending in "==". Removing "="
                // leaves 22 characters, and removing any "+" can shorten it further, while "/" is
                // kept. Each read produces a new value.
                return Convert.ToBase64String(Guid.NewGuid().ToByteArray()).Replace("=", "").Replace("+", "");
            }
        }

        #region Public Methods

        /// <summary>Contacts to server, using web request and asynchronous approach.</summary>
        /// <param name="requestType">The request type.</param>
        /// <param name="serializedObject">The request body --- serialized object.</param>
        /// <param name="additionalUrlParams">Parameters inserted into the request url.</param>
        /// <returns>The ticket that identifies the response.</returns>
        public string GetServerResponse(WebServiceRequestType requestType, string serializedObject, string[] additionalUrlParams)
        {
            // The ticket is returned before the request completes, so listeners must already be
            // subscribed to OnResponseReceived to catch the reply.
            var ticket = NewHash;
            ProcessResponse(ticket, requestType, serializedObject, additionalUrlParams);
            return ticket;
        }

        #endregion Public Methods

        #region Private Methods

        private async void ProcessResponse(string ticket, WebServiceRequestType requestType, string serializedObject, string[] additionalUrlParams)
        {
            // With null parameters the configured URL is used unchanged. Otherwise the parameters
            // fill its placeholders; for example, "42" replaces {0}. An empty URL ends the method
            // without raising any event for this ticket.
            var url = additionalUrlParams == null ? WebServiceTypes.GetConnectionUrl(requestType) : GetParametrizedUrl(requestType, additionalUrlParams);
            if (String.IsNullOrEmpty(url))
                return;

            var request = CookRequest(requestType, url, serializedObject);
            // 30000 ms is a 30-second limit on the request.
            request.Timeout = 30000;

            // This flag is set by GetResponse's callback on the worker task and read only after
            // the await completes.
            var isConnectionAvailable = false;

            // StartNew moves the blocking GetResponse off the calling thread.
            var fetch = await Task<ReceivedObjectBase>.Factory.StartNew(() =>
                GetResponse(request, status =>
                {
                    isConnectionAvailable = status;
                })
            );

            var response = fetch;
            var isConnectedRightNow = isConnectionAvailable;

            var receiveType = WebServiceTypes.GetResponseType(requestType);

            // Bool-typed requests ignore the body. The value is true only if GetResponse raised no
            // WebException, so an HTTP 404 reports false.
            if (receiveType == WebServiceResponseType.Bool)
            {
                OnResponseReceived.SafeInvoke(ticket, isConnectedRightNow);
                return;
            }

            // The target type is known only at runtime, so the private generic ResponseJson is
            // found by reflection and closed over that type.
            var type = WebServiceTypes.ReceivedObjectType[receiveType];
            var method = GetType().GetMethod("ResponseJson", BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(string) }, null)
                .MakeGenericMethod(type);

            if (response.Status == ReceivedObjectStatus.Error)
            {
                // The mapped type must have a constructor that takes a ReceivedError, because the
                // parsed error body is wrapped this way.
                var errorObject = Activator.CreateInstance(type, CreateErrorObject(response.GetData()));
                OnResponseReceived.SafeInvoke(ticket, errorObject);
            }
            else
            {
                var parsedObject = method.Invoke(this, new object[] { response.GetData() });
                OnResponseReceived.SafeInvoke(ticket, parsedObject);
            }
        }

        private ReceivedError CreateErrorObject(string errorBody)
        {
            // Unlike ResponseJson, this parse is not guarded, so a malformed error body throws
            // inside ProcessResponse.
            var errorObject = JsonConvert.DeserializeObject<ReceivedError>(errorBody);
            return errorObject;
        }

        private T ResponseJson<T>(string data) where T : class
        {
            // Empty data yields null without attempting to parse.
            if (string.IsNullOrEmpty(data))
                return null;

            T parsed;

            try
            {
                // Malformed JSON is swallowed here and reported to listeners as a null result.
                parsed = JsonConvert.DeserializeObject<T>(data);
            }
            catch (Exception)
            {
                parsed = null;
            }

            return parsed;
        }

        private HttpWebRequest CookRequest(WebServiceRequestType requestType, string url, string serializedObject)
        {
            if (String.IsNullOrEmpty(url))
                return null;

			var convertedMethod = WebServiceTypes.GetRequestMethod(requestType);
            var request = (HttpWebRequest)WebRequest.Create(url);
			request.Method = convertedMethod.ToString();

            // Signing happens before the body is written, because HttpWebRequest headers cannot be
            // changed once the request stream has been opened.
            if (WebServiceTypes.IsSignDependent(requestType))
                SignRequest(request);

            switch (convertedMethod)
            {
                case WebRequestMethod.GET:
                case WebRequestMethod.DELETE:
                    {
                        return request;
                    }

                case WebRequestMethod.POST:
                    {
                        // Only POST requests get JSON content headers; GET and DELETE requests are
                        // sent without a body.
                        request.ContentType = "application/json";
                        request.Accept = "application/json, text/ javascript, */*; q=0.01";

                        // An empty body sends a POST with no content and no ContentLength.
                        if (String.IsNullOrEmpty(serializedObject))
                            return request;

                        var serializedByteArray = Encoding.UTF8.GetBytes(serializedObject);
                        // ContentLength counts UTF-8 bytes rather than characters; for example,
                        // "é" counts as 2.
                        request.ContentLength = serializedByteArray.Length;
                        // Opening the request stream connects to the server, and this happens on
                        // the thread that called ProcessResponse, before the worker task starts.
                        using (var stream = request.GetRequestStream())
                        {
                            stream.Write(serializedByteArray, 0, serializedByteArray.Length);
                        }
                        return request;
                    }

                default:
                    break;
            }

            // Any method other than GET, DELETE or POST yields no request.
            return null;
        }

        public HttpWebRequest SignRequest(HttpWebRequest request)
        {
            // The token is read fresh on every call and sent unchanged as the Authorization
            // header.
            var token = AppController.Instance.DataManager.Token;
            request.Headers.Add("Authorization", token);
            return request;
        }

        private ReceivedObjectBase GetResponse(HttpWebRequest request, Action<bool> changeConnectionStatus)
        {
            try
            {
                string body;

                // HttpWebRequest throws a WebException for non-success statuses, so error bodies
                // are read in the catch block instead.
                var resp = request.GetResponse();
                using (Stream stream = resp.GetResponseStream())
                using (StreamReader sr = new StreamReader(stream))
                {
                    body = sr.ReadToEnd();
                }
                resp.Dispose();

                changeConnectionStatus(true);

                return new ReceivedObjectBase(ReceivedObjectStatus.Success, body);
            }
			catch (WebException exception)
			{
                string body = "";
                // Timeouts and DNS failures carry no response, and so no body.
                if (exception.Response != null)
                {
                    using (var stream = exception.Response.GetResponseStream())
                    using (var sr = new StreamReader(stream))
                    {
                        body = sr.ReadToEnd();
                    }
                }

                changeConnectionStatus(false);

                // For a timeout or DNS failure the body stays empty, and that empty text is what
                // ProcessResponse passes to CreateErrorObject.
                return new ReceivedObjectBase(ReceivedObjectStatus.Error, body);
            }
        }

        private string GetParametrizedUrl(WebServiceRequestType requestType, string[] parameters)
        {
            var url = String.Empty;

            try
            {
                // The string array fills the format placeholders in order. If the template has
                // more placeholders than parameters, Format throws, and the empty result makes
                // ProcessResponse send nothing.
                url = string.Format(WebServiceTypes.GetConnectionUrl(requestType), parameters);
            }
            catch (Exception)
            {
                url = "";
            }

            return url;
        }
        #endregion

        /// <summary>
        /// The service holds no resources, so disposing it has no effect.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
