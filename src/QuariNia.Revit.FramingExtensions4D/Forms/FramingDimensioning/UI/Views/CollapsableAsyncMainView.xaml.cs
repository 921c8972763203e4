using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Markup;
using QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using QuariNia.Wpf.Preload;
using QuariNia.Wpf.Styles.Controls;

namespace QuariNia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class CollapsableAsyncMainView : Window
    {
        /// <summary>
        /// Width in device-independent units that the window is set to when collapsed; IsCollapsed
        /// compares against this same value.
        /// </summary>
        private double _widthCollapsed = 59;
        /// <summary>
        /// Stays zero until the first resize after layout, which is how OnWindowSizeChanged knows
        /// the start width has not been captured yet.
        /// </summary>
        private double _widthOnStart;   // The width of the window when it is shown at the firs time.
        /// <summary>
        /// Set by SetStartAsCollapsed and cleared once the collapse has been applied after the
        /// start width is known.
        /// </summary>
        private bool _startCollapsed = false;   // Collapsed on start.
        private string _title = string.Empty;

        // Constructors.
        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
        {
            // Kept so the title can be restored when the window expands, since collapsing blanks
            // it.
            _title = title;
            // Preload resources.
            Preloader.Load();
            // Resources are preloaded before InitializeComponent so the XAML can resolve them
            // while it is parsed.
            InitializeComponent();

            // Set the view models as this view's current DataContext.
            DataContext = viewModel;

            // Raised after the size changed.
            SizeChanged += OnWindowSizeChanged;
            
            // The system source is initialized just before the window is actually loaded.
            SourceInitialized += OnSourceInitialized;
        }

        /// <summary>
        /// The window handle exists only from this event on, so the corner attribute cannot be set
        /// in the constructor.
        /// </summary>
        private void OnSourceInitialized(object sender, EventArgs e)
        {
            IntPtr handle = new WindowInteropHelper(this).Handle; // Get the handle of the window.
            SetWindowSharpCorners(handle);
        }

        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            DwmWindowCornerPreference corner = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            // The data size of 4 bytes matches the int-sized enum passed by reference.
            DwmSetWindowAttribute(hwnd, 33, ref corner, 4); // 33 is the attribute for window corner preference.
        }

        /// <summary>
        /// Values must match the native corner preference constants, because they are passed
        /// straight to the DWM call.
        /// </summary>
        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0,         // Let the system decide when to round.
            DWMWCP_DONOTROUND = 1,      // Never round window corners.
            DWMWCP_ROUND = 2,           // Round the corners, if appropriate.
            DWMWCP_ROUNDSMALL = 3       // Round the corners, if appropriate, with a small radius.
        }

        /// <summary>
        /// The returned result code is ignored, so on systems without this attribute the window
        /// keeps its default corners.
        /// </summary>
        [DllImport("dwmapi.dll", EntryPoint = "DwmSetWindowAttribute")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);

        /// <summary>
        /// Raised when the close button control is clicked.
        /// It closes the window hosting this template.
        /// </summary>
        /// <param name="sender">Source of the event, in this case the <see cref="Button"/> control thta contains this template.</param>
        /// <param name="e">Event arguments for the routed event that is raised.</param>
        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            ((Window)((FrameworkElement)sender).TemplatedParent).Close();
        }

        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Example: a first real layout to 400 wide stores 400 as the start width, which the
            // expand button later restores.
            double newWidth = e.NewSize.Width;
            double previousWidth = e.PreviousSize.Width;

            // When this callback is raised if the window never had the size set before,
            if ((_widthOnStart == 0) && (previousWidth != 0))
            {
                // This runs only once, because _widthOnStart is non-zero from here on unless the
                // first new width was zero.
                _widthOnStart = newWidth;
                // Let the height follow the content while the width is fixed below.
                SizeToContent = SizeToContent.Height;
                // The window now has a fixed size in the XAML file. 
                // As such we set the width of the window as the desired size.
                Width = newWidth;

                // When the window uses the collapse as defaut the window collapses 
                // now that its start width is known.
                if (_startCollapsed)
                {
                    // This re-sets _startCollapsed to true, so the following line must stay after
                    // this call to stop a repeated collapse.
                    SetStartAsCollapsed();

                    // Make sure we do not collapse again.
                    _startCollapsed = false;
                }
            }
        }

        /// <inheritdoc/>
        public override void OnApplyTemplate()
        {
            // Find the button from the XAML file base on the name of the control.
            DependencyObject collapseButton = GetTemplateChild("btnCollapse");
            // If the template has no button with this name, the window cannot be collapsed by the
            // user.
            if (collapseButton != null)
            {
                // Add event handler when the button is clicked.
                ((Button)collapseButton).Click += btnCollapseClick;
            }

            // The handler is attached on every template application, so a template applied twice
            // would toggle twice per click.
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Sets the window as collapsed on start.
        /// This should be called when the window is created.
        /// </summary>
        public void SetStartAsCollapsed()
        {
            // Width is applied right away, but before the start width is known OnWindowSizeChanged
            // collapses again once it is captured.
            _startCollapsed = true;

            // First get the collapse button control.
            DependencyObject collapseButton = GetTemplateChild("btnCollapse");

            // The icon change below also requires the template, so it is skipped when this is
            // called before the template is applied.
            Width = _widthCollapsed;

            if (collapseButton != null)
            {
                // Change the icon.
                FrameworkElement contentObject = ((Button)collapseButton).Content as XamlImage;
                // Assumes the button content is a XamlImage; any other content makes contentObject
                // null here.
                contentObject.SetResourceReference(Control.TemplateProperty, "Icon_ArrowsRight");
            }
        }

        /// <summary>
        /// Checks if the window is collapsed.
        /// </summary>
        /// <returns>True if the window is collapsed, and false otherwise.</returns>
        public bool IsCollapsed()
        {
            // A tolerance of 1 absorbs small rounding in the layout width, unlike the exact
            // comparison in the click handler.
            return Math.Abs(Width - _widthCollapsed) < 1;
        }
        
        /// <summary>
        /// Raised when the collapse button control is clicked.
        /// </summary>
        /// <param name="sender">Source of the event, in this case the <see cref="Button"/> control thta contains this template.</param>
        /// <param name="e">Event arguments for the routed event that is raised.</param>
        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // We treat the collapsed state as the default.
            if (this.Width == _widthCollapsed)
            {
                // Make the window bigger again.
                Width = _widthOnStart;

                // Change the icon.
                FrameworkElement contentObject = ((Button)sender).Content as XamlImage;
                // The left-arrow icon means clicking again will collapse the window.
                contentObject.SetResourceReference(Control.TemplateProperty, "Icon_ArrowsLeft");
                // Restores the title cleared while collapsed; with no title given to the
                // constructor this is null.
                Title = _title;
            }
            else
            {
                // Make the drawer collapsed.
                Width = _widthCollapsed;
                FrameworkElement contentObject = ((Button)sender).Content as XamlImage;
                contentObject.SetResourceReference(Control.TemplateProperty, "Icon_ArrowsRight");
                // Cleared because a narrow strip has no room for the caption.
                Title = "";
            }
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            // Runs alongside the SourceInitialized handler registered in the constructor, which
            // sets the corners.
            base.OnSourceInitialized(e);

            // Hide the maximize and minimize buttons from the window.
            this.HideMinimizeAndMaximizeButtons();
        }
    }
}
