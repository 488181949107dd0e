/*
 * Tests the card-type dialog built on a MetierTypeCarteClient. Both gift lists are filled from its
 * selectors when the dialog is constructed, and the "sans RB" box is enabled only while "sans
 * remise" is checked. Validating a list reloads it from the business object.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Clients.Carte;
using piu_Clients;
using VegaControl;
using Xunit;

namespace Tests
{
    public class ParamTypeCarteModifTests
    {
        static readonly string[] Cadeaux = { "Bon d'achat", "Parfum" };

        [Fact]
        public void Ouvrir_le_type_de_carte_remplit_les_deux_listes_de_cadeaux()
        {
            using (var dialogue = new ParamTypeCarteModif(new MetierTypeCarteClient(Cadeaux)))
            {
                Assert.Equal(Cadeaux, Outils.Champ<TWListe>(dialogue, "TWListeFideliteCadeaux").Liste);
                Assert.Equal(Cadeaux, Outils.Champ<TWListe>(dialogue, "TWListePointCadeaux").Liste);
            }
        }

        [Fact]
        public void Sans_remise_active_ou_desactive_sans_RB_sans_toucher_sa_coche()
        {
            using (var dialogue = new ParamTypeCarteModif(new MetierTypeCarteClient(Cadeaux)))
            {
                var sansRemise = Outils.Champ<CheckBox>(dialogue, "vCheckSansRemise");
                var sansRB = Outils.Champ<CheckBox>(dialogue, "vChecksansRB");
                Assert.False(sansRB.Enabled);
                sansRemise.Checked = true;
                Assert.True(sansRB.Enabled);
                sansRB.Checked = true;
                sansRemise.Checked = false;
                Assert.False(sansRB.Enabled);
                // Disabling the box leaves its check as it was.
                Assert.True(sansRB.Checked);
            }
        }

        [Theory]
        [InlineData("TWListeFideliteCadeaux")]
        [InlineData("TWListePointCadeaux")]
        public void Valider_une_liste_la_recharge_depuis_l_objet_metier(string nomListe)
        {
            using (var dialogue = new ParamTypeCarteModif(new MetierTypeCarteClient(Cadeaux)))
            {
                var liste = Outils.Champ<TWListe>(dialogue, nomListe);
                // These edits change only the list object held by the TWListe; GetSelecteurs hands
                // out a new copy each time, so the business object is not touched.
                liste.Liste.Add("Montre");
                liste.Liste.Remove("Parfum");
                // Clicking the list's only Button raises EventApresValidation, after which Liste
                // is expected to equal the original selectors again.
                Outils.Declenche(liste.Controls.OfType<Button>().Single(), "OnClick", EventArgs.Empty);
                Assert.Equal(Cadeaux, liste.Liste);
            }
        }
    }
}
