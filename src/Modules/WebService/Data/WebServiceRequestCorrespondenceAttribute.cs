using System;

namespace LorraTec.Modules.WebService.Data
{
    /// <summary>
    /// Placed on request enum values and read once by the WebServiceTypes static constructor.
    /// Changing it affects every request that uses it.
    /// </summary>
    public class WebServiceRequestCorrespondenceAttribute : Attribute
    {
        /// <summary>
        /// Метод, через который выполняется запрос
        /// </summary>
        public WebRequestMethod Method { get; private set; }

        /// <summary>
        /// Нужен ли токен для выполнения запроса
        /// </summary>
        public bool SignNeeded { get; private set; }

        /// <summary>
        /// URL-ссылка, по которой выполняется запрос
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// Объект, который создастся из ответа
        /// </summary>
        public Type ObjectType { get; private set; }

        /// <summary>
        /// Тип ответа
        /// </summary>
        public WebServiceResponseType ResponseType { get; private set; }

        /// <summary>
        /// shouldSign defaults to true, so only requests that opt out, such as login or
        /// registration, are sent without the token.
        /// </summary>
        public WebServiceRequestCorrespondenceAttribute(string url, WebServiceResponseType responseType, Type objectType, WebRequestMethod method, bool shouldSign = true)
        {
            Url = url;
            ObjectType = objectType;
            ResponseType = responseType;
            SignNeeded = shouldSign;
            Method = method;
        }
    }
}
