/*
 * Base for intro slides: each subclass passes header, text and image resource ids to the
 * constructor. On every start the slide looks up its three views and fills them from those ids and
 * the app resources.
 */
using Android.Graphics;
using Android.Widget;
using LorraTec.Data.Components;

namespace LorraTec.Fragments.Intro
{
    public abstract class IntroFragmentBase : ExtendedViewPagerFragment
    {
        protected Typeface Typeface;
        private readonly int _fragmentTextId;
        private readonly int _fragmentImageId;
        private readonly int _fragmentHeaderId;

        /// <summary>
        /// The argument order is header, text, drawable, which differs from the order of the
        /// fields.
        /// </summary>
        protected IntroFragmentBase(int headerId, int textId, int drawableId)
        {
            _fragmentTextId = textId;
            _fragmentImageId = drawableId;
            _fragmentHeaderId = headerId;
        }

        public override void OnStart()
        {
            var imageView = RootView.FindViewById<ImageView>(Resource.Id.image_frame);
            var textView = RootView.FindViewById<TextView>(Resource.Id.desc_text);
            var headerView = RootView.FindViewById<TextView>(Resource.Id.header_text);

            imageView.SetImageResource(_fragmentImageId);
            textView.Text = Resources.GetString(_fragmentTextId);
            headerView.Text = Resources.GetString(_fragmentHeaderId);

            base.OnStart();
        }

        public override void ResetFragment()
        {
        }
    }
}
