/*
 * Registration screen: the register button checks the inputs locally in a fixed order and stops at
 * the first failure with a message on the status text. The order is matching passwords and no
 * empty field, then the e-mail pattern, then password length, then connectivity. Only after all of
 * these pass does it show the spinner and post a RegisterPost as JSON through WebServiceManager.
 * The reply turns the spinner off. A reply without data marks the fields named in its errors, and
 * one with data raises OnRegisterSuccessfull.
 */
using System;
using System.Text.RegularExpressions;
using Android.Widget;
using LorraTec.Extensions;
using LorraTec.Modules;
using LorraTec.Modules.WebService;
using Connectivity.Plugin;
using LorraTec.Modules.WebService.PostObjects;
using LorraTec.Modules.WebService.ReceiveObjects;
using Newtonsoft.Json;
using LorraTec.Modules.WebService.Data;

namespace LorraTec.Fragments.Intro
{
    public class RegisterFragment : ExtendedFragment
    {
        private EditText _pwdInput;
        private EditText _loginInput;
        private EditText _userNameInput;
        private EditText _pwdConfirmInput;

        private RelativeLayout _pwdInputBG;
        private RelativeLayout _loginInputBG;
        private RelativeLayout _pwdConfirmInputBG;

        private TextView _getPassText;

        private Button _eulaButton;
        private Button _registerBtn;
        public event Action OnEulaRequest;
        public event Action OnRegisterSuccessfull;

        public override void OnStart()
        {
            // Views are looked up and the four inputs emptied on every start.
            _eulaButton = RootView.FindViewById<Button>(Resource.Id.eula_button);
            _registerBtn = RootView.FindViewById<Button>(Resource.Id.reg_register_button);

            _pwdInput = RootView.FindViewById<EditText>(Resource.Id.reg_password_item);
            _loginInput = RootView.FindViewById<EditText>(Resource.Id.reg_email_item);
            _userNameInput = RootView.FindViewById<EditText>(Resource.Id.reg_name_item);
            _pwdConfirmInput = RootView.FindViewById<EditText>(Resource.Id.reg_password_confirm_item);

            _pwdInput.Text = "";
            _loginInput.Text = "";
            _userNameInput.Text = "";
            _pwdConfirmInput.Text = "";

            _loginInputBG = RootView.FindViewById<RelativeLayout>(Resource.Id.reg_email_input_bg);
            _pwdInputBG = RootView.FindViewById<RelativeLayout>(Resource.Id.reg_password_input_bg);
            _pwdConfirmInputBG = RootView.FindViewById<RelativeLayout>(Resource.Id.reg_password_confirm_input_bg);

            // The handlers are attached at the first start only, so one tap sends one request.
            if (_getPassText == null)
            {
                _eulaButton.Click += (o, e) =>
                {
                    OnEulaRequest.SafeInvoke();
                };
                // This lookup also marks the first start, since _getPassText stays null until
                // here.
                _getPassText = RootView.FindViewById<TextView>(Resource.Id.reg_getpass_text);

                _registerBtn.Click += (o, e) =>
                {
                    Register();
                };
            }
            // ResetFragment needs the frames and the status text found above, so it must follow
            // them.
            ResetFragment();
            base.OnStart();
        }

        public override void ResetFragment()
        {
            // Only three frames exist, so the user-name field has none to reset or mark.
            _loginInputBG.SetBackgroundResource(Resource.Drawable.input_default_frame);
            _pwdInputBG.SetBackgroundResource(Resource.Drawable.input_default_frame);
            _pwdConfirmInputBG.SetBackgroundResource(Resource.Drawable.input_default_frame);
            _getPassText.Visibility = Android.Views.ViewStates.Invisible;
        }

        private void Register()
        {
            // Errors from an earlier attempt are cleared before the checks.
            ResetFragment();

            // A password that differs from its confirmation, or any empty e-mail, password or
            // name, fails here first.
            if (_pwdInput.Text != _pwdConfirmInput.Text || string.IsNullOrEmpty(_loginInput.Text) ||
                string.IsNullOrEmpty(_pwdInput.Text) || string.IsNullOrEmpty(_userNameInput.Text)
                )
            {
                _getPassText.Visibility = Android.Views.ViewStates.Visible;
                _getPassText.Text = GetText(Resource.String.reg_input_error);
                return;
            }

            var result = Regex.Match(_loginInput.Text,
                           @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
            if (!result.Success)
            {
                _getPassText.Visibility = Android.Views.ViewStates.Visible;
                _getPassText.Text = GetText(Resource.String.reg_wrong_email);
                return;
            }
            // For example, a five-character password stops here, while six characters pass.
            if (_pwdInput.Text.Length<6)
            {
                _getPassText.Visibility = Android.Views.ViewStates.Visible;
                _getPassText.Text = GetText(Resource.String.reg_small_pass);
                return;
            }
            if (!CrossConnectivity.Current.IsConnected)
            {
                _getPassText.Visibility = Android.Views.ViewStates.Visible;
                _getPassText.Text = GetText(Resource.String.reg_no_internet);
                return;
            }

            EnableSpinner();

            WebServiceManager.Instance.GetServerResponse<ReceivedRegister>(WebServiceRequestType.Register, OnRegisterResponseReceived,
                           JsonConvert.SerializeObject(new RegisterPost(_loginInput.Text, _pwdInput.Text, _userNameInput.Text, "LorraTec", 20)));
        }

        private void OnRegisterResponseReceived(ReceivedRegister obj)
        {
            // The spinner is turned off before the data check, so it ends on both success and
            // failure.
            DisableSpinner();
            // A reply without data is treated as a rejection carrying error details.
            if (obj.Data == null)
            {
                SetError(obj);
                return;
            }
            ResetFragment();
            OnRegisterSuccessfull.SafeInvoke();
        }

        private void SetError(ReceivedRegister msg)
        {
            int bg = Resource.Drawable.input_error_frame;

            // A reply that never came has no Error, and marks nothing.
            if (msg.Error?.Errors.Email.Count > 0)
            {
                _loginInputBG.SetBackgroundResource(bg);
                _getPassText.Visibility = Android.Views.ViewStates.Visible;
                _getPassText.Text = GetText(Resource.String.reg_user_exists);
            }

            // This check comes after the e-mail case. When both lists have entries, all three
            // frames are marked but the text ends as the password message.
            if (msg.Error?.Errors.Password.Count > 0)
            {
                _pwdInputBG.SetBackgroundResource(bg);
                _pwdConfirmInputBG.SetBackgroundResource(bg);
                _getPassText.Visibility = Android.Views.ViewStates.Visible;
                _getPassText.Text = GetText(Resource.String.reg_too_small_pass);
            }
        }
    }
}
