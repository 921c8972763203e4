/*
 * Holds a shared common resource set plus a dictionary from theme type to resources, filled with
 * light and dark entries when constructed.
 */
using System.Collections.Generic;

namespace QuariNia.Wpf.Styles
{
    internal class AvailableThemeResources
    {
        #region properties
        public IThemeResources CommonResources { get; set; }        
        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = [];        
        #endregion
        #region constructor
        public AvailableThemeResources() 
        { 
            CommonResources = new CommonTheme();
            // Dictionary.Add throws on a duplicate key, so each theme type can be registered only
            // once.
            ThemesResources.Add(ThemeType.Light, new LightTheme());
            ThemesResources.Add(ThemeType.Dark, new DarkTheme());
        }
        #endregion
    }
}
