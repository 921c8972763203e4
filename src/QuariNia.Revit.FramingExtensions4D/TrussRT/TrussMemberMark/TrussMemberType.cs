/*
 * Names the kinds of truss member, and the Localized attribute pairs each kind with a label key
 * and text.
 */
using QuariNia.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm;

namespace QuariNia.Revit.FramingExtensions4D.TrussRT.TrussMemberMark;

public enum TrussMemberType
{
    /// <summary>
    /// Invalid comes first, so it has value zero and is what an unassigned field of this type
    /// holds.
    /// </summary>
    [Localized("labelInvalid", "Invalid")]
    Invalid,
    
    [Localized("labelTopChord", "Top Chord")]
    TopChord,
    
    [Localized("labelBottomChord", "Bottom Chord")]
    BottomChord,
    
    [Localized("labelVerticalWeb", "Vertical Web")]
    VerticalWeb,
    
    [Localized("labelDiagonalWeb", "Diagonal Web")]
    DiagonalWeb
}
