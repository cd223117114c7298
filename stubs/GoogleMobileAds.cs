// Stand-in for the Google Mobile Ads plug-in (namespace GoogleMobileAds.Api), with only what src/
// calls. No ad is served or shown: each call writes one line to the console saying what was asked.
namespace GoogleMobileAds.Api {
	public static class MobileAds {
		public static void Initialize (string appId) {
			System.Console.WriteLine("ad: initialize "+appId);
		}
	}
	public class AdSize {
		public static readonly AdSize Banner=new AdSize(320, 50);
		public int width, height;
		public AdSize (int width, int height) {
			this.width=width;
			this.height=height;
		}
	}
	public enum AdPosition {
		Top
	}
	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest();
			}
		}
	}
	public class BannerView {
		private string adUnitId;
		private AdSize adSize;
		private AdPosition position;
		public BannerView (string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId=adUnitId;
			this.adSize=adSize;
			this.position=position;
		}
		public void LoadAd (AdRequest request) {
			System.Console.WriteLine("ad: banner "+adUnitId+" "+adSize.width+"x"+adSize.height+" at "+position);
		}
	}
}
