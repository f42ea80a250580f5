/*
 * Builds a new TDestination and copies public properties into it from TSource by reflection,
 * pairing each destination property with the source property of the same name. A destination
 * property named Text is filled from GermanText or DanishText, depending on the language passed
 * in.
 */
using System.Linq;
using System.Reflection;

namespace GerDa.Service.Mapping
{
    public static class GenericMapper
    {
        public static TDestination Map<TSource, TDestination>(TSource source, Language language)
            where TDestination : new()
        {
            TDestination dest = new TDestination();
            PropertyInfo[] sourceProps = typeof(TSource).GetProperties();
            PropertyInfo[] destProps = typeof(TDestination).GetProperties();

            foreach (var destProp in destProps)
            {
                // Name matching is ordinal and case-sensitive, and destination properties with no
                // match keep their default values.
                var sourceProp = sourceProps.FirstOrDefault(p => p.Name.Equals(destProp.Name));

                if (destProp.Name == "Text")
                {
                    // Any language other than German, Danish included, reads DanishText.
                    string sourcePropName = language == Language.German ? "GermanText" : "DanishText";
                    sourceProp = sourceProps.FirstOrDefault(p => p.Name.Equals(sourcePropName));
                }

                if (sourceProp != null && sourceProp.CanRead && destProp.CanWrite)
                {
                    object value = sourceProp.GetValue(source);
                    // SetValue throws ArgumentException when the value's runtime type cannot be
                    // assigned to the destination property type.
                    destProp.SetValue(dest, value);
                }
            }
            return dest;
        }
    }
}
