/*
 * Text view that applies a font file from the app assets when it is inflated from layout XML. The
 * attribute-set constructor reads a custom style and typeface name and builds a path under the
 * Fonts folder ending in .ttf, and OnFinishInflate loads that font.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Views;

namespace LorraTec.Data.Components
{
    public class CustomTextView : TextView
    {
        private readonly Context _context;
        private readonly string _fontface;
        private readonly TypefaceStyle _style;

        public CustomTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public CustomTextView(Context context) : base(context)
        {
        }

        public CustomTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // A missing or unknown style leaves _style at the enum's zero value.
            Enum.TryParse(attrs.GetAttributeValue("http://schemas.android.com/apk/lib/LorraTec", "style"), out _style);
            // A typeface attribute of Title gives the asset path Fonts/Title.ttf.
            this._fontface = $"Fonts/{attrs.GetAttributeValue("http://schemas.android.com/apk/lib/LorraTec", "typeface")}.ttf";
            _context = context;

        }

        public CustomTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public CustomTextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        /// <summary>
        /// Relies on the attribute-set constructor having set both the context and the font path.
        /// </summary>
        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            SetTypeface(Typeface.CreateFromAsset(_context.Assets, _fontface), _style);
        }
    }
}
