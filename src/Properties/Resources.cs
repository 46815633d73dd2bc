/*
 * Exposes a resource manager for the assembly's NormeRen.Properties.Resources resources, created
 * on first use, plus a culture value that callers can read and set.
 */
namespace NormeRen.Properties
{

	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Runtime.CompilerServices.CompilerGenerated()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	internal class Resources
	{
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		/// <summary>
		/// Stays null until assigned through Culture, and only the Culture getter reads it here.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		
		internal Resources()
		{
		}
		
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// The manager is built on the first read and kept in the static field, so later
				// reads return the same instance.
				if ((resourceMan == null))
				{
					resourceMan = new global::System.Resources.ResourceManager("NormeRen.Properties.Resources", typeof(Resources).Assembly);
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
	}
}
