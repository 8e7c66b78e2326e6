/*
 * Covers the way from the first screen to the menu: the intro pager, registration, login, password
 * recovery, the terms page, a saved login that fails, starting offline and a server on another
 * version. Each test starts the app through Phone and drives it with device lines. Messages are
 * compared with texts read from the app's own string resources through Text, so the checks follow
 * whatever the resource table holds. The constructor reads Backend.Url, which starts the shared
 * server if needed and points the app's server setting at it before every test, including after a
 * test that pointed it elsewhere.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using BackendReplacement;
using LorraTec;
using LorraTec.Modules;
using LorraTec.Modules.WebService.Data;
using StandIn;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Jobs 1 to 8: the intro, sign-in and the launcher's paths, as a user drives them.
    /// </summary>
    public class SignInTests
    {
        public SignInTests()
        {
            _ = Backend.Url;
        }

        private static string Text(int id)
        {
            return ResourceTable.GetString(id);
        }

        /// <summary>
        /// Returns the dot image names in screen order, one per intro page; on the first page that
        /// is active, inactive, inactive.
        /// </summary>
        private static string[] Dots(string screen)
        {
            return Regex.Matches(screen, "image=(dot_\\w+)").Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>
        /// Starts with a position and no saved login, swipes the intro pager to index 2, the third
        /// page, and taps its connect button, which leaves the login form on screen.
        /// </summary>
        private static string ToLogin()
        {
            Phone.Start(() => Device.SetPosition(55.75, 37.62));
            return Phone.Run("swipe viewpager 2", "tap btnFbConnect");
        }

        /// <summary>
        /// Fills all four registration fields and submits, so repeated calls on the same form
        /// retype every field.
        /// </summary>
        private static string Register(string email, string name, string password, string confirm)
        {
            return Phone.Run("type reg_email_item " + email, "type reg_name_item " + name, "type reg_password_item " + password,
                "type reg_password_confirm_item " + confirm, "tap reg_register_button");
        }

        [Fact]
        public void FirstStartGoesThroughTheIntroToLogin()
        {
            Phone.Start();
            var intro = Device.Screen();

            // Pager indices start at zero: index 1 is the second page, whose middle dot is the
            // active one.
            var second = Phone.Run("swipe viewpager 1");
            var login = Phone.Run("swipe viewpager 2", "tap btnFbConnect");

            Assert.Contains("mainLayout RelativeLayout background=activity_intro_background", intro);
            Assert.Equal(new[] { "dot_active", "dot_inactive", "dot_inactive" }, Dots(intro));
            Assert.Contains("background=img_clip_2", second);
            Assert.Equal(new[] { "dot_inactive", "dot_active", "dot_inactive" }, Dots(second));
            Assert.Contains("login_next_button Button", login);
            Assert.DoesNotContain("viewpager", login);
        }

        [Fact]
        public void RegistrationShowsEachMessageAndReturnsToLogin()
        {
            var email = Backend.NewEmail();
            ToLogin();
            Phone.Run("tap reg_button");

            // The order matters: every failing attempt uses the new email before the successful
            // one registers it. Only after that can the same email give the user-exists message
            // and the red email frame.
            var empty = Phone.Run("tap reg_register_button");
            var mismatch = Register(email, "Иван", "secret1", "secret2");
            var badEmail = Register("user@mail", "Иван", "secret1", "secret1");
            var shortPassword = Register(email, "Иван", "12345", "12345");
            // Device.Connected is off for a single submit only. The unreachable attempt points the
            // server setting at a port where nothing answers, restores it afterwards and only
            // expects the form to stay open.
            Device.Connected = false;
            var offline = Register(email, "Иван", "secret1", "secret1");
            Device.Connected = true;
            var unreachable = Backend.Unreachable(() => Register(email, "Иван", "secret1", "secret1"));
            var login = Register(email, "Иван", "secret1", "secret1");
            Phone.Run("tap reg_button");
            var inUse = Register(email, "Иван", "secret1", "secret1");

            Assert.Contains("reg_getpass_text TextView \"" + Text(Resource.String.reg_input_error) + "\"", empty);
            Assert.Contains("reg_getpass_text TextView \"" + Text(Resource.String.reg_input_error) + "\"", mismatch);
            Assert.Contains("reg_getpass_text TextView \"" + Text(Resource.String.reg_wrong_email) + "\"", badEmail);
            Assert.Contains("reg_getpass_text TextView \"" + Text(Resource.String.reg_small_pass) + "\"", shortPassword);
            Assert.Contains("reg_getpass_text TextView \"" + Text(Resource.String.reg_no_internet) + "\"", offline);
            Assert.Contains("reg_register_button", unreachable);
            Assert.Contains("login_next_button", login);
            Assert.Contains("reg_getpass_text TextView \"" + Text(Resource.String.reg_user_exists) + "\"", inUse);
            Assert.Contains("reg_email_input_bg RelativeLayout background=input_error_frame", inUse);
        }

        [Fact]
        public void LoginMarksBadInputAndOpensTheMenuOnSuccess()
        {
            var email = Backend.NewEmail();
            ToLogin();
            Phone.Run("tap reg_button");
            Register(email, "Иван", "secret1", "secret1");

            // An empty submit frames both fields. The wrong-password check also requires that no
            // spinner is left on screen once the failed request returns.
            var empty = Phone.Run("tap login_next_button");
            Device.Connected = false;
            var offline = Phone.Run("type login_email " + email, "type login_password secret1", "tap login_next_button");
            Device.Connected = true;
            var wrong = Phone.Run("type login_password secret2", "tap login_next_button");
            // The successful login must also store the email in preferences, keep the position set
            // by ToLogin and load more than one bar.
            Phone.Run("home", "type login_email " + email, "type login_password secret1", "tap login_next_button");

            Assert.Contains("login_input_bg RelativeLayout background=input_error_frame", empty);
            Assert.Contains("pwd_input_bg RelativeLayout background=input_error_frame", empty);
            Assert.Contains("getpass_text TextView \"" + Text(Resource.String.reg_no_internet) + "\"", offline);
            Assert.Contains("pwd_input_bg RelativeLayout background=input_error_frame", wrong);
            Assert.DoesNotContain("-- spinner", wrong);
            Assert.Equal("MenuActivity", Device.TopActivity.GetType().Name);
            Assert.Equal(email, AppController.Instance.DataManager.Prefs.All["login"]);
            Assert.NotNull(AppController.Instance.DataManager.UserLocation);
            Assert.True(AppController.Instance.DataManager.BarItems.Count > 1);
            Assert.Single(Device.AnalyticsEvents, "Flurry: User Login");
        }

        [Fact]
        public void PasswordRecoverySendsTheRequestAndReturnsToLogin()
        {
            ToLogin();
            // An empty login submit comes first, then the recovery link. An empty recovery submit
            // shows a toast and stays on the form. An email that was never registered still
            // returns to login, and no handler is left on the restore event.
            Phone.Run("tap login_next_button", "tap getpass_text");

            var empty = Phone.Run("tap getpass_next_button");
            var login = Phone.Run("type getpass_email " + Backend.NewEmail(), "tap getpass_next_button");

            Assert.Contains("-- toast \"Введите e-mail\"", empty);
            Assert.Contains("getpass_next_button", empty);
            Assert.Contains("login_next_button", login);
            Assert.Equal(0, Phone.Handlers(AppController.Instance.WebServiceController, "OnPasswordRestoreReceived"));
        }

        [Fact]
        public void EulaOpensFromLoginAndRegistrationAndBackReturns()
        {
            ToLogin();

            var fromLogin = Phone.Run("tap eula_button");
            var login = Phone.Run("back");
            Phone.Run("tap reg_button");
            var fromRegistration = Phone.Run("tap eula_button");
            var registration = Phone.Run("back");

            // The terms page opens inside MainActivity from both forms, and back returns to
            // whichever form opened it.
            var eula = "\"" + Text(Resource.String.LabelTou) + "\"";
            Assert.Contains(eula, fromLogin);
            Assert.Contains("login_next_button", login);
            Assert.DoesNotContain(eula, login);
            Assert.Contains(eula, fromRegistration);
            Assert.Contains("reg_register_button", registration);
            Assert.Equal("MainActivity", Device.TopActivity.GetType().Name);
        }

        [Fact]
        public void SavedLoginThatFailsGoesToTheIntro()
        {
            // SaveLogin registers the user with secret1 but saves wrong-password, so the automatic
            // sign-in at start is refused. The app must then fall back to the intro and blank the
            // saved login.
            Phone.Start(dataDir: Phone.SaveLogin(Phone.NewDataDir(), Backend.NewEmail(), "wrong-password"));

            Assert.Equal("MainActivity", Device.TopActivity.GetType().Name);
            Assert.Equal("", AppController.Instance.DataManager.Prefs.All["login"]);
        }

        [Fact]
        public void StartOfflineShowsTheConnectionDialogUntilOnline()
        {
            // The device is offline before the app starts, so the connection dialog shows at once.
            // Tapping connect while still offline keeps it, and once online the tap lets the start
            // go on to MainActivity, since no login is saved. The screen is passed as
            // Assert.True's message so a failure prints it.
            Phone.Start(() => Device.Connected = false);
            var offline = Device.Screen();

            var again = Phone.Run("tap DialConnectButton");
            Device.Connected = true;
            Phone.Run("tap DialConnectButton");

            Assert.True(offline.Contains("-- dialog DialogConnectFragment"), offline);
            Assert.Contains("-- dialog DialogConnectFragment", again);
            Assert.Equal("MainActivity", Device.TopActivity.GetType().Name);
        }

        [Fact]
        public void ServerOnAnotherVersionShowsTheUpdateScreen()
        {
            // A second server reporting version 1.3.0 gets its own free port. The setting points
            // at it before StartSignedIn, so the user is registered there too and the version
            // check at start sees that server's version.
            Environment.SetEnvironmentVariable(WebServiceTypes.SERVER_VARIABLE, Backend.Start(new BackendSettings { Version = "1.3.0" }));
            Phone.StartSignedIn();

            var update = Device.Screen();
            var closed = Phone.Run("tap update_button_close");

            // Closing the update screen leaves no activity, so the app closes instead of going on
            // to the menu.
            Assert.Contains("== UpdateActivity", update);
            Assert.Contains("update_button_close", update);
            Assert.Contains("(no activity: the app is closed)", closed);
        }
    }
}
