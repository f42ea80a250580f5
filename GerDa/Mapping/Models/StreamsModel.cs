/*
 * Stream option with one Text; GenericMapper can fill it from Streams, including SocialStreamID.
 */
namespace GerDa.Mapping.Models;

public class StreamsModel
{
    public int SocialStreamID { get; set; }
    public double? CO2 { get; set; }
    public string Text { get; set; } = string.Empty;
}
