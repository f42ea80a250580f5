/*
 * Food-type option with one Text; GenericMapper can fill it from FoodType by matching names.
 */
namespace GerDa.Mapping.Models;

public class FoodTypeModel
{
    public int FoodTypeID { get; set; }
    public double? CO2 { get; set; }
    public string Text { get; set; } = string.Empty;
}
