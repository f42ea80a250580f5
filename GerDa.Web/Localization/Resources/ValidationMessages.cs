namespace GerDa.Web.Localization.Resources;

/// <summary>
/// Marker type for IStringLocalizer&lt;ValidationMessages&gt;.
/// </summary>
public class ValidationMessages
{
}
