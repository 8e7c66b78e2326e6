using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace LorraTec.Data.Components
{
    /// <summary>
    /// Button that layouts can name by its full class name.
    /// </summary>
    public class CustomButton : Button
    {
        public CustomButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public CustomButton(Context context) : base(context)
        {
        }

        public CustomButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
