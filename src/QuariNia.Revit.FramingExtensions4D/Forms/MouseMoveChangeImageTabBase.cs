using QuariNia.CommonControls.UI.TreeConfiguration.Classes;
using QuariNia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace QuariNia.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Tab whose image comes from a folder and a base name: the default image is the base name's
    /// 2D picture, e.g. "CNC_Nailing_Tab1" gives "CNC_Nailing_Tab1_2D.png".
    /// </summary>
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        public MouseMoveChangeImageTabBase()
            : base(null, null)
        {
        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
        }

        /// <summary>
        /// Folder of the tab images, ending in a separator.
        /// </summary>
        public string BaseImagePath { get; set; }

        public string BaseImageName { get; set; }

        public void SetDefaultImages()
        {
            TabInnerImage = BaseImagePath + BaseImageName + "_2D.png";
        }
    }
}
