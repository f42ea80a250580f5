namespace GerDa.Web.Model;

/// <summary>
/// One calculated category. Name is an AppResources key and Language the culture it was made in.
/// </summary>
public class GraphData
{
    public string Name { get; set; }
    public decimal? Value { get; set; }
    public string Language { get; set; }
}
