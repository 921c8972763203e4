/*
 * Empty model class for a face, passed in lists to ICutsPrecollector.
 */
namespace QuariNia.GeometryAnalyzer.Models;

public class FaceInfo
{
}
