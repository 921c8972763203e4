/*
 * Empty model class for a cut, returned in lists by ICutsPrecollector.
 */
namespace QuariNia.GeometryAnalyzer.Models;

public class CutInfo
{
}
