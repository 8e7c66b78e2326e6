/*
 * Shows the update layout, whose close button finishes the activity.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using LorraTec.Data.Components;

namespace LorraTec.Activities
{
	[Activity(Label = "UpdateActivity", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation)]
	public class UpdateActivity : ExtendedActivity
	{
		CustomButton _closeButton;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.update_view);

			// The id must exist in update_view; otherwise this returns null and the Click line
			// below fails.
			_closeButton = FindViewById<CustomButton>(Resource.Id.update_button_close);

			_closeButton.Click += (o, e) =>
			{
				Finish();
			};
		}
	}
}
