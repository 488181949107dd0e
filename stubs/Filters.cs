// Stand-in for the maker's Filters library (SQL text analysis).
namespace Filters
{
    public static class StringSQL
    {
        /// <summary>
        /// Nombre de virgules qui séparent les champs au premier niveau d'une liste SQL (hors
        /// parenthèses et chaînes) : "a, b, c" donne 2, "CONCAT(a, b), c" donne 1.
        /// </summary>
        public static int AnalytiqueVirgule(string ChampSQL)
        {
            int nb = 0, niveau = 0;
            char guillemet = '\0';
            foreach (char c in ChampSQL ?? "")
            {
                if (guillemet != '\0')
                {
                    if (c == guillemet) guillemet = '\0';
                }
                else if (c == '\'' || c == '"') guillemet = c;
                else if (c == '(') niveau++;
                else if (c == ')') niveau--;
                else if (c == ',' && niveau == 0) nb++;
            }
            return nb;
        }
    }
}
