/*
 * Renders a CO2 calculator form by hand with RenderTreeBuilder, binds its selects and a number
 * input to one CO2InputModel, and on a valid submit turns the chosen figures into GraphData
 * entries handed to the parent through OnCalculate. BuildRenderTree wraps an EditForm whose child
 * content is BuildForm, which composes sections from the AddLabel and AddSelect helpers. Every
 * ValueChanged callback writes straight back into the shared model, and the resulting rerender
 * decides whether the fuel and distance inputs are shown. Option texts are picked between German
 * and Danish from the current UI culture, and the back button only raises OnGoBack.
 */
using GerDa.Service.Constants;
using GerDa.Service.Constants.Models;
using GerDa.Web.Localization.Resources;
using GerDa.Web.Model;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace GerDa.Web.Components.Pages
{
    /// <summary>
    /// Uses the nested attribute class declared at the bottom, so the page renders in interactive
    /// server mode, which the event callbacks and conditional rerendering depend on.
    /// </summary>
    [Calculator.InteractiveServerRenderModeAttribute]
    public class Calculator : ComponentBase
    {
        #region Navigation and Injectors
        [Inject] private NavigationManager Navigation { get; set; }
        [Inject] IStringLocalizer<ValidationMessages> ValidationLocalizer { get; set; }
        [Inject] IStringLocalizer<AppResources> Localizer { get; set; }

        [Parameter]
        public EventCallback OnGoBack { get; set; }

        /// <summary>
        /// Receives a list with one entry per category in a fixed order: Food, Shopping, Energy,
        /// Streaming, then Transport.
        /// </summary>
        [Parameter]
        public EventCallback<List<GraphData>> OnCalculate { get; set; }


        #endregion Navigation and Injectors
        /// <summary>
        /// Lives for the whole component lifetime; the EditForm validates it through
        /// DataAnnotationsValidator, and Calculate reads it after a valid submit.
        /// </summary>
        private CO2InputModel _co2Model = new();

        /// <summary>
        /// Feeds the streaming hour select, where each option's value and text are the same number.
        /// </summary>
        private List<int> Hours = Enumerable.Range(0, 25).ToList();
        /// <summary>
        /// Range(0, 61) yields 0 through 60 inclusive, and Hours above yields 0 through 24.
        /// </summary>
        private List<int> Minutes = Enumerable.Range(0, 61).ToList();
        private EditContext _editContext;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals, so the diffing algorithm can match elements
            // between renders.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "container d-flex justify-content-center align-items-center vh-100");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "container-box text-center");
            builder.OpenElement(4, "h2");
            builder.AddAttribute(5, "class", "mt-2");
            builder.AddContent(6, Localizer["CO2 Calculator"].Value);
            builder.CloseElement();
            builder.OpenComponent<EditForm>(7);
            builder.AddComponentParameter(8, "Model", _co2Model);
            // Calculate runs only when validation of the model passes; creating the callback with
            // this as receiver makes the component rerender after the handler.
            builder.AddComponentParameter(9, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, Calculate));
            // The EditContext argument is ignored; BuildForm is passed as a method-group
            // RenderFragment and reads the model field directly.
            builder.AddComponentParameter(10, "ChildContent", (RenderFragment<EditContext>)(context => BuildForm));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void BuildForm(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DataAnnotationsValidator>(0);
            builder.CloseComponent();

            // Food
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "mb-3 text-start");
            AddLabel(builder, 3, Localizer["Food"].Value);
            // Each option's value is the item's CO2 figure itself, so the bound property ends up
            // holding that number rather than an identifier of the item.
            AddSelect<decimal?>(builder, 4, null, "form-select", null,
                _co2Model.SelectedFoodCO2, value => _co2Model.SelectedFoodCO2 = value, () => _co2Model.SelectedFoodCO2,
                Localizer["Choose Food"].Value, null,
                CoTwoData.FoodTypes.Select(food => ((object)food.CO2, (object)LocalizedText(food.GermanText, food.DanishText))));
            builder.CloseElement();

            // Transport
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "mb-3 text-start");
            AddLabel(builder, 7, Localizer["Transport"].Value);
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "input-group");
            AddSelect<decimal?>(builder, 10, "text", "form-control", Localizer["Car"].Value,
                _co2Model.SelectedTransportCO2, value => _co2Model.SelectedTransportCO2 = value, () => _co2Model.SelectedTransportCO2,
                Localizer["Choose Transport"].Value, null,
                CoTwoData.Transports.Select(transport => ((object)transport.CO2, (object)LocalizedText(transport.GermanText, transport.DanishText))));
            // With nullable decimals, null != 0 is true, so fuel and distance are shown before any
            // transport is picked and hidden only when the selected transport figure is exactly 0.
            if (_co2Model.SelectedTransportCO2 != 0)
            {
                AddSelect<decimal?>(builder, 11, "text", "form-control", Localizer["Fuel"].Value,
                    _co2Model.SelectedFuelCO2, value => _co2Model.SelectedFuelCO2 = value, () => _co2Model.SelectedFuelCO2,
                    Localizer["Choose Fuel"].Value, null,
                    CoTwoData.Fuels.Select(fuel => ((object)fuel.CO2, (object)LocalizedText(fuel.GermanText, fuel.DanishText))));
                // Bound to DistanceKm through Value, ValueChanged and ValueExpression, the same
                // three-part binding AddSelect builds for selects.
                builder.OpenComponent<InputNumber<decimal?>>(12);
                builder.AddAttribute(13, "type", "number");
                builder.AddAttribute(14, "class", "form-control");
                builder.AddAttribute(15, "placeholder", Localizer["KM"].Value);
                builder.AddComponentParameter(16, "Value", _co2Model.DistanceKm);
                builder.AddComponentParameter(17, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, (decimal? value) => _co2Model.DistanceKm = value));
                builder.AddComponentParameter(18, "ValueExpression", (Expression<Func<decimal?>>)(() => _co2Model.DistanceKm));
                builder.CloseComponent();
            }
            builder.CloseElement();
            builder.CloseElement();

            // Energy
            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "mb-3 text-start");
            AddLabel(builder, 21, Localizer["EnergyConsume"].Value);
            AddSelect<decimal?>(builder, 22, "text", "form-control", Localizer["Energy"].Value,
                _co2Model.EnergyConsumptionCO2, value => _co2Model.EnergyConsumptionCO2 = value, () => _co2Model.EnergyConsumptionCO2,
                Localizer["Choose Energy"].Value, null,
                CoTwoData.Energys.Select(energy => ((object)energy.CO2, (object)LocalizedText(energy.GermanText, energy.DanishText))));
            builder.CloseElement();

            // Shopping
            builder.OpenElement(23, "div");
            builder.AddAttribute(24, "class", "mb-3 text-start");
            AddLabel(builder, 25, Localizer["Shopping"].Value);
            builder.OpenElement(26, "div");
            builder.AddAttribute(27, "class", "input-group");
            AddSelect<decimal?>(builder, 28, "text", "form-control", Localizer["Shopping"].Value,
                _co2Model.SelectedShoppingCO2, value => _co2Model.SelectedShoppingCO2 = value, () => _co2Model.SelectedShoppingCO2,
                Localizer["Choose Shopping"].Value, null,
                CoTwoData.Shoppings.Select(shopping => ((object)shopping.CO2, (object)LocalizedText(shopping.GermanText, shopping.DanishText))));
            AddSelect<decimal?>(builder, 29, "text", "form-control", null,
                _co2Model.SelectedElectronicsCO2, value => _co2Model.SelectedElectronicsCO2 = value, () => _co2Model.SelectedElectronicsCO2,
                Localizer["Choose Electronics"].Value, null,
                CoTwoData.Electronics.Select(electronics => ((object)electronics.CO2, (object)LocalizedText(electronics.GermanText, electronics.DanishText))));
            builder.CloseElement();
            builder.CloseElement();

            // Streaming and social media
            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "class", "mb-3 text-start");
            AddLabel(builder, 32, Localizer["StreamSocial"].Value);
            builder.OpenElement(33, "div");
            builder.AddAttribute(34, "class", "input-group");
            // Nullable int binding, so the choose option with a valueless attribute maps to null
            // instead of an hour.
            AddSelect<int?>(builder, 35, "text", "form-control", null,
                _co2Model.StreamHour, value => _co2Model.StreamHour = value, () => _co2Model.StreamHour,
                Localizer["Choose Hour"].Value, null,
                Hours.Select(hour => ((object)hour, (object)hour)));
            // Non-nullable int binding, so the choose option gets the explicit value "0" and means
            // zero minutes.
            AddSelect<int>(builder, 36, "text", "form-control", null,
                _co2Model.StreamMinuts, value => _co2Model.StreamMinuts = value, () => _co2Model.StreamMinuts,
                Localizer["Choose Minuts"].Value, "0",
                Minutes.Select(minute => ((object)minute, (object)minute)));
            builder.CloseElement();
            builder.CloseElement();

            // Submit
            builder.OpenElement(37, "button");
            builder.AddAttribute(38, "class", "submitBtn");
            builder.AddAttribute(39, "type", "submit");
            builder.AddContent(40, Localizer["Calculate"].Value);
            builder.CloseElement();

            // Back
            builder.OpenElement(41, "button");
            builder.AddAttribute(42, "class", "backBtn");
            builder.AddAttribute(43, "type", "button");
            // Type button keeps this click from submitting the form and triggering validation.
            builder.AddAttribute(44, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
            builder.AddContent(45, Localizer["Cancel"].Value);
            builder.CloseElement();
        }

        /// <summary>
        /// Wraps the label in a region so its internal sequence numbers 0 to 2 stay local and the
        /// caller's sequence marks the whole block.
        /// </summary>
        private static void AddLabel(RenderTreeBuilder builder, int sequence, string text)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "label");
            builder.AddAttribute(1, "class", "form-label");
            builder.AddContent(2, text);
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Builds an InputSelect for any value type inside its own region; type and placeholder
        /// attributes are emitted only when not null, and options are given as value/text pairs.
        /// </summary>
        private void AddSelect<TValue>(RenderTreeBuilder builder, int sequence, string type, string cssClass, string placeholder,
            TValue value, Action<TValue> setValue, Expression<Func<TValue>> valueExpression,
            string chooseText, string chooseValue, IEnumerable<(object Value, object Text)> options)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<InputSelect<TValue>>(0);
            if (type != null)
            {
                builder.AddAttribute(1, "type", type);
            }
            builder.AddAttribute(2, "class", cssClass);
            if (placeholder != null)
            {
                builder.AddAttribute(3, "placeholder", placeholder);
            }
            builder.AddComponentParameter(4, "Value", value);
            builder.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<TValue>(this, setValue));
            builder.AddComponentParameter(6, "ValueExpression", valueExpression);
            // The options sequence is enumerated every time the select renders, so the LINQ
            // projections over CoTwoData and LocalizedText rerun on each render.
            builder.AddComponentParameter(7, "ChildContent", (RenderFragment)(optionBuilder =>
            {
                optionBuilder.OpenElement(0, "option");
                // Without a chooseValue the first option gets a bare value attribute; otherwise it
                // carries the given string.
                if (chooseValue == null)
                {
                    optionBuilder.AddAttribute(1, "value");
                }
                else
                {
                    optionBuilder.AddAttribute(1, "value", chooseValue);
                }
                optionBuilder.AddContent(2, chooseText);
                optionBuilder.CloseElement();
                // All loop options share sequences 3 to 5, which the diffing algorithm allows for
                // repeated siblings.
                foreach (var option in options)
                {
                    optionBuilder.OpenElement(3, "option");
                    optionBuilder.AddAttribute(4, "value", option.Value);
                    optionBuilder.AddContent(5, option.Text);
                    optionBuilder.CloseElement();
                }
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Only the exact culture name "de-DE" yields German text; any other culture, including
        /// "de" or "de-AT", yields the Danish text.
        /// </summary>
        private static string LocalizedText(string germanText, string danishText)
        {
            return Thread.CurrentThread.CurrentUICulture.Name == "de-DE" ? germanText : danishText;
        }

        /// <summary>
        /// Builds one GraphData per category from the model; nullable arithmetic means a null
        /// operand makes that entry's value null. Example: StreamHour 2 and StreamMinuts 30 give
        /// 150 minutes, multiplied by SocialStream.CO2 and 365; with StreamHour null the streaming
        /// value is null even when minutes are set.
        /// </summary>
        private async Task Calculate()
        {
            // Streaming is treated as a daily value and scaled by 365; the food and energy figures
            // are yearly already. Transport is treated as weekly and scaled by 52.
            int days = 365;
            int week = 52;
            // Read once and stamped onto every entry so all GraphData items carry the same culture
            // name.
            var lang = Thread.CurrentThread.CurrentUICulture.Name;
            List<GraphData> graphDatas = new List<GraphData>()
            {
                new GraphData(){Name="Food",Value=_co2Model.SelectedFoodCO2, Language=lang},
                new GraphData(){Name="Shopping",Value=_co2Model.SelectedShoppingCO2 + _co2Model.SelectedElectronicsCO2, Language=lang},
                new GraphData(){Name="Energy",Value=_co2Model.EnergyConsumptionCO2, Language=lang},
                new GraphData(){Name="Streaming",Value=((_co2Model.StreamHour*60) + _co2Model.StreamMinuts) * (decimal?)CoTwoData.SocialStream.CO2 * days, Language=lang}
               
            };
            // Transport is computed only when a fuel figure above 0 and a distance exist; a null
            // transport figure also passes the first test, which makes the division and the result
            // null. Example: distance 100, transport 20, fuel 2.5 gives (100 / 20) * 2.5 = 12.5,
            // times 52 = 650.
            if (_co2Model.SelectedTransportCO2 != 0 && _co2Model.SelectedFuelCO2 > 0 && _co2Model.DistanceKm != null)
            {
                graphDatas.Add(new GraphData() { Name = "Transport", Value = ((_co2Model.DistanceKm / _co2Model.SelectedTransportCO2) * _co2Model.SelectedFuelCO2) * week, Language = lang });
            }
            else
            {
                // Falls back to 0 rather than null, so the Transport entry is always present as
                // the last item.
                graphDatas.Add(new GraphData() { Name = "Transport", Value = 0, Language = lang });
            }
            // Awaiting lets the parent process the list before the submit handler finishes; with
            // no delegate bound, nothing receives the data.
            await OnCalculate.InvokeAsync(graphDatas);
        }
        /// <summary>
        /// Only raises OnGoBack; navigation is left to the parent's handler.
        /// </summary>
        private async Task GoBack()
        {
            await OnGoBack.InvokeAsync();
        }

        /// <summary>
        /// Supplies the InteractiveServer render mode to the attribute applied on the class.
        /// </summary>
        private sealed class InteractiveServerRenderModeAttribute : RenderModeAttribute
        {
            public override IComponentRenderMode Mode => RenderMode.InteractiveServer;
        }

    }
}
