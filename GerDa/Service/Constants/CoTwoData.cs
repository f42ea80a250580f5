/*
 * Holds fixed option data with CO2 figures for streaming, energy, shopping, food, fuel, transport
 * and electronics, each option carrying both Danish and German text, and turns a CO2 amount into
 * comparison sentences. The public data sit in static readonly fields that are built once, when
 * the class is first used, and the lists are exposed through read-only wrappers. The two
 * GetComparedText methods divide a given CO2 amount by each entry of a private comparison list and
 * build one sentence per entry, in Danish or in German.
 */
using System.Collections.Generic;
using GerDa.Service.Constants.Models;

namespace GerDa.Service.Constants
{
    public static class CoTwoData
    {
        #region CO2 Data

        #region Streams
        /// <summary>
        /// A single Streams entry rather than a list, and its texts describe a per-minute figure.
        /// </summary>
        public static readonly Streams SocialStream = new Streams
        {
            SocialStreamID = 1,
            DanishText = "Stream pr min",
            GermanText = "Stream pro Minute",
            CO2 = 0.001144
        };
        #endregion

        #region Energy
        /// <summary>
        /// AsReadOnly makes Add, Remove and index assignment through this IList throw
        /// NotSupportedException, but each element keeps its public setters and can still be
        /// changed in place.
        /// </summary>
        public static readonly IList<Energy> Energys = new List<Energy>
        {
            new()
            {
                // Energy.CO2 is double?, so the integer literals 0 and 100 convert to it
                // implicitly.
                EnergyID = 1,
                DanishText = "Slukker altid tv, pc og lys når det ikke bruges",
                GermanText = "Schalte immer den Pc, Fernseher und das Licht aus, wenn es nicht gebraucht wird",
                CO2 = 0
            },
            new()
            {
                EnergyID = 2,
                DanishText = "Glemmer tit at slukke pc, tv og lys når det ikke bruges",
                GermanText = "Vergesse oft den PC, Fernseher und das Licht auszuschalten, wenn es nicht gebraucht wird",
                CO2 = 100
            }
        }.AsReadOnly();
        #endregion

        #region Shopping
        public static readonly IList<Shopping> Shoppings = new List<Shopping>
        {
            new()
            {
                // These CO2 products are constant expressions: 12 * 45 = 540, 5 * 45 = 225 and 24
                // * 45 = 1080; entries are in ID order, not CO2 order.
                ShoppingID = 1,
                DanishText = "Køber nyt tøj engang om måneden",
                GermanText = "Shopping 1-3 Mal(e) im Monat",
                CO2 = 12 * 45
            },
            new()
            {
                ShoppingID = 2,
                DanishText = "Køber nyt tøj et par gange om året",
                GermanText = "Shopping 1-6 Mal(e) im Jahr",
                CO2 = 5 * 45
            },
            new()
            {
                ShoppingID = 3,
                DanishText = "Følger med nyeste trends og køber nyt tit",
                GermanText = "Shopping 1-2 Mal(e) in der Woche",
                CO2 = 24 * 45
            },
            new()
            {
                ShoppingID = 4,
                DanishText = "Køber kun genbrug",
                GermanText = "Kauft nur recycelt",
                CO2 = 0
            }
        }.AsReadOnly();
        #endregion

        #region FoodType
        public static readonly IList<FoodType> FoodTypes = new List<FoodType>
        {
            new()
            {
                // The (double) cast on the next entry matters, because 9855 / 4 in integers gives
                // 2463 while the cast gives 2463.75. The others give 1131.5 / 4 = 282.875, 2883.5
                // / 4 = 720.875 and (double)5548 / 4 = 1387.
                FoodTypeID = 1,
                DanishText = "Veganer",
                GermanText = "Veganer",
                CO2 = 0
            },
            new()
            {
                FoodTypeID = 2,
                DanishText = "Øksekød hver dag (250g)",
                GermanText = "Rindfleisch pro Tag (250g)",
                CO2 = (double)9855 / 4
            },
            new()
            {
                FoodTypeID = 3,
                DanishText = "Kylling hver dag ",
                GermanText = "Hänchen pro Tag",
                CO2 = 1131.5 / 4
            },
            new()
            {
                FoodTypeID = 4,
                DanishText = "Fisk hver dag ",
                GermanText = "Fisch pro Tag",
                CO2 = 2883.5 / 4
            },
            new()
            {
                FoodTypeID = 5,
                DanishText = "Blandet mellem fisk, kylling og øksekød(300g)",
                GermanText = "Gemischt zwischen Fisch, Hänchen und Rindfleisch(300g)",
                CO2 = (double)5548 / 4
            },
        }.AsReadOnly();
        #endregion

        #region Fuel
        public static readonly IList<Fuel> Fuels = new List<Fuel>
        {
            new()
            {
                // Only two fuels are listed, and their CO2 values are small decimals, unlike the
                // whole-number figures in most other lists.
                FuelID = 1,
                DanishText = "Benzin",
                GermanText = "Benzin",
                CO2 = 2.178
            },
            new()
            {
                FuelID = 2,
                DanishText = "Diesel",
                GermanText = "Diesel",
                CO2 = 2.420
            },
        }.AsReadOnly();
        #endregion

        #region Transport
        public static readonly IList<Transport> Transports = new List<Transport>
        {
            new()
            {
                // IDs 1 to 3 carry CO2 0, while the car options carry values from 12 to 26.
                TransportID = 1,
                DanishText = "El-bil",
                GermanText = "E-Auto",
                CO2 = 0
            },
            new()
            {
                TransportID = 2,
                DanishText = "Gå og cykler",
                GermanText = "Gehen und Fahrrad fahren",
                CO2 = 0
            },
            new()
            {
                TransportID = 3,
                DanishText = "Offentlig transport",
                GermanText = "Öffentlicher Transport",
                CO2 = 0
            },
            new()
            {
                TransportID = 4,
                DanishText = "Stationcar mindre end 10 år gammel",
                GermanText = "Stationcar weniger als 10 Jahre alt",
                CO2 = 18
            },
            new()
            {
                TransportID = 5,
                DanishText = "Stationcar mere end 10 år gammel",
                GermanText = "Stationcar mehr als 10 Jahre alt",
                CO2 = 12
            },
            new()
            {
                TransportID = 6,
                DanishText = "Person bil mindre end 10 år gammel",
                GermanText = "PKW weniger als 10 Jahre alt",
                CO2 = 26
            },
            new()
            {
                TransportID = 7,
                DanishText = "Person bil mere end 10 år gammel",
                GermanText = "PKW mehr als 10 Jahre alt",
                CO2 = 16
            },
            new()
            {
                TransportID = 8,
                DanishText = "Hybrid bil",
                GermanText = "Hybrid Auto",
                CO2 = 20
            },
        }.AsReadOnly();
        #endregion

        #region Electronics
        public static readonly IList<Electronics> Electronics = new List<Electronics>
        {
            new()
            {
                // Electronics.CO2 is a non-nullable double here, so each entry always has a
                // number: 76.5 / 4 = 19.125 and 76.5 / 2 = 38.25.
                ElectronicsId = 1,
                DanishText = "Mobil udskiftes når den går i stykker",
                GermanText = "Das Handy wird ersetzt, wenn es kaputt geht",
                CO2 = 76.5 / 4
            },
            new()
            {
                ElectronicsId = 2,
                DanishText = "Mobil udskiftes engang om året",
                GermanText = "Das Handy wird einmal im Jahr ausgetauscht",
                CO2 = 76.5
            },
            new()
            {
                ElectronicsId = 3,
                DanishText = "Mobil udskiftes hver andet året",
                GermanText = "Das Handy wird alle zwei Jahre ausgetauscht",
                CO2 = 76.5 / 2
            },
            new()
            {
                ElectronicsId = 4,
                DanishText = "Jeg elsker elektronik, udkifter tit",
                GermanText = "Ich liebe Elektronik, wechsle oft aus",
                CO2 = 400
            }
        }.AsReadOnly();
        #endregion

        #region Compare
        /// <summary>
        /// This is a private, non-readonly List, read only by the two GetComparedText methods, and
        /// each entry's CO2 serves as a divisor.
        /// </summary>
        private static List<Compare> CO2Equivalents = new()
        {
            new()
            {
                // Nothing in this class reads CompareID; the methods use only CO2 and the name and
                // text strings.
                CompareID = 1,
                DanishName = "gange på Økonomiklasse",
                DanishText = "at flyve ",
                GermanName = "Economy class zu Fliegen",
                CO2 = 800,
            },

             new()
            {
                CompareID = 1,
                DanishName = "dåse Coca-Cola",
                DanishText = "at drikke ",
                GermanName = "dose Coca-Cola",
                CO2 = 0.17,
            },
             new()
            {
                CompareID = 3,
                DanishName = "æbler",
                DanishText = "at spise ",
                GermanName = "Äpfel",
                CO2 = 0.4,
            },
        };

        /// <summary>
        /// Returns one Danish sentence per entry in CO2Equivalents, in list order, so three
        /// strings. A null name makes ToLower throw NullReferenceException.
        /// </summary>
        public static List<string> GetComparedTextDanish(string name, double co2)
        {
            List<string> texts = new List<string>();

            foreach (var cO2Equivalent in CO2Equivalents)
            {
                // Example: co2 = 1600 gives 2 for the 800 entry, about 9411.76 for 0.17 after
                // rounding, and 4000 for 0.4; co2 = 0 gives 0 for each.
                var result = co2 / cO2Equivalent.CO2;
                // Math.Round to two digits rounds midpoints to even, and interpolation formats the
                // number with the current culture, so the decimal separator follows it.
                texts.Add($"Dit {name.ToLower()} forbrug svar til {cO2Equivalent.DanishText}{System.Math.Round(result, 2)} {cO2Equivalent.DanishName}");
            }

            return texts;
        }

        /// <summary>
        /// Works like the Danish version but builds a German sentence frame from GermanText and
        /// GermanName.
        /// </summary>
        public static List<string> GetComparedTextGerman(string name, double co2)
        {
            List<string> texts = new List<string>();

            foreach (var cO2Equivalent in CO2Equivalents)
            {
                var result = co2 / cO2Equivalent.CO2;
                texts.Add($"Dein {name.ToLower()} verbrauch entspricht {cO2Equivalent.GermanText}{System.Math.Round(result, 2)} {cO2Equivalent.GermanName}");
            }

            return texts;
        }
        #endregion
        #endregion
    }
}
