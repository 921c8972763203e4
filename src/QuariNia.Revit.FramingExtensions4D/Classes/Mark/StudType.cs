namespace QuariNia.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// Role of a framing member; INVALID marks a row that is no member.
    /// </summary>
    public enum StudType
    {
        INVALID,
        TopStud,
        BottomStud,
        VerticalStud,
        HeaderStud,
        TopSupportHeaderStud,
        KingStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomTrimmerStud,
        SillStud,
        TopCrippleStud,
        BottomCripleStud,
        NoggingStud,
        WallEndFEnd
    }
}
