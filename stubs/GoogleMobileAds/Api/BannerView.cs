// Stand-in for the Google Mobile Ads banner, an ad service this machine lacks. It builds into the
// game's assembly and keeps what the game asks for; it shows nothing and contacts no server.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public readonly int width, height;

		public AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView : IGoogleMobileAdsBannerClient
	{
		/// <summary>The banner that last loaded an ad, for the host to see.</summary>
		public static BannerView lastLoaded;
		public string adUnitId;
		public AdSize adSize;
		public AdPosition position;
		public AdRequest request;
		public bool visible;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			CreateBannerView(adUnitId, adSize, position);
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
		}

		/// <summary>A loaded banner shows at once, as the real one does.</summary>
		public void LoadAd(AdRequest request)
		{
			this.request = request;
			lastLoaded = this;
			ShowBannerView();
		}

		public void ShowBannerView()
		{
			visible = true;
		}

		public void HideBannerView()
		{
			visible = false;
		}

		public void DestroyBannerView()
		{
			visible = false;
			request = null;
		}
	}
}
