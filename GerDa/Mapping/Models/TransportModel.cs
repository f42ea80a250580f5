/*
 * Transport option with one Text; GenericMapper can fill it from Transport by matching names.
 */
namespace GerDa.Mapping.Models;

public class TransportModel
{
    public int TransportID { get; set; }
    public double? CO2 { get; set; }
    public string Text { get; set; } = string.Empty;
}
