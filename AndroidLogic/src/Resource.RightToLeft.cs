#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("AndroidLogic.Resource", IsApplication = true)]

namespace AndroidLogic
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues()
		{
		}
		
		public class Attribute
		{
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int Icon = 2130837504;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			
			// aapt resource value: 0x7f05000a
			public const int btnAbout = 2131034122;
			
			// aapt resource value: 0x7f050002
			public const int btnAnd = 2131034114;
			
			// aapt resource value: 0x7f050006
			public const int btnBut = 2131034118;
			
			// aapt resource value: 0x7f050009
			public const int btnCalculate = 2131034121;
			
			// aapt resource value: 0x7f050008
			public const int btnEquals = 2131034120;
			
			// aapt resource value: 0x7f050004
			public const int btnNot = 2131034116;
			
			// aapt resource value: 0x7f050003
			public const int btnOr = 2131034115;
			
			// aapt resource value: 0x7f050005
			public const int btnThen = 2131034117;
			
			// aapt resource value: 0x7f050007
			public const int btnTotology = 2131034119;
			
			// aapt resource value: 0x7f050001
			public const int linearLayout1 = 2131034113;
			
			// aapt resource value: 0x7f050000
			public const int txtInput = 2131034112;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int Main = 2130903040;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f040001
			public const int ApplicationName = 2130968577;
			
			// aapt resource value: 0x7f040000
			public const int Hello = 2130968576;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
