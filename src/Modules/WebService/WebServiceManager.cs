/*
 * Wraps a WebService behind a lazily created shared instance and pairs each request with its
 * caller's callback by the hash the service returns. GetServerResponse checks the result type,
 * sends the request and stores a pending item; OnServerResponseReceived, attached in the
 * constructor, finds that item by hash, runs its callback and removes it. IsConnectionAvailable is
 * updated by the connection checks and raises OnConnectionStatusChanged only on a real change.
 * Dispose drops pending items and detaches from the service.
 */
using System;
using System.Collections.Generic;
using LorraTec.Extensions;
using LorraTec.Modules.WebService.Data;

namespace LorraTec.Modules.WebService
{
    public class WebServiceManager : IDisposable
    {
        public event Action<bool> OnConnectionStatusChanged;

        public static WebServiceManager Instance
        {
            get
            {
                // Built on first access; building it also sends a connection check right away
                // through the constructor.
                return _instance ??
                       (_instance = new WebServiceManager());
            }
        }

        private static WebServiceManager _instance;

        public bool IsConnectionAvailable
        {
            get
            {
                return _isConnectionAvailable;
            }
            set
            {
                // Skips repeats so subscribers see only transitions: setting true twice raises the
                // event once.
                if (_isConnectionAvailable == value) return;
                _isConnectionAvailable = value;
                OnConnectionStatusChanged.SafeInvoke(value);
            }
        }

        private bool _isConnectionAvailable;

        /// <summary>
        /// Pending requests; an item leaves only when its response arrives or on Dispose.
        /// </summary>
        private readonly List<HashedRequestItem> _requestsHeap = new List<HashedRequestItem>();
            
        private readonly WebService _service;

        /// <summary>
        /// Конструктор. Обязательен для инициализации объекта.
        /// </summary>
        public WebServiceManager()
        {
            _service = new WebService();
            // Attached before Connect sends its first request, so the reply has a handler to
            // reach.
            _service.OnResponseReceived += OnServerResponseReceived;
            Connect();
        }

        /// <summary>
        /// Подключение к серверу.
        /// </summary>
        public void Connect()
        {
            // The returned hash is not kept, so this request cannot later be unsubscribed.
            GetServerResponse<bool>(WebServiceRequestType.CheckConnection, SetConnectionState);
        }

        /// <summary>
        /// Проверка соединения 
        /// </summary>
        /// <param name="connectionStatusObjectReceiver">Объект для возращения проверки соединения</param>
        public void CheckConnection(Action<bool> connectionStatusObjectReceiver)
        {
            GetServerResponse<bool>(WebServiceRequestType.CheckConnection,
                isConnected =>
                {
                    // The caller's receiver runs before the property update, so inside it
                    // IsConnectionAvailable still holds the previous value.
                    connectionStatusObjectReceiver(isConnected);
                    IsConnectionAvailable = isConnected;
                });
        }

        /// <summary>
        /// Изменить статус соединения
        /// </summary>
        /// <param name="isConnected"></param>
        private void SetConnectionState(bool isConnected)
        {
            Console.WriteLine("Connection status: " + (isConnected ? "OK." : "ERROR."));
            if (isConnected)
            {
                IsConnectionAvailable = true;
            }
            else
            {
                IsConnectionAvailable = false;
            }
        }

        /// <summary>
        /// Получить ответ сервера на параметры запроса.
        /// </summary>
        /// <typeparam name="T">Тип объекта для получения ответа</typeparam>
        /// <param name="requestType">Тип запроса</param>
        /// <param name="objectReceiver">Объект для возращения</param>
        /// <param name="serializedObject">Сериализованный объект</param>
        /// <param name="additionalUrlParams">Дополнительные параметры</param>
        /// <returns>Уникальный хэш запроса</returns>
        public string GetServerResponse<T>(WebServiceRequestType requestType, Action<T> objectReceiver, 
            string serializedObject = "", string[] additionalUrlParams = null)
        {
            var responseType = WebServiceTypes.GetResponseObjectType(requestType);
            // T must equal the registered type exactly; on a mismatch nothing is sent, no callback
            // is stored and an empty string comes back instead of a hash.
            if (responseType != typeof(T))
            {
                Console.WriteLine("[WebServiceManager::GetServerResponse<"
                                  + typeof(T)
                                  + ">] The specified response object type doesn't match the specified request type.");
                return String.Empty;
            }
            var hash = _service.GetServerResponse(requestType, serializedObject, additionalUrlParams);
            var unpackedResponseType = WebServiceTypes.GetResponseType(requestType);
            // The wrapper casts the untyped response to T, so the caller's receiver gets a typed
            // value.
            _requestsHeap.Add(new HashedRequestItem(hash, 
                o => { objectReceiver((T)o); }, unpackedResponseType));
            return hash;
        }

        /// <summary>
        /// Отменить подписку
        /// </summary>
        /// <param name="requestHash"></param>
        public void UnsubscribeServerResponse(string requestHash)
        {
            // Find takes the first item with this hash; an unknown hash changes nothing.
            var item = _requestsHeap.Find(x => x.Hash == requestHash);
            if (item != null)
            {
                // The item stays in the list and is removed as usual once its response comes back.
                item.ResponseReceiver = null;
            }
        }

        /// <summary>
        /// Обработчик полученного ответа от API-сервера
        /// </summary>
        /// <param name="hash"></param>
        /// <param name="data"></param>
        private void OnServerResponseReceived(string hash, object data)
        {
            var request = _requestsHeap.Find(r => r.Hash == hash);
            if (request == null)
            {
                // Replies with no pending item, such as those arriving after Dispose cleared the
                // list, are ignored.
                return;
            }
            request.ResponseReceiver.SafeInvoke(data);
            // Removed after the callback runs, so each hash is answered at most once.
            _requestsHeap.Remove(request);
        }

        /// <summary>
        /// Очистить данные
        /// </summary>
        public void Dispose()
        {
            _requestsHeap.Clear();
            // Detached before the service is disposed so no late response reaches the cleared
            // list.
            _service.OnResponseReceived -= OnServerResponseReceived;
            _service.Dispose();
        }
    }
}
