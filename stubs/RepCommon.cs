// Stand-in for the maker's RepCommon library (column formats, enum descriptions, text styling).
using System;
using System.ComponentModel;

namespace RepCommon
{
    /// <summary>
    /// Format d'affichage d'une colonne de liste.
    /// </summary>
    public enum ColumnCasing
    {
        Normal, formatAmount, formatAmountNG, formatPrixUnitaire, formatFloat, formatInteger, formatMoney, formatBouton, formatImage
    }

    public static class EnumDescription
    {
        /// <summary>
        /// Retourne la Description d'une valeur d'énumération, sinon son nom.
        /// </summary>
        public static string ReturnDescription(Enum Valeur)
        {
            var champ = Valeur.GetType().GetField(Valeur.ToString());
            var attribut = champ == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(champ, typeof(DescriptionAttribute));
            return attribut != null ? attribut.Description : Valeur.ToString();
        }
    }

    public static class FormatString
    {
        /// <summary>
        /// Met la première lettre en majuscule.
        /// </summary>
        public static string Style(string Texte)
        {
            if (string.IsNullOrEmpty(Texte))
                return Texte;
            return char.ToUpper(Texte[0]) + Texte.Substring(1);
        }
    }
}
