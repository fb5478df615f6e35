/*
 * Replaces the renderer for every Xamarin.Forms Entry on Android, so all text entries show a
 * numeric keyboard.
 */
using Android.Content;
using Android.Text;
using Android.Text.Method;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Widget;

[assembly: ExportRenderer(typeof(Entry), typeof(fittolerance.Droid.NumEntryRenderer))]

namespace fittolerance.Droid
{
    public class NumEntryRenderer : EntryRenderer
    {
        public NumEntryRenderer(Context context)
            : base(context)
        {

        }
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (this.Control != null)
            {
                // Combining the flags lets users type a leading minus sign and a decimal point,
                // such as -0.025.
                this.Control.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagSigned | InputTypes.NumberFlagDecimal;
            }
        }
    }
}
