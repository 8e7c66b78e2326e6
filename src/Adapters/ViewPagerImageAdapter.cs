/*
 * Pager adapter that shows one image per URL. Each page is a new ImageView that Picasso fills from
 * the URL at that position. The view is added to the pager when the page is created and removed
 * when it is destroyed. The view itself serves as the page key, which is why IsViewFromObject
 * compares the two by reference.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Square.Picasso;

namespace LorraTec.Adapters
{
    public class ViewPagerImageAdapter : PagerAdapter
    {
      
        private Context _context;
        private List<string> _imageUrls = new List<string>();

        public ViewPagerImageAdapter(Context context, List<string> imageUrls)
        {
            _context = context;
            _imageUrls = imageUrls;
        }
        
        public override int Count => _imageUrls.Count;

        public override bool IsViewFromObject(View view, Java.Lang.Object objectValue)
        {
            return view == (ImageView) objectValue;
        }

        public override Java.Lang.Object InstantiateItem(View container, int position)
        {
            var imageView = new ImageView(_context);
            // Picasso loads in the background after the view is returned, so a page can show empty
            // until its image arrives.
            Picasso.With(_context).Load(_imageUrls[position]).Into(imageView);
            ((ViewPager) container).AddView(imageView);

            return imageView;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object objectValue)
        {
            container.RemoveView((ImageView) objectValue);
        }
    }
}
