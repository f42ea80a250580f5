/*
 * Shopping option with Danish and German text and an optional CO2 figure.
 */
namespace GerDa.Service.Constants.Models;

public class Shopping
{
    public int ShoppingID { get; set; }
    public string DanishText { get; set; } = string.Empty;
    public string GermanText { get; set; } = string.Empty;
    public double? CO2 { get; set; }
}
