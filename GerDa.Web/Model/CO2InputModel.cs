using System.ComponentModel.DataAnnotations;

namespace GerDa.Web.Model;

/// <summary>
/// The calculator form's choices. Transport, fuel and distance are optional because Calculate
/// guards them, and StreamMinuts binds 0 from its placeholder.
/// </summary>
public class CO2InputModel
{
    [Required]
    public decimal? SelectedFoodCO2 { get; set; }
    public decimal? SelectedTransportCO2 { get; set; }
    public decimal? SelectedFuelCO2 { get; set; }
    public decimal? DistanceKm { get; set; }
    [Required]
    public decimal? EnergyConsumptionCO2 { get; set; }
    [Required]
    public decimal? SelectedShoppingCO2 { get; set; }
    [Required]
    public decimal? SelectedElectronicsCO2 { get; set; }
    [Required]
    public int? StreamHour { get; set; }
    public int StreamMinuts { get; set; }
}
