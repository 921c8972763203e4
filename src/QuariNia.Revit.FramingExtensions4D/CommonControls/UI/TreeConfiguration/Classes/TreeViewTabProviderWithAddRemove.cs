/*
 * Both commands are built once in the constructor and capture this tab, so the owner's action
 * receives the tab whose command ran.
 */
using QuariNia.Wpf.Extensions.Base;
using QuariNia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace QuariNia.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// Tab whose add and remove buttons call the owner's actions with this tab. A command can run
    /// only when its action is given and its guard, if any, allows it.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;

        /// <summary>
        /// Two-argument form with no guards, so only a null action disables a command.
        /// </summary>
        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
            : this(addTabAction, removeTabAction, null, null)
        {
        }

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;

            // CanExecute tests the action before the guard, so a guard is never called when the
            // action is null; Execute makes no check of its own, so a caller must consult
            // CanExecute first.
            AddTabCommand = new RelayCommand(x => _addTabAction.Execute(this), x => _addTabAction != null && (_canAddTab == null || _canAddTab.Execute()));
            // Same pattern for removal, with its own action and guard.
            RemoveTabCommand = new RelayCommand(x => _removeTabAction.Execute(this), x => _removeTabAction != null && (_canRemoveTab == null || _canRemoveTab.Execute()));
        }

        public RelayCommand AddTabCommand { get; }

        public RelayCommand RemoveTabCommand { get; }
    }
}
