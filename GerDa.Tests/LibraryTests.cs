/*
 * Checks the shared data library: comparison sentences built from a category name and a CO2
 * figure, and GenericMapper copying one data entry into its model with the text of the chosen
 * language.
 */
using System.Globalization;
using GerDa.Mapping.Models;
using GerDa.Service.Constants;
using GerDa.Service.Constants.Models;
using GerDa.Service.Mapping;
using GerDa.Service.Mapping.Models;
using Xunit;

namespace GerDa.Tests;

public class LibraryTests
{
    [Fact]
    public void ComparedTexts_GiveOneRoundedSentencePerUnitInOrder()
    {
        // Sets the culture first, so the formatted figures use the Danish decimal comma, which
        // also shows in the German sentences below.
        CultureInfo.CurrentCulture = new CultureInfo("da-DK");
        // With 1600 the three sentences come in a fixed order, and a fraction like 9411,76 keeps
        // two decimals while whole results show none.
        Assert.Equal(new[]
        {
            "Dit mad forbrug svar til at flyve 2 gange på Økonomiklasse",
            "Dit mad forbrug svar til at drikke 9411,76 dåse Coca-Cola",
            "Dit mad forbrug svar til at spise 4000 æbler",
        }, CoTwoData.GetComparedTextDanish("Mad", 1600));
        Assert.Equal(new[]
        {
            "Dein essen verbrauch entspricht 2 Economy class zu Fliegen",
            "Dein essen verbrauch entspricht 9411,76 dose Coca-Cola",
            "Dein essen verbrauch entspricht 4000 Äpfel",
        }, CoTwoData.GetComparedTextGerman("Essen", 1600));
    }

    [Fact]
    public void Map_FillsIdFigureAndTextInTheChosenLanguage()
    {
        // Index 1 is the second entry, whose ID is 2.
        var danish = GenericMapper.Map<FoodType, FoodTypeModel>(CoTwoData.FoodTypes[1], Language.Danish);
        Assert.Equal((2, 2463.75, "Øksekød hver dag (250g)"), (danish.FoodTypeID, danish.CO2.Value, danish.Text));

        var shopping = GenericMapper.Map<Shopping, ShoppingModel>(CoTwoData.Shoppings[1], Language.German);
        Assert.Equal((2, 225d, "Shopping 1-6 Mal(e) im Jahr"), (shopping.ShoppingID, shopping.CO2.Value, shopping.Text));

        var electronics = GenericMapper.Map<Electronics, ElectronicsModel>(CoTwoData.Electronics[2], Language.German);
        Assert.Equal((3, 38.25, "Das Handy wird alle zwei Jahre ausgetauscht"), (electronics.ElectronicsId, electronics.CO2, electronics.Text));
    }
}
