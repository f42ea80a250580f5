/*
 * Fuel option with one Text; GenericMapper can fill it from Fuel by matching property names.
 */
namespace GerDa.Mapping.Models;

public class FuelModel
{
    public int FuelID { get; set; }
    public double? CO2 { get; set; }
    public string Text { get; set; } = string.Empty;
}
