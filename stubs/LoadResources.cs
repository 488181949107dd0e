// Stand-in for the maker's LoadResources library (language packs). French is the source language
// and no language pack ships, so a text is given back as it is.
namespace LoadResources
{
    public static class LoadPack
    {
        public static string Translate(string Texte)
        {
            return Texte;
        }

        public static string StringFormat(string Format, params object[] Args)
        {
            return string.Format(Translate(Format), Args);
        }
    }
}
