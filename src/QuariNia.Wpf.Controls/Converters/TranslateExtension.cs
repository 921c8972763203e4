/*
 * A markup extension that fills a XAML string by looking up a key through
 * Ac.Mui.Localization.GetString. It appends Postfix and can then upper-case the result.
 */
using System;
using System.Windows.Markup;

namespace QuariNia.Wpf.Controls.Converters;

public class TranslateExtension : MarkupExtension
{
    private string _key;

    private string _defaultValue;
    [ConstructorArgument("defaultValue")]
    public string DefaultValue
    {
        get => _defaultValue;
        set => _defaultValue = value;
    }
		

    public TranslateExtension()
    {
    }

    public TranslateExtension(string key, string defaultValue)
    {
        _key = key;
        _defaultValue = defaultValue;
    }

    [ConstructorArgument("key")]
    public string Key
    {
        get => _key;
        set => _key = value;
    }

    [ConstructorArgument("postfix")]
    public string Postfix
    {
        get => _postfix;
        set => _postfix = value;
    }

    private string _postfix = "";

    public bool ToUpper { get; set; }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // A non-null DefaultValue picks the overload that takes a fallback. Postfix is appended
        // after the lookup in both branches.
        var result = _defaultValue != null ?
            Ac.Mui.Localization.GetString(_key, _defaultValue) + _postfix : 
            Ac.Mui.Localization.GetString(_key) + _postfix;

        // The upper-casing runs after the postfix, so the postfix is capitalised too. The
        // parameterless ToUpper uses the current culture.
        return ToUpper ? result.ToUpper() : result;
    }
}
