/*
 * Holds application-wide state: the shared preferences handle, the prefixed auth token, the
 * current user, the last user location and the menu bar list. Prefs must be assigned before
 * EditPrefs is called. UpdateBarItem changes an entry of BarItems in place rather than replacing
 * the list.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Maps.Model;
using LorraTec.Adapters.Data;
using LorraTec.Models;
using LorraTec.Modules.WebService.ReceiveObjects;

namespace LorraTec.Managers
{
    public class AppDataManager
    {
        public ISharedPreferences Prefs;

        public string Token { get; private set; }

        public ActiveUser CurrentUser;

        public LatLng UserLocation { get; private set; }

        /// <summary>
        /// Starts with one placeholder item wrapping a PlaceData built with a null error, so
        /// BarItems has one entry until SetBarItems replaces the list.
        /// </summary>
        private List<MenuBarItem> _barItems = new List<MenuBarItem> { new MenuBarItem(new PlaceData(null)) };
        public List<MenuBarItem> BarItems
        {
            get { return _barItems; }
            private set { _barItems = value; }
        }

        public void EditPrefs(string key, string value)
        {
            var editor = Prefs.Edit();
            editor.PutString(key, value);
            // Commit writes the change synchronously before returning.
            editor.Commit();
        }


        public void SetToken(string token)
        {
            // Prefixes the raw token, so "abc" becomes " JWT abc", leading space included.
            Token = " JWT " + token;
        }

        public void SetUserLocation(LatLng newLocation)
        {
            UserLocation = newLocation;
        }

        public void SetBarItems(List<MenuBarItem> data)
        {
            BarItems = data;
        }

        public void UpdateBarItem(ReceivedPlace newItem)
        {
            foreach (var b in BarItems)
            {
                // Matches on Id and updates only the first match; if no item matches, nothing
                // changes.
                if (b.Id == newItem.Data.Id)
                {
                    b.UpdateData(newItem.Data);
                    return;
                }
            }
        }
    }
}
