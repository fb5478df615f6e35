// Stand-in for Android's part of starting the app: it starts the launcher activity, then is the
// screen, a round of the loaded page's views at a time until standard input ends.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Gms.Ads;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

static class Launcher
{
	static void Main()
	{
		var type = typeof(Launcher).Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
		Activity.Start(type);
		Console.WriteLine(type.GetCustomAttribute<ActivityAttribute>().Label);
		string line = "";
		while (true)
		{
			foreach (var element in Application.Current.MainPage.Descendants())
			{
				var native = element is VisualElement visual ? Platform.GetRenderer(visual)?.View : null;
				switch (element)
				{
					case Label label:
						Console.WriteLine(label.Text);
						break;
					case Entry entry:
						Console.WriteLine($"{entry.Placeholder} (keyboard: {((EditText)native).InputType})");
						entry.Text = line = Console.ReadLine();
						break;
					case Picker picker:
						Console.WriteLine($"{picker.Title} ({string.Join(" ", picker.Items)}):");
						int index = picker.Items.IndexOf(line = Console.ReadLine());
						if (index >= 0)
							picker.SelectedIndex = index;
						break;
				}
				if (line == null)
					return;
				if (native is AdView ad)
					Console.WriteLine($"Ad banner: unit {ad.AdUnitId}, {ad.AdSize}, ad requested: {ad.Requests.Count > 0}");
			}
		}
	}
}
