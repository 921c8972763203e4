/*
 * A user control with a label and a check state, both exposed as dependency properties. IsChecked
 * binds two-way by default, so a plain binding in XAML writes user toggles back to the source.
 */
using System.Windows;
using System.Windows.Controls;

namespace QuariNia.Wpf.Controls.Components;

public partial class ToggleCheckboxWithBorder : UserControl
{
    public string Text
    {
        get => (string) GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public bool IsChecked
    {
        get => (bool) GetValue(IsCheckedProperty);
        set => SetValue(IsCheckedProperty, value);
    }

    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register("Text", typeof(string), typeof(ToggleCheckboxWithBorder), new PropertyMetadata(string.Empty));

    /// <summary>
    /// FrameworkPropertyMetadata with BindsTwoWayByDefault is needed here. With plain
    /// PropertyMetadata, bindings would default to one-way and toggles would not reach the view
    /// model.
    /// </summary>
    public static readonly DependencyProperty IsCheckedProperty =
        DependencyProperty.Register("IsChecked", typeof(bool), typeof(ToggleCheckboxWithBorder), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    public ToggleCheckboxWithBorder()
    {
        InitializeComponent();
    }
}
