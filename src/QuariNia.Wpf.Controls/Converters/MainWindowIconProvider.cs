/*
 * A markup extension and value converter that supplies the application icon. ProvideValue lazily
 * creates one static instance and returns it to every XAML use. When Convert gets a Window, it
 * also sets that window's Icon as a side effect. GetIcon offers the same default icon as a
 * System.Drawing.Icon for code outside WPF.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using QuariNia.Utilities;

namespace QuariNia.Wpf.Controls.Converters;

public class MainWindowIconProvider : MarkupExtension, IValueConverter
{
    private static MainWindowIconProvider _converter;

    /// <summary>
    /// Each bitmap is loaded from a pack URI into this assembly's Resources folder when the
    /// instance is constructed.
    /// </summary>
    private readonly BitmapImage _default, _modelingAndDesign, _draftingAndDocumentation, _designDataAndExchange, _platforms;

    public MainWindowIconProvider()
    {
        _default = new BitmapImage(new Uri("pack://application:,,,/QuariNia.Wpf.Controls;component/Resources/default_icon16.ico"));

        _modelingAndDesign = new BitmapImage(new Uri("pack://application:,,,/QuariNia.Wpf.Controls;component/Resources/3d_modeling_icon16.ico"));

        _draftingAndDocumentation = new BitmapImage(new Uri("pack://application:,,,/QuariNia.Wpf.Controls;component/Resources/2d_drafting_icon16.ico"));

        _designDataAndExchange = new BitmapImage(
            new Uri("pack://application:,,,/QuariNia.Wpf.Controls;component/Resources/data_managament_icon16.ico"));

        _platforms = new BitmapImage(new Uri("pack://application:,,,/QuariNia.Wpf.Controls;component/Resources/default_icon16.ico"));
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // The `??=` creates the shared converter on first use only. Later XAML references get that
        // same object, not the instance that XAML constructed.
        return _converter ??= new MainWindowIconProvider();
    }

    public object Convert(object value = null, Type targetType = null, object parameter = null,
        CultureInfo culture = null)
    {
        try
        {
            // Any value that is not a Window gets no side effect, but it still receives the
            // default image as the result.
            if (value is Window mainWindow) mainWindow.Icon = _default;
            return _default;
        }
        catch (Exception)
        {
        }

        // This is reached only if the try block throws. The original bound value is then passed
        // through unchanged.
        return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    public static Icon GetIcon()
    {
        var path = "pack://application:,,,/QuariNia.Wpf.Controls;component/Resources/default_icon16.ico";

        var image = new BitmapImage(new Uri(path));

        // The result comes from the ToIcon16 extension in QuariNia.Utilities, applied to a freshly
        // loaded bitmap.
        return image.ToIcon16();
    }
}
