/*
 * Login screen: the next button checks the two inputs and connectivity locally, then posts the
 * credentials as JSON through WebServiceManager and waits for the reply callback. The getpass text
 * serves both as the forgot-password link and as the status line for errors, and ResetFragment
 * puts back its default text, the default frames and its hidden state. On a reply with data and a
 * token, the e-mail, password and token go to OnLoginSuccessfull; otherwise both frames are marked
 * as errors.
 */
using System;
using Android.Widget;
using LorraTec.Extensions;
using LorraTec.Modules;
using LorraTec.Modules.WebService;
using LorraTec.Modules.WebService.PostObjects;
using LorraTec.Modules.WebService.ReceiveObjects;
using Newtonsoft.Json;
using LorraTec.Modules.WebService.Data;
using Connectivity.Plugin;

namespace LorraTec.Fragments.Intro
{
    public class LoginFragment : ExtendedFragment
    {
        private Button _loginBtn;
        private Button _eulaButton;
        private Button _registerButton;
        private EditText _pwdInput;
        private EditText _loginInput;
        private RelativeLayout _pwdInputBG;
        private RelativeLayout _loginInputBG;
        private TextView _getPassText;

        public event Action OnEulaRequest;
        public event Action OnGetPassClicked;
        public event Action OnRegisterButtonClicked;
        public event Action<string, string, string> OnLoginSuccessfull;

        public override void OnStart()
        {
            // The views are looked up and their handlers attached at the first start only, so one
            // tap acts once.
            if (_loginBtn == null)
            {
                _loginBtn = RootView.FindViewById<Button>(Resource.Id.login_next_button);
                _eulaButton = RootView.FindViewById<Button>(Resource.Id.eula_button);
                _pwdInput = RootView.FindViewById<EditText>(Resource.Id.login_password);
                _loginInput = RootView.FindViewById<EditText>(Resource.Id.login_email);
                _registerButton = RootView.FindViewById<Button>(Resource.Id.reg_button);
                _getPassText = RootView.FindViewById<TextView>(Resource.Id.getpass_text);
                _pwdInputBG = RootView.FindViewById<RelativeLayout>(Resource.Id.pwd_input_bg);
                _loginInputBG = RootView.FindViewById<RelativeLayout>(Resource.Id.login_input_bg);

                _loginBtn.Click += (o, e) =>
                {
                    // Clears the look of the previous attempt before this one is judged.
                    ResetFragment();
                    if (string.IsNullOrEmpty(_loginInput.Text) || string.IsNullOrEmpty(_pwdInput.Text))
                    {
                        SetError();
                        return;
                    }
                    if (!CrossConnectivity.Current.IsConnected)
                    {
                        // When offline, the status line shows the no-internet text in place of the
                        // link text.
                        _getPassText.Visibility = Android.Views.ViewStates.Visible;
                        _getPassText.Text = GetText(Resource.String.reg_no_internet);
                        return;
                    }

                    // The spinner stays on until the reply, and the failure path in
                    // OnLoginResponseReceived turns it off.
                    EnableSpinner();
                    Login();
                };

                _eulaButton.Click += (o, e) =>
                {
                    OnEulaRequest.SafeInvoke();
                };
                _getPassText.Click += (o, e) =>
                {
                    OnGetPassClicked.SafeInvoke();
                    // The reset runs after the event is raised, so the screen is back to its
                    // default when the user returns.
                    ResetFragment();
                };
                _registerButton.Click += (o, e) =>
                {
                    OnRegisterButtonClicked.SafeInvoke();
                };
            }

            // Runs on every start, after the first-start lookup above, because ResetFragment uses
            // those views.
            ResetFragment();

            // The inputs are emptied on each start, so typed credentials don't survive leaving the
            // screen.
            _loginInput.Text = "";
            _pwdInput.Text = "";


            base.OnStart();
        }

        public override void ResetFragment()
        {
            int bg = Resource.Drawable.input_default_frame;

            _pwdInputBG.SetBackgroundResource(bg);
            _loginInputBG.SetBackgroundResource(bg);

            _getPassText.Visibility = Android.Views.ViewStates.Invisible;
            _getPassText.Text = GetText(Resource.String.ButtonRememberPass);
        }

        private void Login()
        {
            // The reply arrives through OnLoginResponseReceived, and the body is a serialized
            // LoginPost of the current e-mail and password.
            WebServiceManager.Instance.GetServerResponse<ReceivedLogin>(WebServiceRequestType.Login, OnLoginResponseReceived,
                           JsonConvert.SerializeObject(new LoginPost(_loginInput.Text, _pwdInput.Text)));
        }

        private void SetError()
        {
            int bg = Resource.Drawable.input_error_frame;

            _pwdInputBG.SetBackgroundResource(bg);
            _loginInputBG.SetBackgroundResource(bg);
            // The status line is shown with whatever text it holds, which is the link text after a
            // reset.
            _getPassText.Visibility = Android.Views.ViewStates.Visible;
        }

        private void OnLoginResponseReceived(ReceivedLogin obj)
        {
            // A login counts only when both Data and Token are present.
            if ((obj.Data == null) || obj.Token == null)
            {
                SetError();
                DisableSpinner();
                return;
            }
            ResetFragment();
            // The input texts are read when the reply arrives, not when the request was sent.
            OnLoginSuccessfull.SafeInvoke(_loginInput.Text, _pwdInput.Text, obj.Token);
        }
    }
}
