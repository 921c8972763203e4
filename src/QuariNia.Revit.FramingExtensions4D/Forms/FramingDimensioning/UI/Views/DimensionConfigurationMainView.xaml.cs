/*
 * Code-behind for a modal dimension configuration window. It loads its view model once the window
 * has loaded, closes when the view model raises Close, and reports the result as DialogResult.
 * Closing the window another way makes ViewClosing tell the view model to close with false and
 * drop the DataContext.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;
using QuariNia.Common.UI.ViewInitialization;
using QuariNia.Common.UI.ViewInitialization.ViewInitiliazers;
using QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using QuariNia.Wpf.Preload;

namespace QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class DimensionConfigurationMainView
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel) : this(viewModel, 
            new EmptyViewInitializer())
        { }

        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            // Preload resources.
            Preloader.Load();
            
            InitializeComponent();
            viewInitializer.InitializeView(this);

            DataContext = viewModel;
            Loaded += Load;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            Closing -= ViewClosing;

            var viewModel = (DimensionConfigurationMainViewModel)DataContext;
            viewModel.Close -= CloseView;
            // Close was unsubscribed above, so this call cannot re-enter CloseView.
            viewModel.CloseView(false);

            DialogResult = false;
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Without this, Close() would run ViewClosing and replace result with false.
            Closing -= ViewClosing;

            var viewModel = (DimensionConfigurationMainViewModel)DataContext;
            viewModel.Close -= CloseView;

            DialogResult = result;
            Close();
        }

        private void Load(object sender, EventArgs args)
        {
            // Detaching first limits viewModel.Load to the first Loaded event, since WPF can raise
            // Loaded again.
            Loaded -= Load;

            var viewModel = (DimensionConfigurationMainViewModel)DataContext;
            viewModel.Load();
        }
    }
}
