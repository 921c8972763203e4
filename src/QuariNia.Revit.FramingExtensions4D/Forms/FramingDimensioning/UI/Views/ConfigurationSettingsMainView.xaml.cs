/*
 * Code-behind for a modal settings window that closes when its view model raises Close and reports
 * the result as DialogResult. If the user closes the window another way, ViewClosing tells the
 * view model to close with false and detaches it.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using QuariNia.Common.UI.ViewInitialization;
using QuariNia.Common.UI.ViewInitialization.ViewInitiliazers;
using QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class ConfigurationSettingsMainView
    {
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel) : this(viewModel, 
            new EmptyViewInitializer())
        { }

        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            InitializeComponent();
            viewInitializer.InitializeView(this);

            DataContext = viewModel;

            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            Closing -= ViewClosing;

            var viewModel = (ConfigurationSettingsMainViewModel)DataContext;
            viewModel.Close -= CloseView;
            // Close was unsubscribed above, so this call cannot re-enter this window's CloseView.
            viewModel.CloseView(false);

            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Removing ViewClosing first keeps Close() from running it, which would overwrite
            // result with false.
            Closing -= ViewClosing;

            var viewModel = (ConfigurationSettingsMainViewModel)DataContext;
            viewModel.Close -= CloseView;

            DialogResult = result;
            Close();
        }
    }
}
