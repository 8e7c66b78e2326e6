using LorraTec.Extensions;

namespace LorraTec.Fragments.Intro
{
    public partial class IntroInfoViewPagerFragment
    {
        /// <summary>
        /// Fills the three intro pages; OnStart calls this on every start, so the pages are made
        /// only the first time. The last page's button raises OnFinish.
        /// </summary>
        protected override void BuildViewPagerContent()
        {
            if (ViewPagerFragments.Count > 0)
            {
                return;
            }

            ViewPagerFragments.Add(new IntroFragmentEmpty(Resource.String.intro0Header, Resource.String.intro0Text, Resource.Drawable.intro_img0));
            ViewPagerFragments.Add(new IntroFreeVersion(Resource.String.introFreeHeader, Resource.String.introFreeText, Resource.Drawable.intro_free));

            _introButtonFragment = new IntroButtonFragment(Resource.String.intro1Header, Resource.String.intro1Text, Resource.Drawable.intro_img1);
            _introButtonFragment.OnButtonClicked += () => OnFinish.SafeInvoke();
            ViewPagerFragments.Add(_introButtonFragment);
        }
    }
}
