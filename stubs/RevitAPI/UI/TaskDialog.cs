// Stand-in for Revit's API (the host program, not rebuilt): only the members this code calls.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class TaskDialog
    {
        public static List<string> Shown { get; } = new List<string>();

        public static void Show(string title, string mainInstruction)
        {
            Shown.Add(title + ": " + mainInstruction);
        }
    }
}
