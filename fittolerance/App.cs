/*
 * Makes FitPage the main page when the Forms application is constructed.
 */
using Xamarin.Forms;

namespace fittolerance
{
	public class App : Application
	{
		public App()
		{
			MainPage = new FitPage();
		}
	}
}
