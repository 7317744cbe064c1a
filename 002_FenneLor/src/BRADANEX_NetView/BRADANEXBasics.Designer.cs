namespace BRADANEX_NetView 
{
	using System.Diagnostics;
	using System.Reflection;




	namespace Properties
	{
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		internal class Resources
		{
			
			private static global::System.Resources.ResourceManager resourceMan;
			
			private static global::System.Globalization.CultureInfo resourceCulture;

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
			internal Resources()
			{
			}

			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			internal static global::System.Resources.ResourceManager ResourceManager
			{
				get 
				{
					if (object.ReferenceEquals(resourceMan, null)) 
					{
						global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRADANEX_NetView.Properties.Resources", typeof(Resources).Assembly);
						resourceMan = temp;
					}
					return resourceMan;
				}
			}

			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
			internal static global::System.Globalization.CultureInfo Culture
			{
				get 
				{
					return resourceCulture;
				}
				set 
				{
					resourceCulture = value;
				}
			}

			internal static global::System.Drawing.Bitmap DataContainer_MoveNext
			{
				get 
				{
					object obj = ResourceManager.GetObject("DataContainer_MoveNext", resourceCulture);
					return ((global::System.Drawing.Bitmap)(obj));
				}
			}

			internal static global::System.Drawing.Bitmap start
			{
				get 
				{
					object obj = ResourceManager.GetObject("start", resourceCulture);
					return ((global::System.Drawing.Bitmap)(obj));
				}
			}
			
			internal static global::System.Drawing.Bitmap Stop
			{
				get 
				{
					object obj = ResourceManager.GetObject("Stop", resourceCulture);
					return ((global::System.Drawing.Bitmap)(obj));
				}
			}
		}
		}
		namespace Properties
		{
			
			
			[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
			[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
			internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase 
			{
				
				private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
				
				public static Settings Default 
				{
					get 
					{
						return defaultInstance;
					}
				}
			}
	}
}
