// Stand-in for the maker's TemplateRecord.SQL.Bean namespace (print-preparation records and their
// enumerations; a Description's text before '=' is the label, after it the stored code).
using System.ComponentModel;

namespace TemplateRecord.SQL.Bean
{
    public class ParamsImpression
    {
        public string NoPrepa;
        public string libelle;
        public int nbpages;
    }

    public enum TypeImpression
    {
        [Description("original=O")]
        Original = 0,
        [Description("duplicata=D")]
        Duplicata = 1
    }

    public enum StatutImpression
    {
        [Description("En attente=A")]
        EnAttente = 0,
        [Description("Imprimée=I")]
        Imprimee = 1,
        [Description("Annulée=X")]
        Annulee = 2
    }

    public enum TypeAction
    {
        [Description("Impression=I")]
        Impression = 0,
        [Description("Réimpression=R")]
        Reimpression = 1,
        [Description("Annulation=A")]
        Annulation = 2
    }
}
