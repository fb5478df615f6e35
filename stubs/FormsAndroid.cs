// Stand-in for the Android half of Xamarin.Forms (Xamarin.Forms.Platform.Android), which ships for
// MonoAndroid only. The real Xamarin.Forms core runs on it; with no native view tree, a renderer's
// View is its native control.
using System;
using System.Reflection;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using AView = Android.Views.View;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static void Init(Context activity, Bundle bundle)
		{
			Device.PlatformServices = DispatchProxy.Create<IPlatformServices, PlatformServices>();
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
			Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
		}

		// Of the platform's services, Forms calls only these here.
		public class PlatformServices : DispatchProxy
		{
			/// <summary>
			/// Any member not listed below throws NotSupportedException in this stub, whereas Forms
			/// on Android implements every platform service.
			/// </summary>
			protected override object Invoke(MethodInfo method, object[] args)
			{
				switch (method.Name)
				{
					case "get_RuntimePlatform":
						return Device.Android;
					case "get_RequestedTheme":
						return OSAppTheme.Unspecified;
					case "get_IsInvokeRequired":
						return false;
					case "GetAssemblies":
						return AppDomain.CurrentDomain.GetAssemblies();
					// The action runs at once on the calling thread here, whereas Forms on Android
					// posts it to the main thread to run later.
					case "BeginInvokeOnMainThread":
						((Action)args[0])();
						return null;
					default:
						throw new NotSupportedException(method.Name);
				}
			}
		}

		class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target)
			: base(handler, target)
		{
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : global::Android.App.Activity
	{
		public static int TabLayoutResource { get; set; }
		public static int ToolbarResource { get; set; }

		protected void LoadApplication(Application application)
		{
			foreach (var element in application.MainPage.Descendants())
			{
				var type = Registrar.Registered.GetHandlerTypeForObject(element);
				if (type != null)
				{
					var renderer = (IVisualElementRenderer)Activator.CreateInstance(type, this);
					renderer.SetElement((VisualElement)element);
					Platform.SetRenderer((VisualElement)element, renderer);
				}
			}
		}
	}

	public static class Platform
	{
		static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

		public static IVisualElementRenderer GetRenderer(VisualElement element) => (IVisualElementRenderer)element.GetValue(RendererProperty);

		public static void SetRenderer(VisualElement element, IVisualElementRenderer renderer) => element.SetValue(RendererProperty, renderer);
	}

	public interface IVisualElementRenderer
	{
		AView View { get; }
		void SetElement(VisualElement element);
	}

	public class ElementChangedEventArgs<TElement> : EventArgs
	{
		public ElementChangedEventArgs(TElement newElement)
		{
			NewElement = newElement;
		}

		public TElement NewElement { get; }
	}

	public class ViewRenderer<TView, TNativeView> : AView, IVisualElementRenderer where TView : View where TNativeView : AView
	{
		public ViewRenderer(Context context)
			: base(context)
		{
		}

		public TNativeView Control { get; private set; }
		AView IVisualElementRenderer.View => Control;

		public void SetElement(VisualElement element) => OnElementChanged(new ElementChangedEventArgs<TView>((TView)element));

		protected virtual TNativeView CreateNativeControl() => null;

		protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
		{
		}

		protected void SetNativeControl(TNativeView control) => Control = control;
	}

	public class EntryRenderer : ViewRenderer<Entry, global::Android.Widget.EditText>
	{
		public EntryRenderer(Context context)
			: base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
		{
			base.OnElementChanged(e);
			if (Control == null)
				SetNativeControl(new global::Android.Widget.EditText(Context) { InputType = global::Android.Text.InputTypes.ClassText });
		}
	}
}
