/*
 * Application subclass whose constructor does no startup work at all.
 */
using Android.App;
using Android.Runtime;

namespace LorraTec
{
    public class AppMain : Application
	{
		public AppMain()
		{
            
		}
	}
}
