// Stand-in for Android itself (Mono.Android), which this machine can't have: only the members that
// the app's code calls. Activity.Start does Android's part of a fresh start.
using System;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label, Icon, Theme;
		public bool MainLauncher;
		public Content.PM.ConfigChanges ConfigurationChanges;
	}

	public class Activity : Content.Context
	{
		static readonly Content.Context application = new Content.Context();

		public Content.Context ApplicationContext => application;

		/// <summary>
		/// The theme id is ignored here, whereas Android's Activity.SetTheme applies that theme to
		/// the activity.
		/// </summary>
		public void SetTheme(int resid)
		{
		}

		protected virtual void OnCreate(OS.Bundle savedInstanceState)
		{
		}

		public static Activity Start(Type activityType)
		{
			var activity = (Activity)Activator.CreateInstance(activityType);
			activity.OnCreate(null);
			return activity;
		}
	}
}

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges
	{
		Orientation = 0x80,
		ScreenSize = 0x400,
	}
}

namespace Android.OS
{
	public class Bundle
	{
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		// The app's own ids are final here: there are no library resources to renumber.
		public static void UpdateIdValues()
		{
		}
	}
}

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public View(Content.Context context)
		{
			Context = context;
		}

		public Content.Context Context { get; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
	}

	public abstract class ViewGroup
	{
		public class LayoutParams
		{
			public const int WrapContent = -2;

			/// <summary>
			/// Width and height are dropped here, whereas Android's LayoutParams stores them in its
			/// Width and Height fields.
			/// </summary>
			public LayoutParams(int width, int height)
			{
			}
		}
	}
}

namespace Android.Widget
{
	public class EditText : Views.View
	{
		public EditText(Content.Context context)
			: base(context)
		{
		}

		public Text.InputTypes InputType { get; set; }
	}

	public class LinearLayout
	{
		public class LayoutParams : Views.ViewGroup.LayoutParams
		{
			public LayoutParams(int width, int height)
				: base(width, height)
			{
			}
		}
	}
}

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		ClassText = 0x1,
		ClassNumber = 0x2,
		NumberFlagSigned = 0x1000,
		NumberFlagDecimal = 0x2000,
	}
}

namespace Android.Text.Method
{
}

namespace Java.Lang
{
	public class Object
	{
	}
}
