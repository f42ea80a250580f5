/*
 * Electronics option with one Text; GenericMapper can fill it from Electronics.
 */
namespace GerDa.Service.Mapping.Models;

public class ElectronicsModel
{
    public int ElectronicsId { get; set; }
    public double CO2 { get; set; }
    public string Text { get; set; } = string.Empty;
}
