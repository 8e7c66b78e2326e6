using System;

namespace LorraTec.Modules.WebService.Data
{
    /// <summary>
    /// Links a pending request, identified by its hash, to the callback that receives the parsed
    /// response. The response type tells the caller which class to parse the reply into.
    /// </summary>
    public class HashedRequestItem
    {
        /// <summary>
        /// Хэш-код запроса
        /// </summary>
        public string Hash;

        /// <summary>
        /// Метод, выполняющийся после получения ответа
        /// </summary>
        public Action<object> ResponseReceiver;

        /// <summary>
        /// Тип ответа
        /// </summary>
        public WebServiceResponseType ResponseType;

        /// <summary>
        /// Создание нового элемента запроса
        /// </summary>
        /// <param name="hash">Хэш-код запроса</param>
        /// <param name="responseReceiver">Код, который будет выполнен после получения ответа</param>
        /// <param name="responseType">Тип ответа</param>
        public HashedRequestItem(string hash, Action<object> responseReceiver, WebServiceResponseType responseType)
        {
            Hash = hash;
            // The callback receives an untyped object, so it must cast the result to the type
            // registered for ResponseType.
            ResponseReceiver = responseReceiver;
            ResponseType = responseType;
        }
    }
}
