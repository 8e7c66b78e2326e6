using System.Globalization;
using Android.Widget;

namespace LorraTec.Fragments.Bar
{
    /// <summary>
    /// Bar activity page showing the time until the next drink.
    /// </summary>
    public class BarWaitFragment : ExtendedViewPagerFragment
    {
        private TextView _timeText;
        private int _minutes;

        public override void PreCreateView()
        {
            _timeText = RootView.FindViewById<TextView>(Resource.Id.DataTimeToNewDrink);
            ShowMinutes();
        }

        /// <summary>
        /// Minutes until the next drink; kept until the page's view exists.
        /// </summary>
        public void SetMinutes(int minutes)
        {
            _minutes = minutes;
            ShowMinutes();
        }

        private void ShowMinutes()
        {
            if (_timeText == null)
            {
                return;
            }

            // 1439 minutes read as "23 ч 59 мин", 45 as "45 мин".
            var hours = _minutes / 60;
            var minutes = _minutes % 60;
            _timeText.Text = hours > 0
                ? hours.ToString(CultureInfo.InvariantCulture) + " ч " + minutes.ToString(CultureInfo.InvariantCulture) + " мин"
                : minutes.ToString(CultureInfo.InvariantCulture) + " мин";
        }
    }
}
