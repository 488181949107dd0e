/*
 * Checks the print-preparation formatters and the log writer. PTypeImpression and
 * PStatutImpression turn an enum value, its number or its numeric text into the label before '='
 * in that value's Description, and give "" for missing or unreadable input. Log is checked by
 * capturing what it writes to Console.Out.
 */
using System;
using System.IO;
using CronDesigner.PreparationImpression;
using TemplateObjet;
using TemplateRecord.SQL.Bean;
using Xunit;

namespace Tests
{
    public class ManagePrepaImpressionTests
    {
        [Fact]
        public void PTypeImpression_donne_le_libelle_style_du_type()
        {
            // "duplicata=D" gives "duplicata", which Style capitalises; 0 finds Original by its
            // number.
            Assert.Equal("Duplicata", ManagePrepaImpression.PTypeImpression(null, null, TypeImpression.Duplicata));
            Assert.Equal("Original", ManagePrepaImpression.PTypeImpression(null, null, 0));
            Assert.Equal("", ManagePrepaImpression.PTypeImpression(null, null));
            Assert.Equal("", ManagePrepaImpression.PTypeImpression(null, null, "abc"));
        }

        [Fact]
        public void PStatutImpression_donne_le_libelle_du_statut_sans_style()
        {
            // This formatter keeps the label's own case; the text "0" is read as the number of
            // EnAttente.
            Assert.Equal("Imprimée", ManagePrepaImpression.PStatutImpression(null, null, StatutImpression.Imprimee));
            Assert.Equal("En attente", ManagePrepaImpression.PStatutImpression(null, null, "0"));
            Assert.Equal("", ManagePrepaImpression.PStatutImpression(null, null, "x"));
        }

        [Fact]
        public void Log_ecrit_une_ligne_par_preparation_sous_la_section_Impression()
        {
            var sortie = new StringWriter();
            var console = Console.Out;
            // Console.Out is swapped here and restored in finally, so a failing call cannot leave
            // later tests writing into the StringWriter.
            Console.SetOut(sortie);
            try
            {
                ManagePrepaImpression.Log(new ProgressTraitment(), TypeAction.Reimpression, new[]
                {
                    new ParamsImpression { NoPrepa = " 12 ", libelle = "Tickets", nbpages = 3 },
                    new ParamsImpression { NoPrepa = "13", libelle = "Etiquettes", nbpages = 1 }
                }, null);
            }
            finally
            {
                Console.SetOut(console);
            }
            string profil = RepCommon.FormatString.Style(Parametre.CurrentUser.Params.Username);
            string date = DateTime.Now.ToShortDateString();
            var lignes = sortie.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // Expected output: the section title, then the TypeAction label, then one line per
            // preparation with NoPrepa trimmed from " 12 " to "12".
            Assert.Equal(new[]
            {
                "Impression",
                "Réimpression",
                "Réimpression de la préparation n°12 - Tickets (3 page(s)), le " + date + ", par le profil " + profil + ".",
                "Réimpression de la préparation n°13 - Etiquettes (1 page(s)), le " + date + ", par le profil " + profil + "."
            }, lignes);
        }
    }
}
