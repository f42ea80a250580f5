/*
 * Electronics option in Danish and German, with a CO2 figure that always has a value.
 */
namespace GerDa.Service.Constants.Models;

public class Electronics
{
    public int ElectronicsId { get; set; }
    public string DanishText { get; set; } = string.Empty;
    public string GermanText { get; set; } = string.Empty;
    public double CO2 { get; set; }
}
