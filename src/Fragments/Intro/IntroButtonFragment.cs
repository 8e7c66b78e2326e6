/*
 * Intro page fragment that finds a button in its root view when started and raises OnButtonClicked
 * each time the button is tapped.
 */
using System;

using Android.Widget;

using LorraTec.Extensions;

namespace LorraTec.Fragments.Intro
{
    public class IntroButtonFragment : IntroFragmentBase
    {
        private Button _btn = null;
        public event Action OnButtonClicked;

        public IntroButtonFragment(int headerId, int textId, int drawableId)
            : base(headerId, textId, drawableId)
        {
        }

        public override void OnStart()
        {
            _btn = RootView.FindViewById<Button>(Resource.Id.btnFbConnect);
            _btn.Click += (e, i) =>
            {
                // The handler ignores the click's sender and arguments and notifies subscribers
                // through SafeInvoke.
                OnButtonClicked.SafeInvoke();
            };

            base.OnStart();
        }
    }
}
