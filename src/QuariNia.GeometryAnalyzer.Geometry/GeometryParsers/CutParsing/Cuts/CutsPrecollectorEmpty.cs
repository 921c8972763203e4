/*
 * Implements the cut precollector by ignoring the element and faces, returning whatever the Cuts
 * list holds, empty unless assigned.
 */
using QuariNia.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using QuariNia.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace QuariNia.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();

    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // Hands back the same list instance, so caller edits change Cuts.
        return Cuts;
    }
}
