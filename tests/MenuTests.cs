/*
 * Checks the signed-in menu screens by driving the app on the device. Each test starts the app
 * through Phone with a saved login and sends device lines such as taps, swipes, waits and home. It
 * then checks the screen dump, the top activity, the clipboard and the recorded analytics events.
 * Row and InviteCode cut single values out of the dump with regular expressions, so the checks
 * depend on its exact wording. Several tests count an event's handlers with Phone.Handlers, which
 * reads the private delegate field, to check that screens let go of controller events once done.
 */
using System.Text.RegularExpressions;
using LorraTec;
using LorraTec.Modules;
using StandIn;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The menu's jobs, each from a new start with a saved login, driven on the device.
    /// </summary>
    public class MenuTests
    {
        /// <summary>
        /// 850 m north of the second bar of places.json.
        /// </summary>
        private static void NearTheSecondBar()
        {
            // Passed to Phone.Start or StartSignedIn as the device setup, which runs before
            // Device.Start, so the position is already set when the app first loads the bar list.
            Device.SetPosition(55.74785, 37.6275);
        }

        /// <summary>
        /// Returns the text after the given row's marker, up to the next row marker or the end of
        /// the screen; Singleline lets the lazy group run across line breaks. For a screen "row 0:
        /// A", newline, "row 1: B", row 0 gives " A" plus the newline. The colon in the pattern
        /// keeps row 1 from matching "row 10:". When the row is absent the failed match gives an
        /// empty string.
        /// </summary>
        private static string Row(string screen, int row)
        {
            return Regex.Match(screen, "row " + row + ":(.*?)(row \\d+:|$)", RegexOptions.Singleline).Groups[1].Value;
        }

        /// <summary>
        /// Takes the word-character label of the invite code button; if the button is not on screen
        /// the failed match gives an empty string, which the six-character check would reject.
        /// </summary>
        private static string InviteCode(string screen)
        {
            return Regex.Match(screen, "inviteCodeButton CustomButton \"(\\w+)\"").Groups[1].Value;
        }

        [Fact]
        public void BarListShowsTheBarsWithTheirDistanceAndARowOpensTheBarPage()
        {
            Phone.StartSignedIn(NearTheSecondBar);
            var screen = Device.Screen();

            // Five title views mean five bars were loaded; the same five, plus the user's own pin,
            // make up the six markers expected in the map test.
            Assert.Equal(5, Regex.Matches(screen, "ListItemNameTitle").Count);
            // Pins the order of views inside the first row: image, title, address, likes, distance
            // and then ChoiceFrame, which the second row must not contain.
            Assert.Matches("ListItemImage ImageView image=http://media.example/bars/1.jpg\\s+ListItemNameTitle TextView \"Бар «Северный ветер»\"\\s+"
                + "ListItemAddress TextView \"ул. Тверская, 12\"\\s+ListItemLikes TextView \"0\"\\s+ListItemDistance TextView \"2.37km\"\\s+ChoiceFrame", Row(screen, 0));
            Assert.Contains("ListItemDistance TextView \"850m\"", Row(screen, 1));
            Assert.DoesNotContain("ChoiceFrame", Row(screen, 1));
            // The change runs through Phone.OnMain so it happens on the app's main thread and
            // settles. The screen after a home line must then drop the image attribute from row 0
            // while row 1 keeps its own picture, so a bar without pictures shows none rather than
            // another bar's.
            Phone.OnMain(() => AppController.Instance.DataManager.BarItems[0].Images.Clear());
            var withoutPictures = Phone.Run("home");
            Assert.DoesNotContain("image=", Row(withoutPictures, 0));
            Assert.Contains("image=http://media.example/bars/2.jpg", Row(withoutPictures, 1));
            // List rows are counted from zero, so row 1 opens the second bar, the one the test's
            // position is near.
            Assert.Contains("barHeader CustomTextView \"Паб «Старый причал»\"", Phone.Run("row list 1"));
        }

        [Fact]
        public void DistanceIsADashWithoutAPosition()
        {
            // No position is set and Reset clears any earlier one, so there is no distance to show
            // and every one of the five rows prints a dash.
            Phone.StartSignedIn();

            Assert.Equal(5, Regex.Matches(Device.Screen(), "ListItemDistance TextView \"-\"").Count);
        }

        [Fact]
        public void MapButtonSwapsListAndMapAndAnInfoWindowOpensItsBar()
        {
            Phone.StartSignedIn(NearTheSecondBar);

            // The first tap swaps the list view for the map. The user's pin carries the
            // coordinates set by NearTheSecondBar and the pinMe icon.
            var map = Phone.Run("tap mapbutton");
            Assert.DoesNotContain("list ListView", map);
            Assert.Contains("marker \"Это Я!\" \"Вы здесь.\" (55.74785,37.6275) icon=pinMe", map);
            Assert.Contains("marker \"Бар «Подвал»\" \"Арбат, 40\" (55.748,37.587)", map);
            Assert.Equal(6, Regex.Matches(map, "marker \"").Count);
            // Tapping a bar's marker opens that bar's page. After back the map is still the
            // current view, so one more tap on the map button is what brings the list back.
            Assert.Contains("barHeader CustomTextView \"Бар «Подвал»\"", Phone.Run("marker Бар «Подвал»"));
            Assert.Contains("list ListView", Phone.Run("back", "tap mapbutton"));
            // A home line keeps the map shown instead of resetting the toggle, and the following
            // tap switches to the list again.
            Assert.Contains("marker \"Бар «Подвал»\"", Phone.Run("tap mapbutton", "home"));
            Assert.Contains("list ListView", Phone.Run("tap mapbutton"));
        }

        [Fact]
        public void BarPageGivesADrinkWithASubscriptionThenTheRatingUpdatesTheBarAndClosesThePage()
        {
            Phone.StartSignedIn(NearTheSecondBar);

            var page = Phone.Run("row list 0");
            Assert.Contains("DataBarAdress TextView \"ул. Тверская, 12\"", page);
            Assert.Contains("BarDataDrinks TextView \"Настойка клюквенная, 40 мл\"", page);
            Assert.Contains("image=http://media.example/bars/1b.jpg", Phone.Run("swipe barImageGalary 1"));
            // With the store unpaid, the drink button only shows the inactive-subscription text.
            // CompletesPurchases is set before buying the month so that the purchase finishes.
            Assert.Contains("Подписка не активна", Phone.Run("tap ButtonDrinkInterface"));
            Store.CompletesPurchases = true;
            Phone.Run("tap buy_button", "tap buy_month_btn");

            Phone.Run("row list 0", "tap ButtonDrinkInterface");
            // Holding the green fill uses the drink and brings up the rating choice.
            Assert.Contains("RateBarLike", Phone.Run("hold GetDrinkFillGreen"));
            // The menu activity is kept so the test can check that the rating tap puts a different
            // activity on top. ProductsReceived must then hold a single handler, so the earlier
            // menu's handler has not been left attached.
            var menu = Device.TopActivity;
            var list = Phone.Run("tap RateBarLike");
            Assert.NotSame(menu, Device.TopActivity);
            Assert.Equal(1, Phone.Handlers(AppController.Instance.InAppBilling, "ProductsReceived"));
            // The rebuilt list shows the like on the first bar, and reopening that bar shows a
            // full 24 h wait before the next drink.
            Assert.Contains("ListItemLikes TextView \"1\"", Row(list, 0));
            Assert.Contains("Flurry: Bar Event {Бар «Северный ветер»=Drink Activated}", Device.AnalyticsEvents);
            Assert.Contains("Flurry: Bar Event {Бар «Северный ветер»=Like}", Device.AnalyticsEvents);
            Assert.Contains("DataTimeToNewDrink TextView \"24 ч 0 мин\"", Phone.Run("row list 0", "tap ButtonDrinkInterface"));
        }

        [Fact]
        public void SideMenuOpensEachPageAndATouchClosesIt()
        {
            Phone.StartSignedIn(NearTheSecondBar);

            Assert.Contains("subscriptionButton", Phone.Run("tap userMenu"));
            Assert.DoesNotContain("subscriptionButton", Phone.Run("touch parent"));
            // Each pair is a side-menu button and a text found only on the page that button opens.
            foreach (var (button, page) in new[] { ("helpButton", "Выберите бар в списке"), ("eulaButton", "Пользовательское соглашение"),
                ("inviteButton", "inviteCodeButton"), ("settingsButton", "exit_menu_btn"), ("subscriptionButton", "Подписка не активна") })
            {
                // For every pair the menu is opened, the page must appear and back must remove it.
                // Touching the parent view must leave the menu closed, which shows as the absence
                // of the subscription button inside it.
                Phone.Run("tap userMenu");
                Assert.Contains(page, Phone.Run("tap " + button));
                Assert.DoesNotContain(page, Phone.Run("back"));
                Assert.DoesNotContain("subscriptionButton", Phone.Run("touch parent"));
            }
        }

        [Fact]
        public void InviteShowsTheCodeCopiesItAtMostOnceInTwoSecondsAndSharesIt()
        {
            Phone.StartSignedIn(NearTheSecondBar);

            var code = InviteCode(Phone.Run("tap inviteButton"));
            Assert.Matches("^[A-Z0-9]{6}$", code);
            // Zero handlers on OnInviteCodeReceived once the code is on screen means the invite
            // page detached after its reply.
            Assert.Equal(0, Phone.Handlers(AppController.Instance.WebServiceController, "OnInviteCodeReceived"));
            // A tap right after the page opens leaves the clipboard null. After a 2000 ms wait,
            // two taps in a row copy the code only once, with one toast and one copy event.
            Phone.Run("tap copyButton");
            Assert.Null(Device.ClipboardText);
            var copied = Phone.Run("wait 2000", "tap copyButton", "tap copyButton");
            Assert.Equal(code, Device.ClipboardText);
            Assert.Single(Regex.Matches(copied, "-- toast \"Код " + code + " скопирован в буфер.\""));
            Assert.Single(Device.AnalyticsEvents, "Flurry: Invite {Copy=" + code + "}");
            Assert.Contains("-- chooser \"Поделись кодом с друзьями.\": \"Получи месяц бесплатно в приложении Lorratec (https://app.example/invite) с этим кодом: " + code + "\"",
                Phone.Run("tap shareButton"));
            // Sharing again after back and home logs its own event, so two matching share entries
            // are expected.
            Phone.Run("back", "home", "tap shareButton");
            Assert.Equal(2, Device.AnalyticsEvents.FindAll(e => e == "Flurry: Invite {Share=" + code + "}").Count);
        }

        [Fact]
        public void LogoutClearsTheSavedLoginAndOpensTheIntro()
        {
            var email = Backend.NewEmail();
            // The data folder is kept in a local so the same folder can be started again at the
            // end of the test.
            var dataDir = Phone.SaveLogin(Phone.NewDataDir(), email);
            Phone.Start(NearTheSecondBar, dataDir);

            Phone.Run("home", "tap userMenu", "tap settingsButton", "tap exit_menu_btn");
            Assert.IsType<MainActivity>(Device.TopActivity);
            Assert.Single(Device.AnalyticsEvents, "Flurry: User Logout");
            // The output length before signing in again marks where to start counting, so only
            // menu openings after logout count. Exactly one shows that signing in again opens the
            // menu once.
            var before = Phone.Output.ToString().Length;
            Phone.Run("swipe viewpager 2", "tap btnFbConnect", "type login_email " + email, "type login_password secret1", "tap login_next_button");
            Assert.Single(Regex.Matches(Phone.Output.ToString().Substring(before), "== MenuActivity"));
            // No handlers left on the version and places events means the launch requests let go
            // of their callbacks.
            Assert.Equal(0, Phone.Handlers(AppController.Instance.WebServiceController, "OnVersionReceived"));
            Assert.Equal(0, Phone.Handlers(AppController.Instance.WebServiceController, "OnPlacesReceived"));
            Phone.Run("tap userMenu", "tap settingsButton", "tap exit_menu_btn");
            // Restarting on the same folder after a second logout lands on MainActivity, so logout
            // also cleared the login saved in the folder, not only the one in memory.
            Phone.Start(NearTheSecondBar, dataDir);
            Assert.IsType<MainActivity>(Device.TopActivity);
        }

        [Fact]
        public void SubscriptionIsBoughtWithAPromoCodeAfterTheUnpaidStoreDidNotCompleteIt()
        {
            Phone.StartSignedIn(NearTheSecondBar);
            // The friend's code comes from a first signed-in start. The second StartSignedIn
            // resets the app and signs in a different new user, who redeems it.
            var friendsCode = InviteCode(Phone.Run("tap inviteButton"));
            Phone.StartSignedIn(NearTheSecondBar);

            Phone.Run("tap userMenu", "tap subscriptionButton");
            Assert.Contains("inviteCodeButton", Phone.Run("tap invite_button"));
            var prices = Phone.Run("back", "tap buy_button");
            Assert.Contains("month_price CustomTextView \"299 RUB\"", prices);
            Assert.Contains("six_months_price CustomTextView \"1490 RUB\"", prices);
            Assert.Contains("year_price CustomTextView \"2490 RUB\"", prices);
            var menu = Device.TopActivity;
            // With the store unpaid, buying with the promo code leaves the buy page, the same
            // activity and no toast, so the code is not applied without a finished purchase.
            var unpaid = Phone.Run("type promocode_input " + friendsCode, "tap buy_month_btn");
            Assert.Contains("buy_month_btn", unpaid);
            Assert.DoesNotContain("-- toast", unpaid);
            Assert.Same(menu, Device.TopActivity);

            Store.CompletesPurchases = true;
            // Once purchases complete, the same tap puts a new activity on top, shows the promo
            // toast and logs the month subscription as paid. The subscription page then reports 60
            // days left and still links to the invite page.
            var reloaded = Phone.Run("tap buy_month_btn");
            Assert.NotSame(menu, Device.TopActivity);
            Assert.Contains("-- toast \"Промокод активирован: к подписке добавлен 1 месяц.\"", reloaded);
            Assert.Contains("Flurry: User Event {Subscription Paid=sub_1_month}", Device.AnalyticsEvents);
            Assert.Contains("days_left_text CustomTextView \"60\"", Phone.Run("tap userMenu", "tap subscriptionButton"));
            Assert.Contains("inviteCodeButton", Phone.Run("tap invite_button"));
        }
    }
}
