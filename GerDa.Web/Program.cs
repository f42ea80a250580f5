/*
 * Hosts the Blazor app with interactive server rendering, and picks each request's culture from
 * Danish and German, falling back to Danish, before antiforgery, static assets and component
 * routes.
 */
using GerDa.Web.Components;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddRazorComponents()
    .AddInteractiveServerComponents();
builder.Services.AddLocalization();

var app = builder.Build();

string[] cultures = ["da-DK", "de-DE"];
app.UseRequestLocalization(new RequestLocalizationOptions()
    .SetDefaultCulture(cultures[0])
    .AddSupportedCultures(cultures)
    .AddSupportedUICultures(cultures));

app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>()
    .AddInteractiveServerRenderMode();

app.Run();
