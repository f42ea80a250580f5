/*
 * Energy option with one Text; GenericMapper can fill it from Energy, whose other property names
 * match.
 */
namespace GerDa.Mapping.Models;

public class EnergyModel
{
    public int EnergyID { get; set; }
    public double? CO2 { get; set; }
    public string Text { get; set; } = string.Empty;
}
