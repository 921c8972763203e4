/*
 * A user control whose XAML shows an image beside a text label. Everything it exposes is a
 * dependency property, so callers can bind or style each value. The CLR properties only wrap
 * GetValue and SetValue on the static fields below. Defaults: a 48 by 48 image, an empty label,
 * the notification marker off, the obsolete text collapsed, and the horizontal menu visible with
 * the vertical menu collapsed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuariNia.Wpf.Controls.Components;

public partial class SideImageWithTextLayout : UserControl
{
    public ImageSource ImageSource
    {
        // The getter uses `as` instead of a cast, so an unset property returns null rather than
        // throwing.
        get => GetValue(ImageSourceProperty) as ImageSource;
        set => SetValue(ImageSourceProperty, value);
    }

    /// <summary>
    /// Width and height each default to 48 device-independent units through their metadata.
    /// Changing one leaves the other at its own value.
    /// </summary>
    public double ImageWidth
    {
        get => (double) GetValue(ImageWidthProperty);
        set => SetValue(ImageWidthProperty, value);
    }

    public double ImageHeight
    {
        get => (double) GetValue(ImageHeightProperty);
        set => SetValue(ImageHeightProperty, value);
    }

    /// <summary>
    /// The label defaults to string.Empty, so a consumer reading it before any binding gets an
    /// empty string rather than null.
    /// </summary>
    public string Text
    {
        get => (string) GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public bool ShowNotification
    {
        get => (bool) GetValue(ShowNotificationProperty);
        set => SetValue(ShowNotificationProperty, value);
    }

    public string NotificationToolTipText
    {
        get => (string) GetValue(NotificationToolTipTextProperty);
        set => SetValue(NotificationToolTipTextProperty, value);
    }

    /// <summary>
    /// The secondary text has its own visibility property, which defaults to Collapsed. Setting
    /// this text alone does not make it show.
    /// </summary>
    public string TextObsolete
    {
        get => (string) GetValue(TextObsoleteProperty);
        set => SetValue(TextObsoleteProperty, value);
    }

    public Visibility ObsoleteTextVisibility
    {
        get => (Visibility) GetValue(ObsoleteTextVisibilityProperty);
        set => SetValue(ObsoleteTextVisibilityProperty, value);
    }

    /// <summary>
    /// The two menu visibilities are separate properties and are not linked. With the defaults,
    /// only the horizontal one shows.
    /// </summary>
    public Visibility VisibilityVerticalMenu
    {
        get => (Visibility) GetValue(VisibilityVerticalMenuProperty);
        set => SetValue(VisibilityVerticalMenuProperty, value);
    }

    public Visibility VisibilityHorizontalMenu
    {
        get => (Visibility) GetValue(VisibilityHorizontalMenuProperty);
        set => SetValue(VisibilityHorizontalMenuProperty, value);
    }

    /// <summary>
    /// The owner type given to each Register call is this control. Each name string must match its
    /// CLR wrapper for XAML bindings to resolve.
    /// </summary>
    public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource",
        typeof(ImageSource), typeof(SideImageWithTextLayout), new PropertyMetadata(null));

    public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register("ImageWidth",
        typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48d));

    public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register("ImageHeight",
        typeof(double), typeof(SideImageWithTextLayout), new PropertyMetadata(48d));

    public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text",
        typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty ShowNotificationProperty =
        DependencyProperty.Register("ShowNotification",
            typeof(bool), typeof(SideImageWithTextLayout), new PropertyMetadata(false));

    /// <summary>
    /// Notification ToolTip Text
    /// </summary>
    public static readonly DependencyProperty NotificationToolTipTextProperty =
        DependencyProperty.Register("NotificationToolTipText",
            typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty TextObsoleteProperty = DependencyProperty.Register("TextObsolete",
        typeof(string), typeof(SideImageWithTextLayout), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty ObsoleteTextVisibilityProperty =
        DependencyProperty.Register("ObsoleteTextVisibility",
            typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Collapsed));

    public static readonly DependencyProperty VisibilityVerticalMenuProperty =
        DependencyProperty.Register("VisibilityVerticalMenu",
            typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Collapsed));

    public static readonly DependencyProperty VisibilityHorizontalMenuProperty =
        DependencyProperty.Register("VisibilityHorizontalMenu",
            typeof(Visibility), typeof(SideImageWithTextLayout), new PropertyMetadata(Visibility.Visible));

    public SideImageWithTextLayout()
    {
        // This loads the companion XAML, so the named visual parts exist only after this call.
        InitializeComponent();
    }
}
