using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using LorraTec.Extensions;

namespace LorraTec.Fragments.Dialog
{
    /// <summary>
    /// Dialog telling that there is no internet connection; its button closes it and raises
    /// DialogClosed, so the host can try again.
    /// </summary>
    public class DialogConnectFragment : DialogFragment
    {
        /// <summary> Raised after the dialog has been dismissed by its button. </summary>
        public event EventHandler DialogClosed;

        private Button _closeButton;

        /// <summary>
        /// Creates the dialog; args, when given, become its arguments.
        /// </summary>
        public static DialogConnectFragment NewInstance(Bundle args)
        {
            var fragment = new DialogConnectFragment();
            if (args != null)
            {
                fragment.Arguments = args;
            }

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.DialogueConnect, container, false);

            _closeButton = view.FindViewById<Button>(Resource.Id.DialConnectButton);
            _closeButton.Click += OnCloseClicked;

            return view;
        }

        private void OnCloseClicked(object sender, EventArgs e)
        {
            Dismiss();
            DialogClosed.SafeInvoke(this, EventArgs.Empty);
        }
    }
}
