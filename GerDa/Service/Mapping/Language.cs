/*
 * Chooses which source text GenericMapper copies into Text; Danish is value 0.
 */
namespace GerDa.Service.Mapping
{
    public enum Language {  Danish, German }
}
