/*
 * Drives app startup and keeps shared app state in step with server replies. BuildData asks the
 * server for its version; a mismatch switches to the update screen, a match requests the device
 * location. The location is stored and a places request is sent, then each place gets a distance
 * before the list is stored and AppDataReady fires. Each step's handler unsubscribes itself, so
 * one build runs each step once. Server events for likes, users and subscriptions, and billing
 * purchases, are also routed into the data manager or back to the server.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Maps.Model;
using LorraTec.Activities;
using LorraTec.Adapters.Data;
using LorraTec.Extensions;
using LorraTec.Managers;
using LorraTec.Modules.Location;
using LorraTec.Modules.WebService;
using LorraTec.Modules.WebService.PostObjects;
using LorraTec.Modules.WebService.ReceiveObjects;
using ReceivedPlace = LorraTec.Modules.WebService.ReceiveObjects.ReceivedPlace;
using YandexMetricaPCL;
using Flurry.Analytics;
using LorraTec.Models;

namespace LorraTec.Modules {
    public class AppController {
        
        public InAppService InAppBilling { get;}
        public LocationService Locations { get; }
        public AppDataManager DataManager { get; }
        public WebServiceController WebServiceController { get; }

        public Action AppDataReady;
        public Action AppDataUpdated;
        
        #region Singleton
        
        private static AppController _instance;

        /// <summary>
        /// Created lazily on first access and reused after that.
        /// </summary>
        public static AppController Instance => (_instance == null) ? _instance = new AppController() : _instance;
        
        #endregion

        private const string APP_VERSION = "1.2.15";


        /// <summary>
        /// Set by BuildData and read later by the version handler to switch activity or request the
        /// location.
        /// </summary>
        private ExtendedActivity _buildDataContext;

        /// <summary>
        /// The last subscription info; it may come before the user, who is given it then.
        /// </summary>
        private ReceivedSubscriptionInfo _subscriptionInfo;




        public AppController() {
            InAppBilling = new InAppService();
            Locations = new LocationService();
            DataManager = new AppDataManager();
            WebServiceController = new WebServiceController();
            
            InAppBilling.ProductPurchased += OnProductPurchasedHandler;

            WebServiceController.OnLikeReceived += UpdatePlaceHandler;
            // A new user takes the cached subscription info, which is still null if that info has
            // not arrived yet.
            WebServiceController.OnUserReceived += u => { DataManager.CurrentUser = new ActiveUser(u); DataManager.CurrentUser.SetSubscriptionData(_subscriptionInfo); };
            // Stored as well as applied, so whichever of user or subscription arrives first, the
            // user ends up with the latest info.
            WebServiceController.SubscriptionInfoReceived += s => { _subscriptionInfo = s; DataManager.CurrentUser?.SetSubscriptionData(s); };
        }

        private void UpdatePlaceHandler(ReceivedPlace obj) {
            DataManager.UpdateBarItem(obj);
            AppDataUpdated.SafeInvoke();
        }

        public void Login(string token) {
            YandexMetrica.Implementation.ReportEvent("User Login.");
            FlurryAgent.LogEvent("User Login");
            
            DataManager.SetToken(token);
        }

        public void Login(string login, string pass, string token) {
            YandexMetrica.Implementation.ReportEvent("User Login.");
            FlurryAgent.LogEvent("User Login");
            
            DataManager.EditPrefs("login", login);
            DataManager.EditPrefs("pass", pass);
            DataManager.SetToken(token);
        }

        public void Logout() {
            YandexMetrica.Implementation.ReportEvent("User Logout.");
            FlurryAgent.LogEvent("User Logout");
            
            // Clears the saved credentials by writing empty strings under the same keys that Login
            // fills.
            DataManager.EditPrefs("login", "");
            DataManager.EditPrefs("pass", "");
        }


        /// <summary>
        /// Starts the chain: version reply, then location, then places, then AppDataReady.
        /// </summary>
        public void BuildData(ExtendedActivity context) {
            _buildDataContext = context;
            WebServiceController.SendVersionRequest();
            WebServiceController.OnVersionReceived += OnVersionReceivedHandler;
        }
        
        public void ChangeActivity(ExtendedActivity current, Type next) {
            // Billing is only closed when leaving MenuActivity.
            if (current is MenuActivity) {
                InAppBilling.CloseConnection();
            }
            
            var intent = new Intent();
            intent.SetClass(current, next);
            
            // The current activity is finished after starting the next one, so it is not left on
            // the back stack.
            intent.AddFlags(ActivityFlags.NewTask);
            current.StartActivity(intent);
            current.Finish();
        }

        private void OnBuildPositionReceivedHandler(LatLng obj) {
            Console.WriteLine("!!!!!!!!!!!!!!!!!!!!!!!!!!!!![AppController::OnBuildPositionReceivedHandler] Got location.");
            // Unsubscribes first, so later position updates do not start another places request.
            Locations.OnPositionReceived -= OnBuildPositionReceivedHandler;
            
            DataManager.SetUserLocation(obj);
            WebServiceController.SendPlacesRequest();
            WebServiceController.OnPlacesReceived += OnPlacesReceivedHandler;
        }
        
        private void OnPlacesReceivedHandler(List<MenuBarItem> obj) {
            Console.WriteLine("!!!!!!!!!!!!!!!!!!!!!!!!![AppController::OnPlacesReceivedHandler] Got places.");
            WebServiceController.OnPlacesReceived -= OnPlacesReceivedHandler;
            foreach (var i in obj) {
                // Places get a distance of 0 when no user location is stored.
                i.Distance = (DataManager.UserLocation == null) ? 0 : Locations.GetDistance(DataManager.UserLocation, new LatLng(i.Latitude, i.Longitude));
            }
            DataManager.SetBarItems(obj);
            AppDataReady.SafeInvoke();
        }

        private void OnProductPurchasedHandler(PurchasePost purchase) {
            WebServiceController.SendPurchaseRequest(purchase);
        }

        private void OnVersionReceivedHandler(string version) {
            WebServiceController.OnVersionReceived -= OnVersionReceivedHandler;
            // This is an exact string comparison: with "1.2.15" here, a server reply of "1.2.16"
            // or "1.2.14" both lead to the update screen.
            if (APP_VERSION != version) {
                ChangeActivity(_buildDataContext, typeof(UpdateActivity));
            }
            else {
                Locations.GetLocation(_buildDataContext);
                Locations.OnPositionReceived += OnBuildPositionReceivedHandler;
            }
        }
    }
}
