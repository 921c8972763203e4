/*
 * Holds a Revit FamilySymbol with a power and a length as three public mutable fields, and formats
 * all three as one semicolon-separated string.
 */
using Autodesk.Revit.DB;


namespace QuariNia.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        /// <summary>
        /// A null symbol throws here, and doubles use the current culture, so 1.5 may print as 1,5.
        /// </summary>
        public override string ToString()
        {
            return "symbolId=" + symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length=" + Length.ToString();
        }
    }
}
