/*
 * Shows the user's invite code and lets the user copy or share it. Each start clears the field and
 * asks the web service for the code, or shows a connection dialog when offline; the reply fills
 * the field. Copy puts the field text on the clipboard, shows a toast and logs to both analytics
 * services, at most once every two seconds. Share opens the system share chooser with the code in
 * a text message and logs the same way.
 */
using System;
using Android.Content;
using Android.Widget;
using Flurry.Analytics;
using LorraTec.Data.Components;
using LorraTec.Fragments.Dialog;
using LorraTec.Modules;
using YandexMetricaPCL;

namespace LorraTec.Fragments.Menu.UserMenu
{
    public class InviteFriendFragment : TouchProofFragment<CustomRelativeLayout>
    {
        private CustomButton _inviteCodeButton;
        private CustomButton _copyButton;
        private CustomButton _shareCode;

        /// <summary>
        /// Seconds that must pass between two accepted copies.
        /// </summary>
        private const int COPY_LIMIT_TIME = 2;
        /// <summary>
        /// Ticks of the last accepted copy; OnStart resets it to the start time.
        /// </summary>
        private long _lastCopyTime;

      
        public override void OnStart()
        {
            // The buttons are looked up and their handlers attached at the first start only.
            if (_copyButton == null)
            {
                _shareCode = RootView.FindViewById<CustomButton>(Resource.Id.shareButton);
                _copyButton = RootView.FindViewById<CustomButton>(Resource.Id.copyButton);
                _inviteCodeButton = RootView.FindViewById<CustomButton>(Resource.Id.inviteCodeButton);
                _copyButton.Click += (o, e) => CopyCode();
                _shareCode.Click += (o, e) => ShareCode();
            }
            // Starting the window here means a copy in the first two seconds after a start is
            // ignored.
            _lastCopyTime = DateTime.Now.Ticks;
            Setup();
            base.OnStart();
        }

        /// <summary>
        /// The code field is cleared before the request. The receive handler removes itself at the
        /// reply, so the controller keeps no handler of this page.
        /// </summary>
        private void Setup()
        {
            if (!Connectivity.Plugin.CrossConnectivity.Current.IsConnected)
            {
                CheckConnection();
                return;
            }
            // Emptied so that an older code is not shown while the new one is on its way.
            _inviteCodeButton.Text = "";
            AppController.Instance.WebServiceController.SendInviteCodeRequest();
            AppController.Instance.WebServiceController.OnInviteCodeReceived += OnInviteCodeReceived;
        }

        private void OnInviteCodeReceived(string code)
        {
            AppController.Instance.WebServiceController.OnInviteCodeReceived -= OnInviteCodeReceived;
            _inviteCodeButton.Text = code;
        }

        private void Retry(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The old dialog under the same tag is removed in the same transaction, so repeated
        /// offline starts do not pile up dialogs.
        /// </summary>
        private void CheckConnection()
        {
            var trans = FragmentManager.BeginTransaction();
            var old = FragmentManager.FindFragmentByTag("dialogConnectInvite");
            if (old != null)
            {
                trans.Remove(old);
            }
            trans.AddToBackStack(null);
            DialogConnectFragment dialog = DialogConnectFragment.NewInstance(null);
            dialog.DialogClosed += Retry;
            dialog.Show(trans, "dialogConnectInvite");
        }

        private void CopyCode()
        {
            var now = DateTime.Now.Ticks;
            // Example: a copy 1.5 s after the last one gives TotalSeconds 1.5, which is under 2,
            // so it returns; at 2.0 s or later it goes through.
            if (TimeSpan.FromTicks(now - _lastCopyTime).TotalSeconds < COPY_LIMIT_TIME)
            {
                return;
            }

            _lastCopyTime = now;
            var clipMg = (ClipboardManager) Activity.GetSystemService(Context.ClipboardService);
            // Copies whatever the field shows, which is empty until the reply arrives.
            clipMg.PrimaryClip = ClipData.NewPlainText("invite", _inviteCodeButton.Text);                                     
            Toast.MakeText(Activity, "Код " + _inviteCodeButton.Text + " скопирован в буфер.", ToastLength.Short).Show();

            var param = new System.Collections.Generic.Dictionary<string, string>
            {
                {"Copy", _inviteCodeButton.Text}
            };
            YandexMetrica.Implementation.ReportEvent("InviteEvent", param);
            FlurryAgent.LogEvent("Invite", param);
        }

        private void ShareCode()
        {
            Intent sendIntent = new Intent();
            sendIntent.SetAction(Intent.ActionSend);
            // The shared text carries the code in the field at the time of the tap.
            sendIntent.PutExtra(Intent.ExtraText, "Получи месяц бесплатно в приложении Lorratec (https://app.example/invite) с этим кодом: " + _inviteCodeButton.Text);
            sendIntent.SetType("text/plain");
            StartActivity(Intent.CreateChooser(sendIntent, "Поделись кодом с друзьями." ));
            var param = new System.Collections.Generic.Dictionary<string, string>
            {
                {"Share", _inviteCodeButton.Text}
            };
            YandexMetrica.Implementation.ReportEvent("InviteEvent", param);
            FlurryAgent.LogEvent("Invite", param);
        }
    }
}
