/*
 * Renders the shared AdViewNo element on Android as a Google Mobile Ads banner, choosing one of
 * five ad unit IDs by the element's iAdNo. OnElementChanged copies that number, then builds and
 * attaches the native view once; the banner size and ad request are fixed.
 */
using Android.Content;
using Android.Gms.Ads;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using fittolerance;

[assembly: ExportRenderer(typeof(AdViewNo), typeof(fittolerance.Droid.AdViewRenderer))]

namespace fittolerance.Droid
{
    public class AdViewRenderer : ViewRenderer<AdViewNo, AdView>
    {
        private global::Android.Gms.Ads.AdView adView;
        /// <summary>
        /// One-based ad number, valid from 1 to 5; it stays 1 until an element supplies its own.
        /// </summary>
        private int iAdNo;
        private string[] sAdUnitIDs = new string[5];
        public AdViewRenderer(Context context)
            : base(context)
        {
            iAdNo = 1;
            sAdUnitIDs[0] = "YOUR_AD_UNIT_ID_1";
            sAdUnitIDs[1] = "YOUR_AD_UNIT_ID_2";
            sAdUnitIDs[2] = "YOUR_AD_UNIT_ID_3";
            sAdUnitIDs[3] = "YOUR_AD_UNIT_ID_4";
            sAdUnitIDs[4] = "YOUR_AD_UNIT_ID_5";
        }
        protected override AdView CreateNativeControl()
        {
            if (adView != null)
                return adView;

            adView = new AdView(this.Context);
            adView.AdSize = AdSize.LargeBanner;
            // iAdNo is one-based, so iAdNo 3 picks sAdUnitIDs[2].
            adView.AdUnitId = sAdUnitIDs[iAdNo - 1];
            adView.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            adView.LoadAd(new AdRequest.Builder().Build());
            return adView;
        }
        protected override void OnElementChanged(ElementChangedEventArgs<AdViewNo> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null)
                return;
            // This must run before CreateNativeControl, which reads iAdNo only when it first
            // builds the banner.
            iAdNo = e.NewElement.iAdNo;
            
            if (Control == null)
            {
                // Create native AdView
                CreateNativeControl();
                SetNativeControl(adView);
            }
        }
    }
}
