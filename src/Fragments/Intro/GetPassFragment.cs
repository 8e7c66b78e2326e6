/*
 * Password-restore screen: a tap on the next button checks connectivity and the e-mail field,
 * shows the sent notice, and asks the shared web-service controller to send a restore request. The
 * sent notice doubles as a guard, so a second tap is ignored until ResetFragment or the next start
 * hides it again. When the reply event arrives, the fragment unsubscribes and raises
 * OnSendPassClicked, whatever the reply status.
 */
using System;
using Android.Widget;
using LorraTec.Data.Components;
using LorraTec.Extensions;
using LorraTec.Fragments.Dialog;
using LorraTec.Modules;
using Connectivity.Plugin; 
using Android.App;

namespace LorraTec.Fragments.Intro
{
    public class GetPassFragment : ExtendedFragment
    {
        private Button _loginBtn;
        private CustomEditText _editLogin;
        private CustomTextView _sentText;

        public event Action OnSendPassClicked;

        public override void OnStart()
        {
            // Views are looked up again on each start and the notice is hidden, so a returning
            // user can send again.
            _editLogin = RootView.FindViewById<CustomEditText>(Resource.Id.getpass_email);
            _sentText = RootView.FindViewById<CustomTextView>(Resource.Id.sent_text);

            _sentText.Visibility = Android.Views.ViewStates.Invisible;

            // The handler is attached at the first start only, so one tap acts once.
            if (_loginBtn == null)
            {
                _loginBtn = RootView.FindViewById<Button>(Resource.Id.getpass_next_button);
                _loginBtn.Click += (o, e) =>
                {
                    WebServices();
                };
            }

            base.OnStart();
        }

        private void Reconnect(object sender, EventArgs e)
        {
        }

        private void WebServices()
        {
            // When offline, the connection dialog is shown instead. An earlier dialog with the
            // same tag is removed in the same transaction, so only one is shown, and the
            // transaction goes on the back stack.
            if (!CrossConnectivity.Current.IsConnected)
            {
                FragmentTransaction ft = FragmentManager.BeginTransaction();
                Fragment prev = FragmentManager.FindFragmentByTag("dialogConnectGetPass");
                if (prev != null)
                {
                    ft.Remove(prev);
                }
                ft.AddToBackStack(null);

                DialogConnectFragment dialogFragment = DialogConnectFragment.NewInstance(null);

                dialogFragment.DialogClosed += Reconnect;

                dialogFragment.Show(ft, "dialogConnectGetPass");
                return;
            }

            if (string.IsNullOrEmpty(_editLogin.Text))
            {
                Toast.MakeText(Activity, "Введите e-mail", ToastLength.Short).Show(); 
                return;
            }

            // A visible notice means a request was already sent from this screen.
            if (_sentText.Visibility == Android.Views.ViewStates.Visible)
                return;

            _sentText.Visibility = Android.Views.ViewStates.Visible;


            // The handler removes itself at the reply, so the caller is notified once per request.
            AppController.Instance.WebServiceController.OnPasswordRestoreReceived += OnPasswordRestoreReceived;

            AppController.Instance.WebServiceController.SendRestorePasswordRequest(_editLogin.Text);
        }

        /// <summary>
        /// The status is ignored, so success and failure both notify the caller.
        /// </summary>
        private void OnPasswordRestoreReceived(bool status)
        {
            AppController.Instance.WebServiceController.OnPasswordRestoreReceived -= OnPasswordRestoreReceived;
            OnSendPassClicked.SafeInvoke();
        }


        public override void ResetFragment()
        {
            // Before the first start the view has not been found yet, so there is nothing to hide.
            if (_sentText == null)
                return;
            _sentText.Visibility = Android.Views.ViewStates.Invisible;
        }
    }
}
