/*
 * Drives the Calculator and Home components through bUnit: it picks select options by index, fills
 * the distance, submits the form and checks either the GraphData list sent to OnCalculate or the
 * localized markup Home renders. The shared context carries localization services and is disposed
 * after each test, and the constructor sets Danish before any render. _results is written only by
 * the OnCalculate callback, so it stays null until a valid submit.
 */
using System.Globalization;
using Bunit;
using GerDa.Web.Components.Pages;
using GerDa.Web.Model;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace GerDa.Tests;

public class WebTests : IDisposable
{
    private readonly BunitContext _context = new();
    private List<GraphData> _results;

    public WebTests()
    {
        _context.Services.AddLocalization();
        SetCulture("da-DK");
    }

    public void Dispose() => _context.Dispose();

    private static void SetCulture(string name)
    {
        // Both are set because CurrentCulture drives number formatting and CurrentUICulture picks
        // the resource file.
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(name);
    }

    private IRenderedComponent<Calculator> RenderCalculator() =>
        _context.Render<Calculator>(parameters => parameters.Add(c => c.OnCalculate, results => _results = results));

    // Picks the option at index (0 is the placeholder) in each select, in the form's order.
    private static void Choose(IRenderedComponent<IComponent> cut, params int[] indexes)
    {
        for (int i = 0; i < indexes.Length; i++)
        {
            // Re-queried on each pass, since a choice can re-render the form and remove selects
            // after it.
            var select = cut.FindAll("select")[i];
            select.Change(select.QuerySelectorAll("option")[indexes[i]].GetAttribute("value"));
        }
    }

    // Beef (2463.75), petrol car under 10 years (18), diesel (2.42), 180 km, devices left on (100),
    // monthly shopping (540), phone every two years (38.25), 1 hour 30 minutes of streaming.
    private static void FillForm(IRenderedComponent<IComponent> cut)
    {
        cut.Find("input").Change("180");
        Choose(cut, 2, 4, 2, 2, 1, 3, 2, 31);
        cut.Find("form").Submit();
    }

    [Fact]
    public void Calculate_HandsTheParentFiveResultsWithTheCulture()
    {
        var cut = RenderCalculator();
        FillForm(cut);

        Assert.Equal(new[] { "Food", "Shopping", "Energy", "Streaming", "Transport" }, _results.Select(r => r.Name));
        // Shopping is 540 plus the phone's 38.25; streaming is 90 minutes times 0.001144 times
        // 365, about 37.58; transport is 180 / 18 * 2.42 * 52 = 1258.4.
        Assert.Equal(new decimal?[] { 2463.75m, 578.25m, 100m, 90 * 0.001144m * 365, 180m / 18 * 2.42m * 52 }, _results.Select(r => r.Value));
        Assert.All(_results, r => Assert.Equal("da-DK", r.Language));

        // Zero hours and 30 minutes counts the minutes alone.
        Choose(cut, 2, 4, 2, 2, 1, 3, 1, 31);
        cut.Find("form").Submit();
        Assert.Equal(30 * 0.001144m * 365, _results[3].Value);
    }

    [Fact]
    public void Calculate_WithAnEmptyRequiredChoice_SendsNothingAndMarksIt()
    {
        var cut = RenderCalculator();
        // Index 0 on the fourth select leaves a required choice on its placeholder.
        Choose(cut, 2, 4, 2, 0, 1, 3, 1, 31);
        cut.Find("form").Submit();

        Assert.Null(_results);
        Assert.Contains("invalid", cut.FindAll("select")[3].ClassList);
        Assert.DoesNotContain("invalid", cut.FindAll("select")[0].ClassList);
    }

    [Fact]
    public void ZeroValuedTransport_HidesFuelAndDistanceAndCountsZero()
    {
        var cut = RenderCalculator();
        Assert.Equal(8, cut.FindAll("select").Count);
        // Option 3 of the second select is a zero-valued transport, which removes the fuel select
        // and the distance input.
        Choose(cut, 1, 3);

        Assert.Equal(7, cut.FindAll("select").Count);
        Assert.Empty(cut.FindAll("input"));
        Choose(cut, 1, 3, 1, 1, 1, 1, 1);
        cut.Find("form").Submit();
        // Transport comes last in the result list, as the order in the first test shows.
        Assert.Equal(0m, _results.Last().Value);
    }

    [Fact]
    public void Calculator_UnderGerman_ShowsGermanLabelsAndChoices()
    {
        SetCulture("de-DE");
        var cut = RenderCalculator();

        Assert.Equal("CO2-Rechner", cut.Find("h2").TextContent);
        Assert.Equal(new[] { "Essen wählen", "Veganer", "Rindfleisch pro Tag (250g)" },
            cut.FindAll("select")[0].QuerySelectorAll("option").Take(3).Select(o => o.TextContent));
        Assert.Equal("Berechnen", cut.Find("button.submitBtn").TextContent);
    }

    [Fact]
    public void Home_OpensTheCalculatorAndShowsLocalizedResults()
    {
        var cut = _context.Render<Home>();
        cut.Find("button").Click();
        FillForm(cut);

        Assert.Equal(new[] { "Mad: 2463,75", "Shopping: 578,25", "Energi: 100", "Streaming: 37,58", "Transport: 1258,40" },
            cut.FindAll("h3").Select(h => h.TextContent));
        // The first list item is the first food comparison: 2463.75 / 800 is about 3,08, where 800
        // follows from 1600 giving 2 flights in the library test.
        Assert.Equal("Dit mad forbrug svar til at flyve 3,08 gange på Økonomiklasse", cut.Find("li").TextContent);
        // Five categories with three comparison sentences each.
        Assert.Equal(15, cut.FindAll("li").Count);
    }

    [Fact]
    public void Home_CancelReturnsToTheStartView()
    {
        var cut = _context.Render<Home>();
        cut.Find("button").Click();
        // A plain button, so Cancel does not also submit the form in the browser.
        Assert.Equal("button", cut.Find("button.backBtn").GetAttribute("type"));
        cut.Find("button.backBtn").Click();

        Assert.Empty(cut.FindAll("form"));
        Assert.Equal("CO2-beregner", cut.Find("h2").TextContent);
    }
}
