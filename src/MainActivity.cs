/*
 * Starts the Xamarin.Forms app on Android, initializes Google Mobile Ads and then runs the User
 * Messaging Platform consent flow. HandleGDPR requests fresh consent information. If that succeeds
 * and a form is available, it loads the form, stores it with the consent information in two fields
 * and asks DisplayAdvertisingConsentFormIfNecessary to show it when consent is required. When the
 * shown form is dismissed while consent is still required, HandleGDPR starts the whole cycle
 * again. The nested listener classes wrap C# delegates so the Java callbacks can reach these
 * lambdas.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Xamarin.Google.UserMesssagingPlatform;
using Android.Gms.Ads;

namespace fittolerance.Droid
{
    /// <summary>
    /// Handling screen size and orientation changes itself keeps the activity from being recreated
    /// on rotation, so OnCreate and the consent flow do not run again.
    /// </summary>
    [Activity(Label = "Fit Tolerance ISO", Icon = "@drawable/icon", Theme = "@style/SplashTheme", MainLauncher = true, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        IConsentForm googleUMPConsentForm = null;
        IConsentInformation googleUMPConsentInformation = null;
        protected override void OnCreate(Bundle bundle)
        {
            // Switches from the splash theme named in the attribute to the main theme before
            // base.OnCreate inflates any layout.
            SetTheme(Resource.Style.MainTheme);

            // Both layout resources are set before base.OnCreate so the Forms activity has them
            // when it builds its tab bar and toolbar.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);

            global::Xamarin.Forms.Forms.Init(this, bundle);
            LoadApplication(new App());
            // Consent is requested only after ads initialization has been started, not before it.
            MobileAds.Initialize(ApplicationContext);
            HandleGDPR();
        }

        private void HandleGDPR()
        {
            try
            {
                var consentRequestParameters = new ConsentRequestParameters.Builder()
                .SetTagForUnderAgeOfConsent(false)
                .Build();

                // The update call returns at once; the success and failure listeners run later,
                // when the request finishes.
                var consentInformation = UserMessagingPlatform.GetConsentInformation(this);
                consentInformation.RequestConsentInfoUpdate(this, consentRequestParameters,
                    new GoogleUMPConsentUpdateSuccessListener(() =>
                    {
                        // When no form is available nothing more happens, and the two fields keep
                        // any earlier values.
                        if (consentInformation.IsConsentFormAvailable)
                        {
                            UserMessagingPlatform.LoadConsentForm(this, new GoogleUMPFormLoadSuccessListener(f =>
                            {
                                // Both fields are set together, and the display methods do nothing
                                // while either one is still null.
                                this.googleUMPConsentForm = f;
                                this.googleUMPConsentInformation = consentInformation;
                                DisplayAdvertisingConsentFormIfNecessary();
                            }),
                            new GoogleUMPFormLoadFailureListener(e =>
                            {
                            }));
                        }
                    }),
                    new GoogleUMPConsentUpdateFailureListener(e =>
                    {
                    }));
            }
            catch (Exception)
            {
            }
        }

        public void DisplayAdvertisingConsentFormIfNecessary()
        {
            try
            {
                // Before a form has loaded both fields are null, so an early call does nothing.
                if (googleUMPConsentForm != null && googleUMPConsentInformation != null)
                {
                    if (googleUMPConsentInformation.ConsentStatus == 2 /* ConsentStatus.Required */)
                    {
                        DisplayAdvertisingConsentForm();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void DisplayAdvertisingConsentForm()
        {
            try
            {
                if (googleUMPConsentForm != null && googleUMPConsentInformation != null)
                {
                    // A form shows only once, so when it is dismissed and consent is still required,
                    // a new one is loaded and shown. The user can only leave it by making a choice.
                    googleUMPConsentForm.Show(this, new GoogleUMPConsentFormDismissedListener(f =>
                    {
                        if (googleUMPConsentInformation.ConsentStatus == 2 /* ConsentStatus.Required */)
                        {
                            HandleGDPR();
                        }
                    }));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each listener class below keeps the delegate it was given and calls it with the
        /// callback's argument. Deriving from Java.Lang.Object lets the Java side hold and call it.
        /// </summary>
        public class GoogleUMPConsentFormDismissedListener : Java.Lang.Object, IConsentFormOnConsentFormDismissedListener
        {
            Action<FormError> action;
            public GoogleUMPConsentFormDismissedListener(Action<FormError> dismissedAction)
            {
                this.action = dismissedAction;
            }
            public void OnConsentFormDismissed(FormError f)
            {
                this.action(f);
            }
        }
        /// <summary>
        /// Called when RequestConsentInfoUpdate fails; HandleGDPR passes an empty action, so the
        /// flow just stops.
        /// </summary>
        public class GoogleUMPConsentUpdateFailureListener : Java.Lang.Object, IConsentInformationOnConsentInfoUpdateFailureListener
        {
            Action<FormError> action;
            public GoogleUMPConsentUpdateFailureListener(Action<FormError> failureAction)
            {
                this.action = failureAction;
            }
            public void OnConsentInfoUpdateFailure(FormError f)
            {
                this.action(f);
            }
        }
        public class GoogleUMPConsentUpdateSuccessListener : Java.Lang.Object, IConsentInformationOnConsentInfoUpdateSuccessListener
        {
            Action action;
            public GoogleUMPConsentUpdateSuccessListener(Action successAction)
            {
                this.action = successAction;
            }
            public void OnConsentInfoUpdateSuccess()
            {
                this.action();
            }
        }
        public class GoogleUMPFormLoadFailureListener : Java.Lang.Object, UserMessagingPlatform.IOnConsentFormLoadFailureListener
        {
            Action<FormError> action;
            public GoogleUMPFormLoadFailureListener(Action<FormError> failureAction)
            {
                this.action = failureAction;
            }
            public void OnConsentFormLoadFailure(FormError e)
            {
                this.action(e);
            }
        }
        /// <summary>
        /// Hands the loaded form to HandleGDPR's lambda, which stores it and tries to display it.
        /// </summary>
        public class GoogleUMPFormLoadSuccessListener : Java.Lang.Object, UserMessagingPlatform.IOnConsentFormLoadSuccessListener
        {
            Action<IConsentForm> action;
            public GoogleUMPFormLoadSuccessListener(Action<IConsentForm> successAction)
            {
                this.action = successAction;
            }
            public void OnConsentFormLoadSuccess(IConsentForm f)
            {
                this.action(f);
            }
        }
    }
}
