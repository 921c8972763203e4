/*
 * Lists the product families, with None as the zero default.
 */
namespace QuariNia.Wpf.Controls.Converters;

public enum ProductBrand
{
    None,
    ModelingAndDesign,
    DraftingAndDocumentation,
    DesignDataAndExchange,
    Platforms
}
