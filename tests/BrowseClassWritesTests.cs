/*
 * Tests BrowseClassWrites, a list whose rows come from a TClassWrites collection, along with
 * column SQL field counting, the column collection view and BrowseForceTri sorting. Each list test
 * builds its list with Liste, whose delegates log to _Journal, hide one record and fill cells. It
 * then calls GeneListeNonThread, AddLigne or ForceRefrechLigne and checks the rows, the selection,
 * cell appearance and the total row that Totaux reads by reflection. xUnit creates a new instance
 * for each test, so _Journal starts empty every time.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Browse;
using GestionBase.ClassWrite;
using Listes;
using RepCommon;
using Xunit;
using BrowseSQL = Browse.Browse;

namespace Tests
{
    public class BrowseClassWritesTests
    {
        /// <summary>
        /// Test record; Prix holds pairs of an amount and a currency code, which the list totals
        /// per currency in _TotauxMonnaies rather than in the total row.
        /// </summary>
        class Vente : TClassWrite
        {
            public string Nom;
            public int Qte;
            public double Montant;
            public object[] Prix;
            public bool Suspecte;
        }

        /// <summary>
        /// Records the order of calls: "Action" once, then each record's name as its row is filled.
        /// </summary>
        readonly List<string> _Journal = new List<string>();

        /// <summary>
        /// Colonnes : Nom, Qte (entier), Montant, Prix (monnaies), toutes avec total sauf Nom.
        /// </summary>
        BrowseClassWrites Liste(params Vente[] ventes)
        {
            var liste = new BrowseClassWrites { LigneTotal = true, Quarantaine = true, ClassWrites = new TClassWrites() };
            liste.ClassWrites.AddRange(ventes);
            liste.Columns.AddRange(new[]
            {
                new BColumnHeader { Text = "Nom" },
                new BColumnHeader { Text = "Qte", FormatChamp = ColumnCasing.formatInteger, AutoTotal = true },
                new BColumnHeader { Text = "Montant", FormatChamp = ColumnCasing.formatAmount, AutoTotal = true },
                new BColumnHeader { Text = "Prix", FormatChamp = ColumnCasing.formatMoney, AutoTotal = true }
            });
            // The first test expects Action to run once, before any row is filled.
            liste.Action = delegate { _Journal.Add("Action"); };
            // Setting afficher to false keeps the record named "cachée" out of Items and out of
            // the totals, and keeps AppelLigneParLigne from being called for it, as the journal
            // shows.
            liste.ControleLigneParLigne = delegate (TClassWrites cws, TClassWrite cw, ref bool afficher) { afficher = ((Vente)cw).Nom != "cachée"; };
            liste.AppelLigneParLigne = delegate (TClassWrites cws, TClassWrite cw, BListViewItem ligne)
            {
                var v = (Vente)cw;
                _Journal.Add(v.Nom);
                ligne.data[0].donnee = v.Nom;
                ligne.data[1].donnee = v.Qte;
                ligne.data[2].donnee = v.Montant;
                ligne.data[3].donnee = v.Prix;
                // Cell 5 lies beyond the four columns; the first test expects a "1" here to show
                // every cell of that row in bold.
                ligne.data[5].donnee = v.Suspecte ? "1" : "0";
            };
            return liste;
        }

        /// <summary>
        /// donneeTotal is private, so it is read by reflection; its cell i holds the total of
        /// column i in Donnee.
        /// </summary>
        static BListViewItem Totaux(BrowseClassWrites liste)
        {
            return Outils.Champ<BListViewItem>(liste, "donneeTotal");
        }

        [Fact]
        public void GeneListeNonThread_liste_les_enregistrements_et_leurs_totaux()
        {
            // Expected totals, with the hidden record left out: Qte 2 + 3 = 5, Montant 1.25 + 2.5
            // = 3.75, EUR 10 + 5 = 15, USD 2.
            var a = new Vente { Nom = "a", Qte = 2, Montant = 1.25, Prix = new object[] { 10.0, "EUR" } };
            var b = new Vente { Nom = "b", Qte = 3, Montant = 2.5, Prix = new object[] { 5.0, "EUR", 2.0, "USD" }, Suspecte = true };
            var liste = Liste(a, new Vente { Nom = "cachée", Qte = 100 }, b);
            // Set before generation; b lands on row 1 once the hidden record is dropped, and
            // Selected is expected to report that row.
            liste.SelectReference = b;

            liste.GeneListeNonThread();

            Assert.Equal(new[] { "Action", "a", "b" }, _Journal);
            Assert.Equal(new object[] { "a", "b" }, liste.Items.Select(l => l.data[0].donnee));
            Assert.Same(b, liste.GetChampDeReference(1));
            Assert.Equal(1, liste.Selected);
            Assert.All(liste.Items[0].data, c => Assert.Equal(BListViewItem.Apparences.normal, c.Apparence));
            Assert.All(liste.Items[1].data, c => Assert.Equal(BListViewItem.Apparences.bold, c.Apparence));
            // Integer totals come back as long; the money column leaves its total cell null and
            // keeps its sums per currency instead.
            Assert.Equal(5L, Totaux(liste).data[1].Donnee);
            Assert.Equal(3.75, Totaux(liste).data[2].Donnee);
            Assert.Null(Totaux(liste).data[3].Donnee);
            Assert.Equal(new Dictionary<string, double> { { "EUR", 15.0 }, { "USD", 2.0 } }, liste._TotauxMonnaies[3]);
        }

        [Fact]
        public void GeneListeNonThread_arrondit_le_total_flottant_et_repart_de_zero()
        {
            var liste = Liste(new Vente { Nom = "a", Prix = new object[] { 4.0, "EUR" } });
            liste.Columns[1].FormatChamp = ColumnCasing.formatFloat;
            // Added after Liste's delegate, so it overwrites cell 1 with 2.75 after Qte has been
            // written there.
            liste.AppelLigneParLigne += delegate (TClassWrites cws, TClassWrite cw, BListViewItem ligne) { ligne.data[1].donnee = 2.75; };
            // Generating twice checks that totals restart from zero: EUR stays 4.0 instead of
            // becoming 8.0, and the float total 2.75 is rounded to 3 and stored as long.
            liste.GeneListeNonThread();
            liste.GeneListeNonThread();
            Assert.Equal(3L, Totaux(liste).data[1].Donnee);
            Assert.Equal(4.0, liste._TotauxMonnaies[3]["EUR"]);
        }

        [Fact]
        public void AddLigne_ajoute_ou_insere_l_enregistrement_et_sa_ligne()
        {
            var a = new Vente { Nom = "a", Qte = 2, Montant = 1.5 };
            var liste = Liste(a);
            liste.GeneListeNonThread();
            var b = new Vente { Nom = "b", Qte = 4, Montant = 2.25, Prix = new object[] { 3.0, "EUR" } };
            var c = new Vente { Nom = "c", Qte = 1, Montant = 1 };

            // Appending b is expected to select it and set SelectReference; passing index 0 next
            // inserts c at the top and selects it.
            liste.AddLigne(b, true);
            Assert.Equal(1, liste.Selected);
            Assert.Same(b, liste.SelectReference);
            liste.AddLigne(c, true, 0);
            Assert.Equal(0, liste.Selected);
            Assert.Same(c, liste.SelectReference);
            // A null record is ignored: ClassWrites ends with four entries (c, a, b and the hidden
            // one), while Items shows only c, a and b.
            liste.AddLigne(null, true);
            liste.AddLigne(new Vente { Nom = "cachée", Qte = 50 }, false);

            Assert.Equal(new TClassWrite[] { c, a, b }, liste.ClassWrites.Take(3));
            Assert.Equal(4, liste.ClassWrites.Count);
            Assert.Equal(new object[] { "c", "a", "b" }, liste.Items.Select(l => l.data[0].donnee));
            // Totals count only shown rows: Qte 1 + 2 + 4 = 7 with the hidden 50 left out, and
            // Montant 1 + 1.5 + 2.25 = 4.75.
            Assert.Equal(7L, Totaux(liste).data[1].Donnee);
            Assert.Equal(4.75, Totaux(liste).data[2].Donnee);
            Assert.Equal(3.0, liste._TotauxMonnaies[3]["EUR"]);
        }

        [Fact]
        public void AddLigne_sans_collection_ne_fait_rien()
        {
            var liste = Liste();
            liste.ClassWrites = null;
            liste.AddLigne(new Vente { Nom = "a" }, true);
            Assert.Empty(liste.Items);
        }

        [Fact]
        public void ForceRefrechLigne_remplit_de_nouveau_une_ligne_depuis_son_enregistrement()
        {
            var a = new Vente { Nom = "a" };
            var b = new Vente { Nom = "b" };
            var liste = Liste(a, b);
            liste.GeneListeNonThread();
            a.Nom = "a2";
            b.Nom = "b2";

            // With no argument, the selected row is refreshed; no SelectReference was set, so row
            // 0 still shows "a".
            liste.ForceRefrechLigne();
            Assert.Equal("a", liste.Items[0].data[0].donnee);
            liste.Selected = 1;
            liste.ForceRefrechLigne();
            Assert.Equal("b2", liste.Items[1].data[0].donnee);
            // Indexes 2 and -1 are out of range and are expected to change nothing.
            liste.ForceRefrechLigne(2);
            liste.ForceRefrechLigne(-1);
            Assert.Equal("a", liste.Items[0].data[0].donnee);
            liste.ForceRefrechLigne(0);
            Assert.Equal("a2", liste.Items[0].data[0].donnee);
        }

        [Fact]
        public void ChampSQL_compte_les_champs_sous_le_verrou_de_son_Browse()
        {
            var browse = new BrowseSQL();
            var colonne = new BrowseColumnHeader();
            browse.Columns.Add(colonne);
            Task ecriture;
            // Setting ChampSQL on a column attached to a Browse takes browse._MutexSQL, so while
            // the test holds that lock the write must still be waiting after 200 ms.
            lock (browse._MutexSQL)
            {
                // The setter runs on another thread because Monitor locks are re-entrant: on the
                // test's own thread it would enter the lock and not wait.
                ecriture = Task.Run(() => colonne.ChampSQL = "CONCAT(nom, ', ', prenom), ville, 'a,b'");
                Assert.False(ecriture.Wait(200));
            }
            ecriture.Wait();
            // NBChamp counts top-level fields; commas inside the parentheses and inside the quotes
            // do not split, which leaves CONCAT(...), ville and 'a,b'.
            Assert.Equal(3, colonne.NBChamp);

            var seule = new BrowseColumnHeader { ChampSQL = "code" };
            Assert.Equal(1, seule.NBChamp);
        }

        [Fact]
        public void BrowseColumnHeaderCollection_donne_les_colonnes_de_son_Browse()
        {
            var browse = new BrowseSQL();
            var colonne = new BrowseColumnHeader();
            browse.Columns.AddRange(new[] { colonne, new BColumnHeader() });
            var colonnes = new BrowseColumnHeaderCollection(browse);
            Assert.Equal(2, colonnes.Count);
            Assert.Same(colonne, colonnes[0]);
            // An item that is not a BrowseColumnHeader reads as null instead of throwing.
            Assert.Null(colonnes[1]);
        }

        [Fact]
        public void BrowseForceTri_trie_par_les_colonnes_qui_ont_un_sens_dans_l_ordre_d_affichage()
        {
            var liste = new BrowseForceTri();
            liste.Columns.AddRange(new[] { new BColumnHeader(), new BColumnHeader(), new BColumnHeader() });
            // Columns with a StateImageIndex take part in the sort in DisplayIndex order, so
            // column 1 comes first and then column 0; column 2 is left unset.
            liste.Columns[0].StateImageIndex = 1;
            liste.Columns[0].DisplayIndex = 1;
            liste.Columns[1].StateImageIndex = 0;
            liste.Columns[1].DisplayIndex = 0;
            liste.ThreadStart = delegate (ref BListViewItem selection, BListViewItemCollection lignes)
            {
                foreach (var v in new[] { new object[] { 1, "b", "x" }, new object[] { 2, "a", "y" }, new object[] { 3, "b", "z" }, new object[] { 1, "a", "w" } })
                {
                    var ligne = new BListViewItem(4);
                    for (int i = 0; i < 3; i++)
                        ligne.data[i].donnee = v[i];
                    lignes.Add(ligne);
                }
            };
            liste.GeneListeNonThread();
            // Column 1 ascending puts the "a" rows first, and within each group column 0 descends
            // (2 before 1, 3 before 1), so here 0 means ascending and 1 descending.
            Assert.Equal(new object[] { "y", "w", "z", "x" }, liste.Items.Select(l => l.data[2].donnee));
        }
    }
}
