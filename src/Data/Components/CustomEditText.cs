using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace LorraTec.Data.Components
{
    /// <summary>
    /// EditText that layouts can name by its full class name.
    /// </summary>
    public class CustomEditText : EditText
    {
        public CustomEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public CustomEditText(Context context) : base(context)
        {
        }

        public CustomEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
