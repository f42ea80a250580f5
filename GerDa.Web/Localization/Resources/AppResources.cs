namespace GerDa.Web.Localization.Resources;

/// <summary>
/// Marker type for IStringLocalizer&lt;AppResources&gt;: Danish in AppResources.resx, German in
/// AppResources.de.resx.
/// </summary>
public class AppResources
{
}
