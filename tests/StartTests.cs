/*
 * Starts MainActivity with a fresh consent state, given console input and captured console output.
 * It checks that the consent form repeats until a choice is made, the banner's ad setup and the
 * size entry's keyboard.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Gms.Ads;
using Android.Text;
using Android.Widget;
using fittolerance;
using fittolerance.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Google.UserMesssagingPlatform;
using Xunit;

// Forms, the consent state and the console are one per process, as on a phone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	/// <summary>
	/// Returns everything written to the console during start-up. A null consent gives a new
	/// default state.
	/// </summary>
	internal static string Start(string input, ConsentInformation consent = null)
	{
		ConsentInformation.Current = consent ?? new ConsentInformation();
		var output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Activity.Start(typeof(MainActivity));
		return output.ToString();
	}

	[Fact]
	public void ConsentFormShowsAgainAfterACloseUntilAChoice()
	{
		// Two "Consent:" prompts split the output into three pieces: the empty line closes the
		// first form without a choice, and "y" at the second sets status 3.
		Assert.Equal(3, Start("\ny\n").Split("Consent:").Length);
		Assert.Equal(3, ConsentInformation.Current.ConsentStatus);
	}

	[Fact]
	public void ConsentFormIsNotShownWhenNotRequiredOrWhenTheUpdateFails()
	{
		Assert.DoesNotContain("Consent:", Start("y\n", new ConsentInformation { ConsentStatus = 1 }));
		Assert.DoesNotContain("Consent:", Start("y\n", new ConsentInformation { UpdateFailure = new FormError() }));
	}

	[Fact]
	public void BannerShowsSlotOneInALargeBannerAndRequestsOneAd()
	{
		Start("");
		var renderer = Platform.GetRenderer(Application.Current.MainPage.Descendants().OfType<AdViewNo>().Single());
		var adView = (AdView)renderer.View;
		Assert.Equal(("YOUR_AD_UNIT_ID_1", AdSize.LargeBanner, 1), (adView.AdUnitId, adView.AdSize, adView.Requests.Count));
		renderer.SetElement(null);
	}

	[Fact]
	public void SizeEntryHasASignedDecimalNumberKeyboard()
	{
		Start("");
		var editText = (EditText)Platform.GetRenderer(Application.Current.MainPage.Descendants().OfType<Entry>().Single()).View;
		Assert.Equal(InputTypes.ClassNumber | InputTypes.NumberFlagSigned | InputTypes.NumberFlagDecimal, editText.InputType);
	}
}
