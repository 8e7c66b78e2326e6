/*
 * List adapter that binds bar entries to rows of the menu list layout. GetView reuses a recycled
 * row when one is given, fills the badge, address, title, likes and distance from the item at that
 * position, and has Picasso load the bar's first image into the row. UpdateItems only replaces the
 * list reference and does not notify the list view itself.
 */
using System.Collections.Generic;
using System.Net;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using LorraTec.Adapters.Data;
using Square.Picasso;

namespace LorraTec.Adapters
{
    public class BarMenuAdapter : BaseAdapter<MenuBarItem>
    {
        private List<MenuBarItem> _items = new List<MenuBarItem>();
        private Activity _context;

        public BarMenuAdapter(Activity activity, List<MenuBarItem> items)
        {
            _items = items;
            _context = activity;
        }

        public override MenuBarItem this[int position] => _items[position];
        
        /// <summary>
        /// Ids are simply positions, so the same id can point to a different bar after UpdateItems.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override int Count => _items.Count;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row still holds the previous item's values, so every field below is
            // overwritten to keep nothing from carrying over.
            View view = convertView ??
                        _context.LayoutInflater.Inflate(Resource.Layout.MenuListItem, null);
            var item = _items[position];

            // Invisible rather than Gone, so the badge keeps its space and rows with and without
            // it keep the same layout.
            view.FindViewById<RelativeLayout>(Resource.Id.ChoiceFrame).Visibility = item.IsEditorsChoice ? ViewStates.Visible : ViewStates.Invisible;
            view.FindViewById<TextView>(Resource.Id.ListItemAddress).Text = item.Address;
            view.FindViewById<TextView>(Resource.Id.ListItemNameTitle).Text = item.Title;
            view.FindViewById<TextView>(Resource.Id.ListItemLikes).Text = item.Likes.ToString();
            view.FindViewById<TextView>(Resource.Id.ListItemDistance).Text = item.GetDistanceString();

            var image = view.FindViewById<ImageView>(Resource.Id.ListItemImage);
            // A bar without pictures loads nothing, which clears the image of a recycled row.
            var urlImage = item.Images?.Count > 0 ? "http://media.example/" + item.Images[0].Url : null;
            Picasso.With(_context).Load(urlImage).Into(image);
            
            return view;
        }

        public void UpdateItems(List<MenuBarItem> items)
        {
            _items = items;
        }
        
        private Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap bitmap = null;
            
            using (WebClient webClient = new WebClient())
            {
                var imageBytes = webClient.DownloadData(url);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    bitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }
            
            return bitmap;
        }

        /// <summary>
        /// The list held is the caller's own list object, so Clear empties it for the caller too;
        /// the activity reference is dropped before the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _items.ForEach(x => x = null);
            _items.Clear();
            _context = null;
            base.Dispose(disposing);
        }
    }
}
