/*
 * An empty Forms view carrying one integer number, which FitPage sets to 1.
 */
using Xamarin.Forms;

namespace fittolerance
{
	public class AdViewNo : View
	{
		public int iAdNo { get; set; }
	}
}
