/*
 * Subscription purchase page: SetData takes the billing products, binds the three buy buttons on
 * first use, finds the month, six-month and year products by the ids in
 * AppConstants.IN_APP_PRODUCTS and shows their prices. A buy tap records the product id and hands
 * the product to the app's billing wrapper, and the purchase reply arrives through a web-service
 * controller event. On a successful purchase the event is reported to analytics. If a promo code
 * was typed, it is sent for activation before SubscriptionPaid is raised; without one, the event
 * is raised at once.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Widget;
using LorraTec.Data;
using LorraTec.Data.Components;
using LorraTec.Extensions;
using LorraTec.Fragments.Dialog;
using LorraTec.Modules;
using LorraTec.Modules.WebService.PostObjects;
using LorraTec.Modules.WebService.ReceiveObjects;
using Newtonsoft.Json;
using Xamarin.InAppBilling;
using Connectivity.Plugin;
using Android.App;

namespace LorraTec.Fragments.Menu.UserMenu.Subscription
{
    public class SubscriptionBuyFragment : TouchProofFragment<CustomRelativeLayout>
    {
        private CustomTextView _monthPrice;
        private CustomTextView _sixMonthsPrice;
        private CustomTextView _yearPrice;
        private Button _buyYearButton;
        private Button _buyMonthButton;
        private Button _buySixMonthsButton;
        private CustomEditText _promoCodeInput;
        private List<Product> _items;

        public event Action SubscriptionPaid;

        /// <summary>
        /// Binds the views and handlers once. It returns at once when the buttons are already found
        /// or when the view is not created yet.
        /// </summary>
        private void ParseFragment()
        {
            if (_buyMonthButton != null || RootView == null)
                return;
            _buyMonthButton = RootView.FindViewById<Button>(Resource.Id.buy_month_btn);
            _buySixMonthsButton = RootView.FindViewById<Button>(Resource.Id.buy_6month_btn);
            _buyYearButton = RootView.FindViewById<Button>(Resource.Id.buy_year_btn);

            _monthPrice = RootView.FindViewById<CustomTextView>(Resource.Id.month_price);
            _sixMonthsPrice = RootView.FindViewById<CustomTextView>(Resource.Id.six_months_price);
            _yearPrice = RootView.FindViewById<CustomTextView>(Resource.Id.year_price);

            _promoCodeInput = RootView.FindViewById<CustomEditText>(Resource.Id.promocode_input);

            _buyMonthButton.Click += (o, e) =>
            {
                // Each button reads its product from _loadedButtons at tap time, so prices
                // reloaded by SetData apply without rebinding.
                _id = _loadedButtons[_buyMonthButton].ProductId;
                AppController.Instance.InAppBilling.BuyProduct(_loadedButtons[_buyMonthButton]);
            };
            _buySixMonthsButton.Click += (o, e) =>
            {
                _id = _loadedButtons[_buySixMonthsButton].ProductId;
                AppController.Instance.InAppBilling.BuyProduct(_loadedButtons[_buySixMonthsButton]);
            };
            _buyYearButton.Click += (o, e) =>
            {
                _id = _loadedButtons[_buyYearButton].ProductId;
                AppController.Instance.InAppBilling.BuyProduct(_loadedButtons[_buyYearButton]);
            };
            // Re-enters SetData. The guard above makes that inner call skip binding and fill the
            // prices, after which the outer call fills them again.
            SetData(_items);
        }

        private void Retry(object sender, EventArgs e)
        {
        }

        private void CheckConnection()
        {
            // An earlier dialog with the same tag is removed in this transaction, so only one
            // connection dialog stays on screen.
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            Fragment prev = FragmentManager.FindFragmentByTag("dialogConnectSubBuy");
            if (prev != null)
            {
                ft.Remove(prev);
            }
            ft.AddToBackStack(null);

            DialogConnectFragment dialogFragment = DialogConnectFragment.NewInstance(null);

            dialogFragment.DialogClosed += Retry;

            dialogFragment.Show(ft, "dialogConnectSubBuy");
        }

        private string _id = "";
        private Dictionary<Button, Product> _loadedButtons = new Dictionary<Button, Product>();
        /// <summary>
        /// When offline, it shows the connection dialog and keeps neither the items nor any prices.
        /// </summary>
        public void SetData(List<Product> items)
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                CheckConnection();
                return;
            }
            // Kept so that ParseFragment can pass the same list back on first binding.
            _items = items;

            ParseFragment();

            // The buttons are still unbound, meaning there is no view yet, so nothing more can be
            // shown.
            if (_buyMonthButton == null)
                return;
            // Cleared so the Add calls below don't throw on a second SetData with the same
            // buttons.
            _loadedButtons.Clear();
            Product pr_m = items.Find(x => x.ProductId == AppConstants.IN_APP_PRODUCTS[0]);
            Product pr_6m = items.Find(x => x.ProductId == AppConstants.IN_APP_PRODUCTS[1]);
            Product pr_y = items.Find(x => x.ProductId == AppConstants.IN_APP_PRODUCTS[2]);

            // Used for any product the list lacks, with a fixed text as price, no currency code
            // and an empty id.
            Product fakePr = new Product()
            {
                Price = "Недоступно",
                Price_Currency_Code = "",
                ProductId = ""
            };

            _loadedButtons.Add(_buyMonthButton, pr_m ?? fakePr);
            _loadedButtons.Add(_buySixMonthsButton, pr_6m ?? fakePr);
            _loadedButtons.Add(_buyYearButton, pr_y ?? fakePr);

            Product temp = _loadedButtons[_buyMonthButton];

            // Only the part before the first comma is shown, so a price of "199,00" with code USD
            // reads "199 USD".
            _monthPrice.Text = temp.Price.Split(',')[0] + " " + temp.Price_Currency_Code;
            temp = _loadedButtons[_buySixMonthsButton];
            _sixMonthsPrice.Text = temp.Price.Split(',')[0] + " " + temp.Price_Currency_Code;
            temp = _loadedButtons[_buyYearButton];
            _yearPrice.Text = temp.Price.Split(',')[0] + " " + temp.Price_Currency_Code;

            // Removing first keeps a single subscription however often SetData runs, so one reply
            // shows one toast.
            AppController.Instance.WebServiceController.PurchaseResponseReceived -= PurchaseResponseReceived;
            AppController.Instance.WebServiceController.PurchaseResponseReceived += PurchaseResponseReceived;
        }

        private void PurchaseResponseReceived(bool status)
        {
            Toast.MakeText(Activity, "Purchase status " + (status ? " OK" : "Error"), ToastLength.Short).Show();

            if (!status)
                return;
            // Reports the product id recorded at the last buy tap to both analytics services.
            Dictionary<String, String> articleParams = new Dictionary<string, string>();
            articleParams.Add("Subscription Paid", _id);
            YandexMetricaPCL.YandexMetrica.Implementation.ReportEvent("Subscription", articleParams);
            Flurry.Analytics.FlurryAgent.LogEvent("User Event", articleParams);

            // Without a promo code, the purchase is complete here.
            if (string.IsNullOrEmpty(_promoCodeInput.Text))
            {
                SubscriptionPaid.SafeInvoke();
                return;
            }

            // The handler removes itself on the reply, so one activation gives one toast and one
            // SubscriptionPaid.
            AppController.Instance.WebServiceController.OnPromoActivationReceived += PromoActivationReceived;
            AppController.Instance.WebServiceController.SendPromoActivationRequest(
                JsonConvert.SerializeObject(new PromoCodePost(_promoCodeInput.Text)));
        }

        private void PromoActivationReceived(ReceivedPromoActivation obj)
        {
			Dictionary<String, String> articleParams = new Dictionary<string, string>();
			articleParams.Add("InviteEvent", "Used");
			// The code is read again from the input when the reply arrives.
			articleParams.Add("InviteNumber", _promoCodeInput.Text );
			YandexMetricaPCL.YandexMetrica.Implementation.ReportEvent("UserActivity", articleParams);
			Flurry.Analytics.FlurryAgent.LogEvent("User Event", articleParams);

            AppController.Instance.WebServiceController.OnPromoActivationReceived -= PromoActivationReceived;
            Toast.MakeText(Activity, obj.Message, ToastLength.Short).Show();
            SubscriptionPaid.SafeInvoke();
        }
    }
}
