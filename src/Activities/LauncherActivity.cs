/*
 * Startup activity that opens the preferences file, starts the analytics and push services, asks
 * for location permission on newer Android, and then decides where the user goes. With no network
 * it shows a connection dialog, and closing that dialog runs the same check again. With a stored
 * login and password it sends a login request and waits for the reply. A missing or empty
 * credential, or a reply without data or token, leads to MainActivity. A good reply stores the
 * token, builds app data and opens MenuActivity once that data is ready. Handlers on the shared
 * AppController unsubscribe themselves when they run, so each fires once per attempt.
 */
using System;
using System.Collections.Generic;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Widget;
using Com.OneSignal;
using Com.Yandex.Metrica;
using Flurry.Analytics;
using LorraTec.Fragments.Dialog;
using LorraTec.Modules;
using LorraTec.Modules.WebService;
using LorraTec.Modules.WebService.PostObjects;
using Newtonsoft.Json;
using Connectivity.Plugin;

namespace LorraTec.Activities
{
    [Activity(Label = "LorraTec", 
              MainLauncher = true, 
              Icon = "@drawable/icon", 
              ConfigurationChanges = ConfigChanges.Orientation, 
              ScreenOrientation = ScreenOrientation.Portrait)]
    public class LauncherActivity : ExtendedActivity
    {
        /// <summary>
        /// Both location permissions are requested together, though only the fine one is checked
        /// before asking.
        /// </summary>
        private readonly string[] PermissionsLocation =
        {
            Manifest.Permission.AccessCoarseLocation,
            Manifest.Permission.AccessFineLocation
        };
        
        /// <summary>
        /// Name of the private preferences file that holds the login and pass entries read by
        /// TryLoginAndGetData.
        /// </summary>
        private const string MyPrefKey = "lorratec"; 
        private const int RequestLocationId = 0;

        private Android.Views.View layout;
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.LauncherScreenFirst);
            
            var progress = FindViewById<ProgressBar>(Resource.Id.launcherProgressBar);

            // Must be assigned before TryLoginAndGetData runs, because that method reads the
            // stored credentials from these preferences.
            AppController.Instance.DataManager.Prefs = 
                GetSharedPreferences(MyPrefKey, FileCreationMode.Private);

            YandexMetricaAndroid.YandexMetricaImplementation.Activate(this, "YOUR_YANDEX_METRICA_API_KEY", this.Application);
            YandexMetrica.EnableActivityAutoTracking(this.Application);

            OneSignal.Current.StartInit("YOUR_ONESIGNAL_APP_ID").EndInit();

            FlurryAgent.Init(this, "YOUR_FLURRY_API_KEY");
            FlurryAgent.SetReportLocation(true);
            FlurryAgent.SetLogEnabled(true);
            
            // The permission request does not block, so the login check starts while the
            // permission prompt may still be on screen.
            TryGetLocationAsync();
            TryLoginAndGetData();
        }

        private void TryGetLocationAsync()
        {
            // Runtime permissions exist only from API level 23; below that they are granted at
            // install, so nothing is asked.
            if ((int) Android.OS.Build.VERSION.SdkInt < 23)
            {
                return;
            }

            GetLocationPermissionAsync();
        }
        
        private void GetLocationPermissionAsync()
        {
            // Only fine location is checked; when it is granted the coarse permission is not
            // requested either.
            if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.AccessFineLocation) == Permission.Granted)
            {
                return;
            }

            RequestPermissions(PermissionsLocation, RequestLocationId);
        }

        /// <summary>
        /// Runs when the connection dialog closes and repeats the whole check, which shows the
        /// dialog again if the device is still offline.
        /// </summary>
        private void Reconnect(object sender, EventArgs e)
        {
            TryLoginAndGetData();
        }

        private void TryLoginAndGetData()
        {
            IDictionary<string, object> prefs = AppController.Instance.DataManager.Prefs.All;

            if (!CrossConnectivity.Current.IsConnected)
            {
                // Removing any dialog already shown with this tag in the same transaction keeps
                // repeated retries to a single dialog on screen.
                var ft = FragmentManager.BeginTransaction();
                var prior = FragmentManager.FindFragmentByTag("dialogConnectLaunch");
                
                if (prior != null)
                {
                    ft.Remove(prior);
                }
                
                ft.AddToBackStack(null);
                var dialogFragment = DialogConnectFragment.NewInstance(null);
                dialogFragment.DialogClosed += Reconnect;
                dialogFragment.Show(ft, "dialogConnectLaunch");
                return;
            }

            // Both keys must exist; if either is absent the user goes straight to MainActivity
            // with no login attempt.
            if (prefs.TryGetValue("login",  out var login) && prefs.TryGetValue("pass", out var pass))
            {
                var strLogin = login.ToString();
                var strPass = pass.ToString();

                // Keys that exist but hold empty strings are treated the same as missing
                // credentials.
                if (string.IsNullOrEmpty(strLogin) || string.IsNullOrEmpty(strPass))
                {
                    StartNextActivity(typeof(MainActivity));
                    return;
                }
                
                // The handler removes itself when the reply comes, so later logins do not reach it.
                AppController.Instance.WebServiceController.OnLoginReceived += OnLoginResponseReceived;
                AppController.Instance.WebServiceController.SendLoginRequest(
                    JsonConvert.SerializeObject(new LoginPost(login.ToString(), pass.ToString())));
                return;
            }
            
            StartNextActivity(typeof(MainActivity));
        }

        /// <summary>
        /// A reply counts as failed when Data or Token is null; Logout clears the session before
        /// the user is sent to MainActivity.
        /// </summary>
        private void OnLoginResponseReceived(Modules.WebService.ReceiveObjects.ReceivedLogin obj)
        {
            AppController.Instance.WebServiceController.OnLoginReceived -= OnLoginResponseReceived;

            if (obj.Data == null || obj.Token == null)
            {
                AppController.Instance.Logout();
                StartNextActivity(typeof(MainActivity));
                return;
            }
            
            AppController.Instance.Login(obj.Token);
            
            // The AppDataReady subscription comes after BuildData, so StartMenuActivity runs only
            // if the event is raised after that subscription.
            AppController.Instance.BuildData(this);
            AppController.Instance.AppDataReady += StartMenuActivity;
        }

        private void StartMenuActivity()
        {
            // Unsubscribing first means a later AppDataReady does not open the menu activity a
            // second time.
            AppController.Instance.AppDataReady -= StartMenuActivity;
            StartNextActivity(typeof(MenuActivity));
        }

        /// <summary>
        /// All navigation from this activity goes through AppController.ChangeActivity, with this
        /// activity as the source.
        /// </summary>
        private void StartNextActivity(Type type)
        {
            AppController.Instance.ChangeActivity(this, type);
        }
    }
}
