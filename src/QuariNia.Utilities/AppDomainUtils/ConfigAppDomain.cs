/*
 * Stores and reads string settings as named data slots on the current AppDomain, so code in the
 * same domain sees values set by any other caller. SetValue and GetValue wrap AppDomain.SetData
 * and GetData and swallow every exception; GetValue returns the given default when a slot is empty
 * or the read fails. InitAppDomain fills the language, help link, product and sub-product slots,
 * and the last two are what ApplicationData reads to build folder paths. The Is… checks compare
 * sub-product slots with fixed strings.
 */
using QuariNia.ProgressBar;
using Autodesk.Revit.DB;
using System;


namespace QuariNia.Utilities.AppDomainUtils;

public class ConfigAppDomain
{
    /// <summary>
    /// These slot names are mutable public statics, read at call time, so reassigning one redirects
    /// both its setter and its getter.
    /// </summary>
    public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

    public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";

    public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";
    public ConfigAppDomain()
    {

    }

    /// <summary>
    /// Reads the LibraryPathFull slot, which is different from the LibraryPath slot that
    /// SetComponentLibaryPath writes; an unset slot gives an empty string.
    /// </summary>
    public static string GetComponentLibaryPathToMetricOrImperial()
    {
        return GetValue("PelreLiaRevitBidExtentionsG81.LibraryPathFull", "");
    }
    public static void SetComponentLibaryPath(string path)
    {
        try
        {
            SetValue("PelreLiaRevitBidExtentionsG81.LibraryPath", path);
        }
        catch
        {

        }
    }
    public static string GetComponentLibaryPath()
    {
        return GetValue("PelreLiaRevitBidExtentionsG81.LibraryPath", "");
    }
    public static void SetComponentLibaryPathDomain(string path)
    {
        try
        {
            SetValue("QuariNia.Domain.LibraryPath", path);
        }
        catch
        {

        }
    }
    public static string GetComponentLibaryPathDomain()
    {

        try
        {
            return GetValue("QuariNia.Domain.LibraryPath", "");

        }
        catch
        {

        }
        return "";
    }

    public static string GetComponentDataFolderPathDomain()
    {
        try
        {
            return GetValue("Ac.Domain.DataFolderPath", "");
        }
        catch
        {

        }
        return "";
    }

    /// <summary>
    /// A failed store is swallowed and only becomes visible as GetValue returning its default.
    /// </summary>
    public static void SetValue(string code, string value)
    {
        try
        {
            AppDomain.CurrentDomain.SetData(code, value);
        }
        catch
        {

        }
    }
    /// <summary>
    /// Any non-null stored object is returned through ToString, so an explicitly stored empty
    /// string comes back empty rather than as the default. Null data or an exception yields
    /// defaulValue.
    /// </summary>
    public static string GetValue(string code, string defaulValue)
    {
        try
        {
            object value = AppDomain.CurrentDomain.GetData(code);
            if (value != null)
            {
                return value.ToString();
            }
            else
            {
                return defaulValue;
            }
        }
        catch
        {

        }
        return defaulValue;
    }
    /// <summary>
    /// True when either the sub-product slot or the ApplicationData_SubProductG81CLT slot holds
    /// exactly DOCUMENTATION. The comparison is case-sensitive, and an unset slot reads as empty.
    /// </summary>
    public static bool IsSmartDocumentation()
    {
        if (ConfigAppDomain.GetValue("ApplicationData_SubProductG81", "") == "DOCUMENTATION")
        {
            return true;
        }
        else if (ConfigAppDomain.GetValue("ApplicationData_SubProductG81CLT", "") == "DOCUMENTATION")
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Only an exact, case-sensitive CLT or OAK in the sub-product slot matches.
    /// </summary>
    public static bool IsWoodFramingClt()
    {
        if (ConfigAppDomain.GetValue("ApplicationData_SubProductG81", "") == "CLT" ||
            ConfigAppDomain.GetValue("ApplicationData_SubProductG81", "") == "OAK")
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// ApplicationData.GetFileName uses this check to switch to the StaticFolder sub-product slot.
    /// </summary>
    public static bool IsWoodFramingCltOrSmartDocumentation()
    {
        if (IsWoodFramingClt())
        {
            return true;
        }
        if (IsSmartDocumentation())
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// SetValue swallows its own errors, so this catch only sees a failure from
    /// Progress.HideCancelButton. In that case ActiveFunction is not cleared, while the four values
    /// set before it remain.
    /// </summary>
    public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductG81, string ApplicationData_SubProductG81, string HelpURL)
    {
        try
        {
            SetValue("PelreLiaRevitBidExtentionsG81.LocalizationLanguage", LocalizationLanguage);
            SetValue("PelreLiaRevitBidExtentionsG81.HelpURL", HelpURL);
            // These are the two slots ApplicationData reads to build folder paths; until they are
            // set, it falls back to resource defaults.
            SetValue("ApplicationData_ProductG81", ApplicationData_ProductG81);
            SetValue("ApplicationData_SubProductG81", ApplicationData_SubProductG81);
            Progress.HideCancelButton();

            SetValue("PelreLiaRevitBidExtentionsG81.ActiveFunction", "");

        }
        catch (Exception ex)
        {

        }

    }
    public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductG81, string ApplicationData_SubProductG81, string HelpURL, string ComponentDisplayName)
    {
        InitAppDomain(LocalizationLanguage, ApplicationData_ProductG81, ApplicationData_SubProductG81, HelpURL);
        SetComponentDisplayName(ComponentDisplayName);
    }

    public static void SetComponentDisplayName(string ComponentDisplayName)
    {
        SetValue("PelreLiaRevitBidExtentionsG81.ComponentDisplayName", ComponentDisplayName);
    }
    public static void SetComponentName(string componentName)
    {
        SetValue("PelreLiaRevitBidExtentionsG81.ComponentName", componentName);
    }
    public static string GetComponentDisplayName()
    {
        return GetValue("PelreLiaRevitBidExtentionsG81.ComponentDisplayName", "");
    }
    public static void SetActiveFunction(string value)
    {
        SetValue("PelreLiaRevitBidExtentionsG81.ActiveFunction", value);
    }
    public static string GetActiveFunction()
    {
        return GetValue("PelreLiaRevitBidExtentionsG81.ActiveFunction", "");
    }
    public static string GetComponentName()
    {
        return GetValue("PelreLiaRevitBidExtentionsG81.ComponentName", "tools4revit");
    }
    public static void SetDisplayVersion(string displayVersion)
    {
        SetValue("PelreLiaRevitBidExtentionsG81.DisplayVersion", displayVersion);
    }
    public static string GetDisplayVersion()
    {
        return GetValue("PelreLiaRevitBidExtentionsG81.DisplayVersion", "");
    }
    public static void SetComponentProgramDataForlder(string programDataForlder)
    {
        SetValue("PelreLiaRevitBidExtentionsG81.ProgramDataForlder", programDataForlder);
    }
    public static string GetComponentProgramDataForlder()
    {
        return GetValue("PelreLiaRevitBidExtentionsG81.ProgramDataForlder", "");
    }
    /// <summary>
    /// Any error while reading or opening the help link is swallowed.
    /// </summary>
    public static void ShowHelp()
    {
        try
        {
            var helpUrl = GetHelpUrl();
            if (helpUrl != null)
                Ac.Gui.Controls.HttpLinkLauncher.OpenLink(helpUrl);
        }
        catch (Exception ex)
        {

        }
    }

    public static string GetHelpUrl(string defaultValue = "")
    {
        return GetValue("PelreLiaRevitBidExtentionsG81.HelpURL", defaultValue);
    }
    public static void SetComponentLibraryUnitType(string unitType)
    {
        try
        {
            SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);

        }
        catch
        {

        }
    }

    public static string GetComponentLibraryUnitType()
    {
        try
        {
            return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
        }
        catch
        {

        }
        return "";

    }
    /// <summary>
    /// Reads the slot named by the component's AppGuid parameter value followed by HelpUrl; for
    /// example, AppGuid abc reads abcHelpUrl. A missing or blank parameter, an unset slot or any
    /// error returns an empty string.
    /// </summary>
    public static string GetHelpAdress(Ac.Products.Component component)
    {
        try
        {
            var paramGuidId = component.Parameters.Find(x => x.Key == "AppGuid");
            if (paramGuidId != null)
            {
                if (!string.IsNullOrWhiteSpace(paramGuidId.Value))
                {
                    var url = GetValue(paramGuidId.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(url))
                    {
                        return url;
                    }

                }
            }

        }
        catch
        {

        }
        return string.Empty;
    }

    public static void SetDesiredLanguage(string twoLetterIsoLanguage)
    {
        // A null, empty or whitespace code is stored as en.
        if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage)) twoLetterIsoLanguage = "en";

        SetValue(ConfigAppDomain.DesiredLanguageDomainKey, twoLetterIsoLanguage);
    }

    public static string GetDesiredLanguage(string defaultValue = "en")
    {
        return GetValue(ConfigAppDomain.DesiredLanguageDomainKey, defaultValue);
    }

    public static string GetDockVendorDomainValue(string defaultValue)
    {
        return ConfigAppDomain.GetValue(ConfigAppDomain.SmartDockVendorDomainKey, defaultValue);
    }

    public static string GetPanelNameBySmartDock()
    {
        return GetValue(ConfigAppDomain.SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
    }


}
