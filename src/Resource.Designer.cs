#pragma warning disable 1591

namespace fittolerance.Droid
{
	/// <summary>
	///  Máy khởi tạo tài nguyên
	///  'Tài nguyên AaptResourceBuilder'
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.1.111")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public partial class Attribute
		{
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Boolean
		{
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_embed_tabs = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_config_actionMenuItemAllCaps = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int config_materialPreferenceIconSpaceReserved = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int enable_system_alarm_service_default = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int enable_system_foreground_service_default = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int enable_system_job_service_default = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int is_tablet = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int mtrl_btn_textappearance_all_caps = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int workmanager_test_configuration = 2130968584;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean()
			{
			}
		}
		
		public partial class Color {
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f0c0000
			public const int Tabbar = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int Toolbar = 2131492865;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f100000
			public const int MainTheme = 2131755008;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		/// <summary>
		///  Tài nguyên 'kiểu'.
		/// </summary>
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		/// <summary>
		///  Tài nguyên 'xml'
		/// </summary>
		public partial class Xml {
			
			/// <summary>
			///  <c> @xml/image_share_filepaths </c>
			/// </summary>
			public const int image_share_filepaths = 2131820544;
			
			/// <summary>
			///  <c> @xml/xamarin_essentials_fileprovider_file_paths </c>
			/// </summary>
			public const int xamarin_essentials_fileprovider_file_paths = 2131820545;
			
			static Xml() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}

#pragma warning restore 1591
