/*
 * A markup extension that returns a resource from SharedResources by key. The key can come from
 * the constructor argument or the property.
 */
using System;
using System.Windows.Markup;
using System.Xaml;

namespace QuariNia.Wpf.Controls.Converters;

public class ResourceProviderExtension : MarkupExtension
{
    public string ResourceKey { get; set; }

    public ResourceProviderExtension()
    {
    }

    public ResourceProviderExtension(string resourceKey)
    {
        ResourceKey = resourceKey;
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // A null or empty key fails at XAML load time with ArgumentNullException, before any
        // lookup runs.
        if (string.IsNullOrEmpty(ResourceKey))
        {
            throw new ArgumentNullException(nameof(ResourceKey));
        }

        return SharedResources.GetResource(ResourceKey);
    }
}
