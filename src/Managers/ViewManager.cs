/*
 * Keeps a static registry of activities keyed by ActivityType and performs a blocking web request
 * whose result goes to a callback. GetResponse runs synchronously on the calling thread, and the
 * callback receives true only when the response body is longer than 10000 characters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Android.App;

namespace LorraTec.Managers
{
    public static class ViewManager
    {
        private static readonly Dictionary<ActivityType, Activity> _registredActivities = new Dictionary<ActivityType, Activity>();
        private static Action<bool> _callback;

        public static void RegisterActivity(ActivityType activityType, Activity activity)
        {
            // Dictionary.Add throws ArgumentException if the same ActivityType is registered
            // twice.
            _registredActivities.Add(activityType, activity);
        }

        public static void GetResponse(Action<bool> callback)
        {
            _callback = callback;
            var request = WebRequest.Create(new Uri("http://ya.ru"));
            // If the request fails, GetResponse throws and the callback is not invoked.
            using (var stream = request.GetResponse().GetResponseStream())
            {
                string responseFromServer = new StreamReader(stream).ReadToEnd();
                callback.Invoke(responseFromServer.Length > 10000);
            }
        }
    }

    public enum ActivityType
    {
        Debug,
        Login,
        Main,
        NoInternet,
        ScanLocation
    }
}
