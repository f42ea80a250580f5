/*
 * Shopping option with one Text; GenericMapper can fill it from Shopping by matching names.
 */
namespace GerDa.Mapping.Models;

public class ShoppingModel
{
    public int ShoppingID { get; set; }
    public double? CO2 { get; set; }
    public string Text { get; set; } = string.Empty;
}
