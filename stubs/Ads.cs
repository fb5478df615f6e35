// Stand-in for Google Mobile Ads (Android.Gms.Ads), an ad service: it records what the app asks
// of it and fetches nothing.
using System.Collections.Generic;
using Android.Content;

namespace Android.Gms.Ads
{
	public static class MobileAds
	{
		public static void Initialize(Context context)
		{
		}
	}

	public record AdSize(int Width, int Height)
	{
		public static readonly AdSize LargeBanner = new AdSize(320, 100);
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdView : Views.View
	{
		public AdView(Context context)
			: base(context)
		{
		}

		public AdSize AdSize { get; set; }
		public string AdUnitId { get; set; }
		public List<AdRequest> Requests { get; } = new List<AdRequest>();

		public void LoadAd(AdRequest request) => Requests.Add(request);
	}
}
