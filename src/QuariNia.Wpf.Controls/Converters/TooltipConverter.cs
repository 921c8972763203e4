/*
 * A one-way converter that returns its input unchanged. It is used as a markup extension that
 * hands back itself.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace QuariNia.Wpf.Controls.Converters;

public class TooltipConverter : MarkupExtension, IValueConverter
{
    public TooltipConverter()
    {
    }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // It throws on every call, so a two-way binding through this converter fails when it
        // writes back.
        throw new NotImplementedException();
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // Each XAML use creates its own instance, and that instance is the converter.
        return this;
    }
}
