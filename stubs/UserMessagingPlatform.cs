// Stand-in for Google's User Messaging Platform (consent), named as MainActivity names it. One
// consent state for the app, as for a new user where consent is required; the form asks on the
// console, once a form. Only a test sets another state.
using System;
using Android.App;
using Android.Content;

namespace Xamarin.Google.UserMesssagingPlatform
{
	public class FormError
	{
	}

	public class ConsentRequestParameters
	{
		public class Builder
		{
			/// <summary>
			/// The flag is ignored here, whereas the real builder keeps it for the consent request.
			/// </summary>
			public Builder SetTagForUnderAgeOfConsent(bool underAgeOfConsent) => this;

			public ConsentRequestParameters Build() => new ConsentRequestParameters();
		}
	}

	public interface IConsentInformationOnConsentInfoUpdateSuccessListener
	{
		void OnConsentInfoUpdateSuccess();
	}

	public interface IConsentInformationOnConsentInfoUpdateFailureListener
	{
		void OnConsentInfoUpdateFailure(FormError error);
	}

	public interface IConsentFormOnConsentFormDismissedListener
	{
		void OnConsentFormDismissed(FormError error);
	}

	public interface IConsentInformation
	{
		int ConsentStatus { get; }
		bool IsConsentFormAvailable { get; }
		void RequestConsentInfoUpdate(Activity activity, ConsentRequestParameters parameters, IConsentInformationOnConsentInfoUpdateSuccessListener onSuccess, IConsentInformationOnConsentInfoUpdateFailureListener onFailure);
	}

	public interface IConsentForm
	{
		void Show(Activity activity, IConsentFormOnConsentFormDismissedListener onDismissed);
	}

	public class ConsentInformation : IConsentInformation
	{
		public static ConsentInformation Current { get; set; } = new ConsentInformation();

		public int ConsentStatus { get; set; } = 2;
		public bool IsConsentFormAvailable => true;
		public FormError UpdateFailure { get; set; }

		/// <summary>
		/// This answers at once on the caller's thread with no network request, whereas the real
		/// service calls back later.
		/// </summary>
		public void RequestConsentInfoUpdate(Activity activity, ConsentRequestParameters parameters, IConsentInformationOnConsentInfoUpdateSuccessListener onSuccess, IConsentInformationOnConsentInfoUpdateFailureListener onFailure)
		{
			if (UpdateFailure != null)
				onFailure.OnConsentInfoUpdateFailure(UpdateFailure);
			else
				onSuccess.OnConsentInfoUpdateSuccess();
		}
	}

	class ConsentForm : IConsentForm
	{
		bool shown;

		public void Show(Activity activity, IConsentFormOnConsentFormDismissedListener onDismissed)
		{
			if (shown)
			{
				onDismissed.OnConsentFormDismissed(new FormError());
				return;
			}
			shown = true;
			Console.WriteLine("Consent: may ads be personalised? y or n; an empty line closes the form");
			var answer = Console.ReadLine();
			if (answer == null)
				return;
			if (answer == "y" || answer == "n")
				ConsentInformation.Current.ConsentStatus = 3;
			onDismissed.OnConsentFormDismissed(null);
		}
	}

	public static class UserMessagingPlatform
	{
		public interface IOnConsentFormLoadSuccessListener
		{
			void OnConsentFormLoadSuccess(IConsentForm form);
		}

		public interface IOnConsentFormLoadFailureListener
		{
			void OnConsentFormLoadFailure(FormError error);
		}

		public static IConsentInformation GetConsentInformation(Context context) => ConsentInformation.Current;

		/// <summary>
		/// This always succeeds at once here, whereas the real call fetches the form and may report
		/// a load failure.
		/// </summary>
		public static void LoadConsentForm(Context context, IOnConsentFormLoadSuccessListener onSuccess, IOnConsentFormLoadFailureListener onFailure) => onSuccess.OnConsentFormLoadSuccess(new ConsentForm());
	}
}
