/*
 * Constructs one object of a type from each of several WPF-related assemblies and discards it, so
 * those assemblies load when Load is called rather than on first use.
 */
using Ac.WpfControls;
using QuariNia.HelpWindow.ToolTipModlessWindow;
using QuariNia.TreeListViewControl.TreeListViewCustom;
using Microsoft.Xaml.Behaviors.Media;

namespace QuariNia.Wpf.Preload
{
    public static class Preloader
    {
        /// <summary>
        /// A repeat call reruns only the instance constructors, because each assembly loads, and
        /// each static constructor runs, once per application domain.
        /// </summary>
        public static void Load()
        {
            // QuariNia.Wpf.Extensions
            new Extensions.WpfStylesPreload();

            // QuariNia.Wpf.Styles
            new Styles.WpfStylesPreload();

            // QuariNia.Wpf.Controls
            new Controls.Preload();

            // QuariNia.Wpf.Common
            new Common.Preload();

            // Ac.WpfControls
            new IntegerUpDown();


            // TreeListViewCustom
            new TextChangedBehavior();


            // "QuariNia.HelpWindow"
            new HelpItem();

            // Microsoft.Xaml.Behaviors
            new PlaySoundAction();


        }
    }
}
