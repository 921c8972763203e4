using QuariNia.Revit.FramingExtensions4D.Classes.Mark;

namespace QuariNia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// One nogging row; Index counts the rows from zero.
    /// </summary>
    public class NoggingInfoVM : IRuleParameterExtendedProvider
    {
        private static readonly int[] RomanValues = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        private static readonly string[] RomanDigits = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

        public string TAG { get; set; }
        public string DisplayName { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; } = StudType.NoggingStud;
        public int Index { get; set; }

        /// <summary>
        /// " II" for index 1, " III" for index 2 and so on; the first row (index 0) gets no suffix.
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index < 1)
            {
                return "";
            }

            var number = index + 1;
            var roman = " ";
            for (var i = 0; i < RomanValues.Length; i++)
            {
                while (number >= RomanValues[i])
                {
                    roman += RomanDigits[i];
                    number -= RomanValues[i];
                }
            }

            return roman;
        }
    }
}
