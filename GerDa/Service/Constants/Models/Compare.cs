/*
 * Comparison item: CO2 is the divisor in GetComparedText, and the Name and Text strings frame the
 * result per language.
 */
namespace GerDa.Service.Constants.Models;

public class Compare
{
    public int CompareID { get; set; }
    public string DanishName { get; set; } = string.Empty;
    public string DanishText { get; set; } = string.Empty;
    public string GermanName { get; set; } = string.Empty;
    public string GermanText { get; set; } = string.Empty;
    public double CO2 { get; set; }
}
