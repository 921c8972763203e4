/*
 * Empty marker interface for an element that ICutsPrecollector collects cuts from.
 */
namespace QuariNia.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

public interface IParsedElement
{
}
