/*
 * Loads the shared XAML resource dictionary from its pack URI on the first lookup, caches it in a
 * static field, and returns entries by key.
 */
using System;
using System.Windows;

namespace QuariNia.Wpf.Controls;

public static class SharedResources
{
    private static ResourceDictionary _resources;

    public static object GetResource(string resourceKey)
    {
        _resources ??= new ResourceDictionary
        {
            Source = new Uri("pack://application:,,,/QuariNia.Wpf.Controls;component/Resources/SharedResources.xaml")
        };
        return _resources[resourceKey];
    }
}
