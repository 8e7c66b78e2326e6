/*
 * Builds lookup tables once, in the static constructor, that tie each request type to its URL,
 * HTTP method, signing need, response type and result object type, all read from attributes on the
 * WebServiceRequestType values. Callers pass a request type to a Get method, which searches the
 * list for the matching entry and reads one field from it. GetConnectionUrl also passes the
 * address through OnServer, so an environment variable can redirect requests to another host.
 * ReceivedObjectType separately maps response types to the classes their JSON is parsed into.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LorraTec.Extensions;
using LorraTec.Modules.WebService.ReceiveObjects;

namespace LorraTec.Modules.WebService.Data
{
    public static class WebServiceTypes
    {
        public const string URL_START = "https://backend.example/";

        /// <summary>
        /// Соответствие объектов, которые будут полученны в ответ на запрос,
        /// и типов WebServiceResponseType
        /// </summary>
        public static Dictionary<WebServiceResponseType, Type> ReceivedObjectType;

        /// <summary>
        /// Список всех типов запросов с анотацией
        /// </summary>
        private static readonly List<RequestResponseCorrespondence> _requestResponseCorrespondences;

        /// <summary>
        /// Устанавливает список всех типов запросов с анотацией, определяет соответствия типов запросов, ответов и типов полученных объектов
        /// </summary>
        static WebServiceTypes()
        {
            // Like is parsed into ReceivedPlace, a single place object, not into a list type.
            ReceivedObjectType = new Dictionary<WebServiceResponseType, Type>
            {
                {WebServiceResponseType.Login, typeof(ReceivedLogin)},
                {WebServiceResponseType.Register, typeof(ReceivedRegister)},
                {WebServiceResponseType.Places, typeof(ReceivedPlaces)},
                {WebServiceResponseType.User, typeof(ReceivedUser)},
                {WebServiceResponseType.Like, typeof(ReceivedPlace)},
                {WebServiceResponseType.Invite, typeof(ReceivedInvite)},
                {WebServiceResponseType.PromoActivation, typeof(ReceivedPromoActivation)},
                {WebServiceResponseType.ServerVersion, typeof(ReceivedServerVersion)},
                {WebServiceResponseType.TimeLeft, typeof(ReceivedTimeLeft)},
                {WebServiceResponseType.SubscriptionInfo, typeof(ReceivedSubscriptionInfo)}
            };

            _requestResponseCorrespondences = new List<RequestResponseCorrespondence>();

            // Walks every WebServiceRequestType value; values with no correspondence attribute are
            // skipped and get no entry.
            foreach (var requestType in Enum.GetValues(typeof(WebServiceRequestType)).Cast<WebServiceRequestType>())
            {
                var annotation = requestType.GetAttributeOfType<WebServiceRequestCorrespondenceAttribute>();
                if (annotation != null)
                {
                    // The response type is copied from the attribute into the struct; the other
                    // properties keep reading through the stored attribute.
                    _requestResponseCorrespondences.Add(new RequestResponseCorrespondence(annotation, requestType, annotation.ResponseType));
                }
            }
        }

        /// <summary>
        /// Храниние соответствия типа запроса, типа ответа, URL-адреса, объекта и метода запроса (GET, POST и т.д.)
        /// </summary>
        private struct RequestResponseCorrespondence
        {
            /// <summary>
            /// Null only in a default instance, which is what List.Find returns when no entry
            /// matches.
            /// </summary>
            private readonly WebServiceRequestCorrespondenceAttribute _attribute;
            public readonly WebServiceRequestType RequestType;
            public readonly WebServiceResponseType ResponseType;
            /// <summary>
            /// These properties read through the stored attribute on every access.
            /// </summary>
            public bool IsSignDependent => _attribute.SignNeeded;
            public string Url => _attribute.Url;
            public Type ObjectType => _attribute.ObjectType;
            public WebRequestMethod Method => _attribute.Method;

            public RequestResponseCorrespondence(WebServiceRequestCorrespondenceAttribute attribute, WebServiceRequestType requestType, WebServiceResponseType responseType)
            {
                _attribute = attribute;
                RequestType = requestType;
                ResponseType = responseType;
            }
        }

        public static string GetConnectionUrl(WebServiceRequestType requestType)
        {
            // Find is a linear scan. For a request type without an entry it returns a default
            // struct whose attribute is null, so reading Url throws NullReferenceException.
            var requestResponseCorrespondence = _requestResponseCorrespondences.Find(x => x.RequestType == requestType);
            return OnServer(requestResponseCorrespondence.Url);
        }

        /// <summary>
        /// Переменная окружения (как её задают файлы AndroidEnvironment), которая направляет все
        /// запросы на другой сервер, например "http://127.0.0.1:5080". Без неё адреса остаются как
        /// записаны.
        /// </summary>
        public const string SERVER_VARIABLE = "BACKEND_URL";

        /// <summary>
        /// Replaces the scheme and host of the url with the server that SERVER_VARIABLE names; the
        /// path, query and {0} placeholders stay.
        /// </summary>
        private static string OnServer(string url)
        {
            var server = Environment.GetEnvironmentVariable(SERVER_VARIABLE);
            return string.IsNullOrEmpty(server) ? url : Regex.Replace(url, "^[a-z]+://[^/]+", server.TrimEnd('/'));
        }

        public static WebRequestMethod GetRequestMethod(WebServiceRequestType requestType)
        {
            var requestResponseCorrespondence = _requestResponseCorrespondences.Find(x => x.RequestType == requestType);
            // For a request type without an entry, reading Method on the default struct throws
            // NullReferenceException.
            return requestResponseCorrespondence.Method;
        }

        public static WebServiceResponseType GetResponseType(WebServiceRequestType requestType)
        {
            var requestResponseCorrespondence = _requestResponseCorrespondences.Find(x => x.RequestType == requestType);
            // For a request type without an entry this returns the enum's zero value instead of
            // throwing, because ResponseType is a plain field of the default struct.
            return requestResponseCorrespondence.ResponseType;
        }

        public static bool IsSignDependent(WebServiceRequestType requestType)
        {
            var requestResponseCorrespondence = _requestResponseCorrespondences.Find(x => x.RequestType == requestType);
            // For a request type without an entry, reading the flag through the null attribute
            // throws NullReferenceException.
            return requestResponseCorrespondence.IsSignDependent;
        }

        public static Type GetResponseObjectType(WebServiceRequestType requestType)
        {
            var requestResponseCorrespondence = _requestResponseCorrespondences.Find(x => x.RequestType == requestType);
            // For a request type without an entry, this throws NullReferenceException like the
            // other attribute-backed lookups.
            return requestResponseCorrespondence.ObjectType;
        }
    }
}
