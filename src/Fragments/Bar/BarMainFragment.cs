using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using LorraTec.Adapters;
using LorraTec.Adapters.Data;
using LorraTec.Data.Components;
using LorraTec.Extensions;

namespace LorraTec.Fragments.Bar
{
    /// <summary>
    /// Bar details: address, description, working hours, drinks, phone, website, likes and a photo
    /// pager, with a button that asks for a drink.
    /// </summary>
    public class BarMainFragment : ExtendedFragment
    {
        /// <summary> Raised when the user asks for a drink in this bar. </summary>
        public event Action OnDrinkRequested;

        private MenuBarItem _item;
        /// <summary> The root view whose children are found below; a new view is looked up again. </summary>
        private View _boundView;

        private TextView _address;
        private TextView _description;
        private TextView _workingHours;
        private TextView _drinks;
        private TextView _phone;
        private TextView _website;
        private TextView _likes;
        private CustomViewPager _gallery;
        private Button _drinkButton;

        public override void OnStart()
        {
            FindViews();
            Bind();
            base.OnStart();
        }

        /// <summary>
        /// May come before the view exists: the item is kept and shown in OnStart.
        /// </summary>
        public void SetData(MenuBarItem item)
        {
            _item = item;
            Bind();
        }

        private void FindViews()
        {
            if (RootView == null || _boundView == RootView)
            {
                return;
            }

            _boundView = RootView;

            _address = RootView.FindViewById<TextView>(Resource.Id.DataBarAdress);
            _description = RootView.FindViewById<TextView>(Resource.Id.DataBarInfo);
            _workingHours = RootView.FindViewById<TextView>(Resource.Id.DataBarHours);
            _drinks = RootView.FindViewById<TextView>(Resource.Id.BarDataDrinks);
            _phone = RootView.FindViewById<TextView>(Resource.Id.DataBarPhone);
            _website = RootView.FindViewById<TextView>(Resource.Id.DataBarSite);
            _likes = RootView.FindViewById<TextView>(Resource.Id.DataBarLikes);
            _gallery = RootView.FindViewById<CustomViewPager>(Resource.Id.barImageGalary);
            _drinkButton = RootView.FindViewById<Button>(Resource.Id.ButtonDrinkInterface);

            // The photos are swiped by hand, unlike the pagers that the app turns itself.
            _gallery.IsInteractable = true;
            _drinkButton.Click += (o, e) => OnDrinkRequested.SafeInvoke();
        }

        private void Bind()
        {
            if (_item == null || _boundView == null)
            {
                return;
            }

            _address.Text = _item.Address;
            _description.Text = _item.Description;
            _workingHours.Text = _item.WorkingHours;
            _drinks.Text = _item.Drinks;
            _phone.Text = _item.Phone;
            _website.Text = _item.Website;
            _likes.Text = _item.Likes.ToString();

            var urls = new List<string>();
            if (_item.Images != null)
            {
                foreach (var pic in _item.Images)
                {
                    urls.Add("http://media.example/" + pic.Url);
                }
            }

            _gallery.Adapter = new ViewPagerImageAdapter(Activity, urls);
        }
    }
}
