// Stand-in for the Umeng analytics plug-in (namespace Umeng), with only what src/ calls. Nothing
// is sent: each call writes one line to the console.
namespace Umeng {
	public class Analytics {
		public static void StartWithAppKeyAndChannelId (string appKey, string channelId) {
			System.Console.WriteLine("analytics: start "+appKey+" "+channelId);
		}
		public static void Event (string eventId) {
			System.Console.WriteLine("analytics: event "+eventId);
		}
	}
	public class GA : Analytics {
		public static void StartLevel (string level) {
			System.Console.WriteLine("analytics: level "+level);
		}
	}
}
