/*
 * Routes localized string lookups through Ac.Mui.Localization keyed to this assembly, and passes
 * container controls on for text localization.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace QuariNia.SmartBrowser.Mui
{
	public static class SmartBrowserMui
	{
		/// <summary>
		/// Blocking inlining keeps GetExecutingAssembly returning this assembly rather than a
		/// calling assembly.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static string GetString( string mlCode, string defaultValue = "" )
		{
			return Ac.Mui.Localization.GetString( Assembly.GetExecutingAssembly(), mlCode, defaultValue );
		}
		public static void SetControlsText( Control container )
		{
			Ac.Mui.Localization.SetControlsText( container );
		}
	}
	public class SmartBrowserMuiHack
	{
		public SmartBrowserMuiHack()
		{
		}
	}
}
