/*
 * Code-behind for a dialog window that binds to a view model and closes when that view model
 * raises Close, passing the result on as DialogResult. The Close subscription is removed both in
 * CloseView and when the window starts closing by other means.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using QuariNia.Common.UI.ViewInitialization;
using QuariNia.Common.UI.ViewInitialization.ViewInitiliazers;
using QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using QuariNia.Wpf.Preload;
using QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class ConfigurationSelectionMainView
    {
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel) : this(viewModel, 
            new EmptyViewInitializer())
        { }

        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
        {
            // Preload resources.
            Preloader.Load();
            
            InitializeComponent();
            viewInitializer.InitializeView(this);

            DataContext = viewModel;

            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // The handlers expect DataContext to be a ConfigurationSelectionMainViewModel, a
            // narrower type than the constructor takes.
            ConfigurationSelectionMainViewModel viewModel = (ConfigurationSelectionMainViewModel)DataContext;
            viewModel.Close -= CloseView;
        }

        private void CloseView(bool result)
        {
            ConfigurationSelectionMainViewModel viewModel = (ConfigurationSelectionMainViewModel)DataContext;
            viewModel.Close -= CloseView;

            // Setting DialogResult requires the window to have been shown with ShowDialog.
            this.DialogResult = result;
            Close();
        }
    }
}
