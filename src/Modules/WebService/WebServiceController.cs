/*
 * Gives the app one method per server call and a typed event for each answer. Each Send method
 * passes a request type, a private handler, a body and optional URL parameters to
 * WebServiceManager.Instance.GetServerResponse. When the reply arrives, the matching handler
 * re-raises it through a public event. Some handlers pass on a single field or convert the data
 * first. A places reply also triggers a user request, and visiting a place records analytics
 * events.
 */
using System;
using System.Collections.Generic;

using LorraTec.Adapters.Data;
using LorraTec.Extensions;
using LorraTec.Modules;
using LorraTec.Modules.WebService.PostObjects;
using LorraTec.Modules.WebService.ReceiveObjects;
using LorraTec.Modules.WebService.Data;

using Newtonsoft.Json;

using YandexMetricaPCL;

namespace LorraTec.Modules.WebService
{
    public class WebServiceController
    {
        public event Action<bool> OnPasswordRestoreReceived;
        public event Action<bool> OnPlaceVisitReceived;
        public event Action<ReceivedTimeLeft> TimeLeftReceived;
        public event Action<ReceivedLogin> OnLoginReceived;
        public event Action<ReceivedUser> OnUserReceived;
        public event Action<ReceivedPlace> OnLikeReceived;
        public event Action<string> OnInviteCodeReceived;
        public event Action<string> OnVersionReceived;
        public event Action<List<MenuBarItem>> OnPlacesReceived;
        public event Action<ReceivedPromoActivation> OnPromoActivationReceived;
        public event Action<bool> PurchaseResponseReceived;
        public event Action<ReceivedSubscriptionInfo> SubscriptionInfoReceived;

        #region Public API

        /// <summary>
        /// The caller supplies a body that is already serialized, and it is sent unchanged.
        /// </summary>
        public void SendLoginRequest(string loginPostSerialized)
        {
            WebServiceManager.Instance
                .GetServerResponse<ReceivedLogin>
                (WebServiceRequestType.Login, OnLoginReceivedHandler, loginPostSerialized, null);
        }

        /// <summary>
        /// The empty body and null parameters mean the configured URL is used without placeholders
        /// filled.
        /// </summary>
        public void SendPlacesRequest()
        {
            WebServiceManager.Instance
                .GetServerResponse<ReceivedPlaces>
                (WebServiceRequestType.GetPlaces, OnPlacesDataReceivedHandler, "", null);
        }

        public void SendUserRequest()
        {
            WebServiceManager.Instance
                .GetServerResponse<ReceivedUser>
                (WebServiceRequestType.GetUser, OnUserDataReceivedHandler, "", null);
        }

        /// <summary>
        /// The direction of the vote selects the request type. The place id becomes the only URL
        /// parameter; for example, 42 becomes { "42" }.
        /// </summary>
        public void SendLike(int placeId, bool isPositive)
        {
            WebServiceManager.Instance
                .GetServerResponse<ReceivedPlace>
                ((isPositive ? WebServiceRequestType.LikePlace : WebServiceRequestType.DislikePlace),
                OnLikeReceivedHandler, "", new string[] { placeId.ToString() });
        }

        public void SendInviteCodeRequest()
        {
            WebServiceManager.Instance
                .GetServerResponse<ReceivedInvite>
                (WebServiceRequestType.GetInviteCode, OnInviteReceivedHandler, "", null);
        }

        public void SendPromoActivationRequest(string obj)
        {
            WebServiceManager.Instance
                .GetServerResponse<ReceivedPromoActivation>
                (WebServiceRequestType.ActivateSubscription, OnActivationReceiveHandler, obj, null);
        }

		public void SendVersionRequest()
		{
			WebServiceManager.Instance
										   .GetServerResponse<ReceivedServerVersion>
										   (WebServiceRequestType.GetVersion, OnVersionReceivedHandler, "", null);
		}

		public void SendTimeLeftRequest()
		{
			WebServiceManager.Instance
										   .GetServerResponse<ReceivedTimeLeft>
										   (WebServiceRequestType.GetTimeLeft, OnTimeLeftReceivedHandler, "", null);
		}

		/// <summary>
		/// A null place, or one without an address, sends no request and logs no analytics.
		/// </summary>
		public void SendVisitPlaceRequest(MenuBarItem place)
        {
            if (place == null || String.IsNullOrEmpty(place.Address))
                return;

            WebServiceManager.Instance
                .GetServerResponse<bool>
                (WebServiceRequestType.VisitPlace, OnVisitPlaceReceivedHandler, "", new string[] { place.Id.ToString() });

            var priceParams = new Dictionary<string, string>();
            // The analytics dictionary is keyed by the place title and carries a fixed value, then
            // goes to both analytics services.
            priceParams.Add(place.Title, "Drink Activated");
            YandexMetricaPCL.YandexMetrica.Implementation.ReportEvent("BarStat", priceParams);
            Flurry.Analytics.FlurryAgent.LogEvent("Bar Event", priceParams);
        }

        public void SendPurchaseRequest(PurchasePost purchase)
        {
            // Unlike login, the purchase is serialized here, so callers pass the PurchasePost
            // object itself.
            var serializedObject = JsonConvert.SerializeObject(purchase);

            WebServiceManager.Instance
                .GetServerResponse<bool>
                (WebServiceRequestType.VerifyPurchase, OnPurchaseResponseReceivedHandler, serializedObject, null);
        }

        public void SendSubscriptionInfoRequest()
        {
            WebServiceManager.Instance
                .GetServerResponse<ReceivedSubscriptionInfo>
                (WebServiceRequestType.GetSubscriptionInfo, OnSubscriptionInfoReceivedHandler, "", null);
        }

        public void SendRestorePasswordRequest(string email)
        {
            var postObj = JsonConvert.SerializeObject(new { email });

            WebServiceManager.Instance
                .GetServerResponse<bool>
                (WebServiceRequestType.RestorePassword, OnRestorePasswordReceivedHandler, postObj, null);
        }

        #endregion Public API

        #region Receive Handlers

        private void OnLoginReceivedHandler(ReceivedLogin obj)
        {
            OnLoginReceived.SafeInvoke(obj);
        }

        private void OnPlacesDataReceivedHandler(ReceivedPlaces obj)
        {
            // Each received place is wrapped in a MenuBarItem, in the same order as received.
            var list = new List<MenuBarItem>();
            for (int i = 0; i < obj.Length; i++)
            {
                list.Add(new MenuBarItem(obj[i]));
            }

            // Every places reply triggers a user request, which is issued before places listeners
            // are notified.
            SendUserRequest();
            OnPlacesReceived.SafeInvoke(list);
        }

        private void OnUserDataReceivedHandler(ReceivedUser obj)
        {
            OnUserReceived.SafeInvoke(obj);
        }

        private void OnLikeReceivedHandler(ReceivedPlace obj)
        {
            OnLikeReceived.SafeInvoke(obj);
        }

        private void OnInviteReceivedHandler(ReceivedInvite obj)
        {
            // Only the code is forwarded; the rest of the received invite is dropped.
            OnInviteCodeReceived.SafeInvoke(obj.Code);
        }

        private void OnActivationReceiveHandler(ReceivedPromoActivation obj)
        {
            OnPromoActivationReceived.SafeInvoke(obj);
        }

        private void OnVersionReceivedHandler(ReceivedServerVersion obj)
        {
            // Only the version text reaches listeners.
            OnVersionReceived.SafeInvoke(obj.Version);
        }

		private void OnTimeLeftReceivedHandler(ReceivedTimeLeft obj)
		{
			TimeLeftReceived.SafeInvoke(obj);
		}

		private void OnVisitPlaceReceivedHandler(bool status)
        {
            Console.WriteLine("[WebServiceController::OnVisitPlaceReceivedHandler] Visited.");
            // The bool result of the visit request is forwarded unchanged.
            OnPlaceVisitReceived.SafeInvoke(status);
        }

        private void OnPurchaseResponseReceivedHandler(bool status)
        {
            // Listeners receive only the bool result of the purchase check.
            PurchaseResponseReceived.SafeInvoke(status);
        }

        private void OnSubscriptionInfoReceivedHandler(ReceivedSubscriptionInfo obj)
        {
            SubscriptionInfoReceived.SafeInvoke(obj);
        }

        private void OnRestorePasswordReceivedHandler(bool obj)
        {
            OnPasswordRestoreReceived.SafeInvoke(obj);
        }

		#endregion Receive Handlers
    }
}
