/*
 * A contract that returns suggestions matching a filter string.
 */
using System.Collections;

namespace QuariNia.Wpf.Controls.CustomControls.TextBoxes;

public interface ISuggestionProvider
{
    IEnumerable GetSuggestions(string filter);
}
