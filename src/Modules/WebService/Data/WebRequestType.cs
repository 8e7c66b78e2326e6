using LorraTec.Modules.WebService.ReceiveObjects;

namespace LorraTec.Modules.WebService.Data
{
    /// <summary>
    /// Типы запросов веб-сервису.
    /// </summary>
    public enum WebServiceRequestType
    {
        /// <summary>
        /// Проверка подключения к сети
        /// </summary>
        [WebServiceRequestCorrespondence("https://ya.ru/", WebServiceResponseType.Bool, typeof(bool), WebRequestMethod.GET, false)]
        CheckConnection,

        /// <summary>
        /// Авторизация пользователя
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/auth/login", WebServiceResponseType.Login, typeof(ReceivedLogin), WebRequestMethod.POST, false)]
        Login,

        /// <summary>
        /// Регистрация пользователя 
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/users", WebServiceResponseType.Register, typeof(ReceivedRegister), WebRequestMethod.POST, false)]
        Register,

        /// <summary>
        /// Запрос списка заведений
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/places?query=10", WebServiceResponseType.Places, typeof(ReceivedPlaces), WebRequestMethod.GET, true)]
        GetPlaces,

        /// <summary>
        /// Запрос получения информации о пользователе
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/users/current", WebServiceResponseType.User, typeof(ReceivedUser), WebRequestMethod.GET, true)]
        GetUser,

        /// <summary>
        /// Запрос на лайк заведения
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/places/{0}/like", WebServiceResponseType.Like, typeof(ReceivedPlace), WebRequestMethod.POST, true)]
        LikePlace,

        /// <summary>
        /// Запрос на дизлайк заведения
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/places/{0}/like", WebServiceResponseType.Like, typeof(ReceivedPlace), WebRequestMethod.DELETE, true)]
        DislikePlace,

        /// <summary>
        /// Запрос кода приглашения
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/users/current/promo_code", WebServiceResponseType.Invite, typeof(ReceivedInvite), WebRequestMethod.GET, true)]
        GetInviteCode,

        /// <summary>
        /// Активация подписки
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/promo_codes/activation", WebServiceResponseType.PromoActivation, typeof(ReceivedPromoActivation), WebRequestMethod.POST, true)]
        ActivateSubscription,

        /// <summary>
        /// Запрос версии сервера
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/server/version", WebServiceResponseType.ServerVersion, typeof(ReceivedServerVersion), WebRequestMethod.GET, true)]
        GetVersion,
        
        /// <summary>
        /// Запрос времени до следующего доступного шота
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/users/current/time_left", WebServiceResponseType.TimeLeft, typeof(ReceivedTimeLeft), WebRequestMethod.GET, true)]
        GetTimeLeft,

        /// <summary>
        /// Запрос на посещение заведения
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/places/{0}/activate", WebServiceResponseType.Bool, typeof(bool), WebRequestMethod.POST, true)]
        VisitPlace,

        /// <summary>
        /// Верификация покупки
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/purchases", WebServiceResponseType.Bool, typeof(bool), WebRequestMethod.POST, true)]
        VerifyPurchase,

        /// <summary>
        /// Запрос по подписке
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/users/current/subscription_info", WebServiceResponseType.SubscriptionInfo, typeof(ReceivedSubscriptionInfo), WebRequestMethod.GET, true)]
        GetSubscriptionInfo,

        /// <summary>
        /// Запрос на восстановление пароля
        /// </summary>
        [WebServiceRequestCorrespondence("https://api.server.example/api/v1/users/forgotPassword", WebServiceResponseType.Bool, typeof(bool), WebRequestMethod.POST, false)]
        RestorePassword
    }

    /// <summary>
    /// Json is pinned to 15 so its value stays fixed even if entries are added before it; the
    /// others count up from 0.
    /// </summary>
    public enum WebServiceResponseType
    {
        Bool, Like, User, Login, Visit, Invite, Places, Purchase, TimeLeft, Register, DrinkShot, ServerVersion, PromoActivation, SubscriptionInfo, Json = 15
    }
}
