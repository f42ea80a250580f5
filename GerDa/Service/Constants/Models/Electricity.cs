/*
 * Electricity option in Danish and German; GenericMapper matches names case-sensitively, so Co2
 * pairs only with Co2.
 */
namespace GerDa.Service.Constants.Models;

public class Electricity
{
    public int ElectricityId { get; set; }
    public string DanishText { get; set; } = string.Empty;
    public string GermanText { get; set; } = string.Empty;
    public double Co2 { get; set; }
}
