/*
 * Tests UFichePhoto and the sort toolbox it opens on its VForm. UFichePhoto shows a page from
 * SGBDM.Replicateur's host and port in a VWebBrowser, and it treats navigations to command paths
 * such as /onVue, /onFiltre or /onRefresh as orders. The constructor gives it three columns and
 * fills its saved sort slots. Tests drive it by setting the browser's Url and by calling On...
 * handlers through Outils, and they read private fields the same way. _Chargements records
 * completed loads, so a cancelled command leaves its count unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AvForm;
using Browse;
using Browse.UserParametres;
using LienSGBDM;
using Listes;
using Listes.DragDroppers;
using VegaControl;
using Xunit;

namespace Tests
{
    public class UFichePhotoTests : IDisposable
    {
        readonly VForm _Form = new VForm();
        readonly UFichePhoto _Fiche = new UFichePhoto();
        readonly List<Uri> _Chargements = new List<Uri>();

        /// <summary>
        /// La fiche sur une VForm, avec trois colonnes (Code, Description, Date) d'une liste ; le
        /// tri 1 est défini, le tri 2 nommé « Mon tri », le tri 3 pas encore défini.
        /// </summary>
        public UFichePhotoTests()
        {
            _Form.Controls.Add(_Fiche);
            // Tests compare counts before and after an action, so loads made before this
            // subscription do not matter.
            Navigateur.DocumentCompleted += delegate (object sender, WebBrowserDocumentCompletedEventArgs e) { _Chargements.Add(e.Url); };
            var liste = new BListView();
            liste.Columns.AddRange(new[]
            {
                new BColumnHeader { Text = "Code", Width = 60 },
                new BColumnHeader { Text = "Description", Width = 200 },
                new BColumnHeader { Text = "Date", Width = 80 }
            });
            for (int i = 0; i < 3; i++)
                _Fiche.Columns.Add(liste.Columns[i]);
            // Slot 0: Code is sorted with state 0 and shown second, Description is sorted with
            // state 1 and shown first, and Date is hidden with width 0 and not sorted.
            _Fiche._SauvPosColT[0] = new[]
            {
                new PosCol { Width = 70, StateImageIndex = 0, Order = 1 },
                new PosCol { Width = 210, StateImageIndex = 1, Order = 0 },
                new PosCol { Width = 0, StateImageIndex = -1, Order = 2 }
            };
            // Slot 1 exists with empty entries and a name; slot 2 stays unset, which the toolbox
            // reports as undefined.
            _Fiche._SauvPosColT[1] = new PosCol[3];
            _Fiche._SauvName[1] = "Mon tri";
        }

        public void Dispose()
        {
            _Form.Dispose();
        }

        VWebBrowser Navigateur
        {
            get { return Outils.Champ<VWebBrowser>(_Fiche, "vWebBrowser1"); }
        }

        Control Toolbox
        {
            get { return Outils.Champ<Control>(_Form, "_Ouvert"); }
        }

        string Page(int vue)
        {
            // The page address carries the browser's current size and the view index, so it
            // changes with every resize.
            return Adresse("/fichephoto?w=" + Navigateur.Width + "&h=" + Navigateur.Height + "&indicevue=" + vue);
        }

        static string Adresse(string chemin)
        {
            return "http://" + SGBDM.Replicateur.Host + ":" + SGBDM.Replicateur.Port + chemin;
        }

        void Navigue(string chemin)
        {
            Navigateur.Url = new Uri(Adresse(chemin));
        }

        static void Clique(Control controle)
        {
            Outils.Declenche(controle, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Appui puis relâchement de la souris sur la cellule d'une ligne de la liste des tris.
        /// </summary>
        static void Souris(BListView liste, int ligneAppui, int ligneLacher, int x)
        {
            // x chooses the cell: the tests use 5 for the arrow cell and 50 for the cell holding
            // the check box and the name; the y values pick the rows where the button is pressed
            // and released.
            Outils.Declenche(liste, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, 25 + 18 * ligneAppui, 0));
            Outils.Declenche(liste, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, 25 + 18 * ligneLacher, 0));
        }

        UserParametreWeb OuvreLesTris()
        {
            Navigue("/onFiltre");
            return (UserParametreWeb)Toolbox;
        }

        UserParametreTriWeb OuvreLeTri(string bouton)
        {
            var tris = OuvreLesTris();
            var b = Outils.Champ<Control>(tris, bouton);
            // A BoutonTri is opened through its inner Button, while the clicks that apply a sort
            // go to its Label.
            Clique(b is BoutonTri ? b.Controls.OfType<Button>().Single() : b);
            return (UserParametreTriWeb)Toolbox;
        }

        [Fact]
        public void La_fiche_demande_sa_page_a_la_creation_puis_a_chaque_redimensionnement()
        {
            Assert.Equal(Page(0), Navigateur.Url.AbsoluteUri);
            int largeur = Navigateur.Width;
            // The browser follows the fiche's width, and the fiche is expected to request its page
            // again with the new size, still for view 0.
            _Fiche.Width -= 100;
            Assert.Equal(largeur - 100, Navigateur.Width);
            Assert.Equal(Page(0), Navigateur.Url.AbsoluteUri);
        }

        [Fact]
        public void Les_commandes_de_la_page_sont_obeies_et_annulees()
        {
            // The fiche cancels this command and loads view 2's page instead.
            Navigue("/onVue?2");
            Assert.Equal(Page(2), Navigateur.Url.AbsoluteUri);
            int chargements = _Chargements.Count;
            // Asking again for the view already shown, selecting a record and clearing the filter
            // are all cancelled with no load.
            Navigue("/onVue?2");
            Navigue("/onSelected?12");
            Navigue("/onFiltreClear");
            Assert.Equal(chargements, _Chargements.Count);
            Navigue("/onRefresh");
            Assert.Equal(chargements + 1, _Chargements.Count);
            Assert.Equal(Page(2), Navigateur.Url.AbsoluteUri);
            Assert.Null(Toolbox);
            // A path that is not a command passes through unchanged.
            Navigue("/photo/12.jpg");
            Assert.Equal(Adresse("/photo/12.jpg"), Navigateur.Url.AbsoluteUri);
        }

        [Fact]
        public void onFiltre_ouvre_la_boite_Tri_et_leve_EvOpenMenu()
        {
            object ouvert = null;
            _Fiche.EvOpenMenu += delegate (object sender, EventArgs e) { ouvert = sender; };
            var tris = OuvreLesTris();
            Assert.IsType<UserParametreBrowseWeb>(tris);
            Assert.Same(tris, ouvert);
            Assert.Equal("Tri", Outils.Champ<Label>(_Form, "_Titre").Text);
        }

        [Fact]
        public void Les_trois_tris_montrent_leur_nom_et_un_clic_applique_le_tri()
        {
            var tris = OuvreLesTris();
            // A defined slot is named by CalculNom from its sorted columns, an empty slot by its
            // saved name, and an unset slot by a fixed text.
            Assert.Equal("Description↑/Code↓", Outils.Champ<BoutonTri>(tris, "vTri1").Text);
            Assert.Equal("Mon tri", Outils.Champ<BoutonTri>(tris, "vTri2").Text);
            Assert.Equal("Aucun tri de défini", Outils.Champ<BoutonTri>(tris, "vTri3").Text);
            int chargements = _Chargements.Count;

            // Clicking the slot's Label copies its widths, sort states and orders onto the
            // columns, reloads the page once and closes the toolbox.
            Clique(Outils.Champ<BoutonTri>(tris, "vTri1").Controls.OfType<Label>().Single());

            Assert.Equal(new[] { 70, 210, 0 }, _Fiche.Columns.Select(c => c.Width));
            Assert.Equal(new[] { 0, 1, -1 }, _Fiche.Columns.Select(c => c.StateImageIndex));
            Assert.Equal(new[] { 1, 0, 2 }, _Fiche.Columns.Select(c => c.DisplayIndex));
            Assert.Equal(chargements + 1, _Chargements.Count);
            Assert.Null(Toolbox);
        }

        [Fact]
        public void Un_tri_pas_encore_defini_ne_change_rien()
        {
            Clique(Outils.Champ<BoutonTri>(OuvreLesTris(), "vTri3").Controls.OfType<Label>().Single());
            Assert.Equal(new[] { 60, 200, 80 }, _Fiche.Columns.Select(c => c.Width));
            Assert.Null(Toolbox);
        }

        [Fact]
        public void CalculNom_abrege_les_noms_longs_et_ne_separe_que_les_colonnes_triees()
        {
            var colonnes = new[] { "Description", "Code", "Date de livraison" }.Select(n => new BListView.myReverserClass.ColonneTri(new BColumnHeader { Text = n })).ToList();
            colonnes[0].ImageIndex = 1;
            colonnes[2].ImageIndex = 0;
            // Only columns with an ImageIndex join the name, so Code is left out. The long label
            // is cut to "Descrip…" and "Date de…", while the shorter label below keeps
            // "Description" whole, so the cut depends on the combined length rather than on each
            // name.
            Assert.Equal("Descrip…↑/Date de…↓", UserParametreWeb.CalculNom(colonnes, 0));
            colonnes[2].Nom = "Date";
            Assert.Equal("Description↑/Date↓", UserParametreWeb.CalculNom(colonnes, 0));
        }

        [Fact]
        public void Le_bouton_de_parametre_ouvre_la_definition_du_tri_de_son_emplacement()
        {
            var tri = OuvreLeTri("vTri1");
            Assert.Equal("Définition du tri", Outils.Champ<Label>(_Form, "_Titre").Text);
            // The definition lists the slot's columns by Order, each with its arrow and a box that
            // is ticked when its saved width is above 0.
            Assert.Equal(new[] { "Description", "Code", "Date" }, tri.Liste.Select(c => c.Nom));
            Assert.Equal(new object[] { "↑", "↓", "" }, tri.bListView.Items.Select(l => l.data[0].donnee));
            Assert.Equal(new object[] { "☑ Description", "☑ Code", "☐ Date" }, tri.bListView.Items.Select(l => l.data[1].donnee));

            tri = OuvreLeTri("vParamtri");
            // The custom sort lists the fiche's columns in their current order instead.
            Assert.Equal(new[] { "Code", "Description", "Date" }, tri.Liste.Select(c => c.Nom));
        }

        [Fact]
        public void La_definition_d_un_tri_ecrit_son_emplacement()
        {
            var tri = OuvreLeTri("vTri1");
            PosCol[] tri1 = _Fiche._SauvPosColT[0];

            // A click on the name cell toggles a column's width: Date goes from 0 to its column's
            // width of 80, and Code goes from 70 to 0.
            Souris(tri.bListView, 2, 2, 50);
            Assert.Equal(80, tri1[2].Width);
            Souris(tri.bListView, 1, 1, 50);
            Assert.Equal(0, tri1[0].Width);
            Souris(tri.bListView, 1, 1, 5);
            Assert.Equal(1, tri1[0].StateImageIndex);
            // Clicks on the arrow cell step the sort state from 0 to 1, then to -1.
            Souris(tri.bListView, 1, 1, 5);
            Assert.Equal(-1, tri1[0].StateImageIndex);

            tri.bListView.Selected = 0;
            // Moving Description down swaps it with Code, giving orders 0, 1, 2; dragging Date
            // from row 2 to row 0 then puts it first, so Code becomes 1, Description 2 and Date 0.
            Clique(Outils.Champ<BoutonSwapH>(tri, "boutonSwap1").Controls.OfType<Button>().Single(b => b.Text == "▼"));
            Assert.Equal(new[] { 0, 1, 2 }, tri1.Select(p => p.Order));
            Souris(tri.bListView, 2, 0, 50);
            Assert.Equal(new[] { 1, 2, 0 }, tri1.Select(p => p.Order));

            Outils.Champ<TextBox>(tri, "vNomDuTri").Text = "Par date";
            // Renaming writes the slot's name at once but leaves the fiche's columns alone.
            Assert.Equal("Par date", _Fiche._SauvName[0]);
            Assert.Equal(new[] { 60, 200, 80 }, _Fiche.Columns.Select(c => c.Width));

            // Saving copies the fiche's current columns into the slot, replacing the edits made
            // above.
            Clique(tri.vBoutonSav);
            Assert.Equal(new[] { 60, 200, 80 }, tri1.Select(p => p.Width));
            Assert.Equal(new[] { 0, 1, 2 }, tri1.Select(p => p.Order));

            tri1[1].Width = 0;
            // Clicking the title applies the slot, including the width just set to 0, and closes
            // the toolbox.
            Clique(Outils.Champ<Label>(tri, "titleLabel"));
            Assert.Equal(new[] { 60, 0, 80 }, _Fiche.Columns.Select(c => c.Width));
            Assert.Null(Toolbox);
        }

        [Fact]
        public void Le_tri_personnalise_s_applique_sans_rien_sauver()
        {
            var tri = OuvreLeTri("vParamtri");
            Souris(tri.bListView, 0, 0, 5);
            Souris(tri.bListView, 2, 2, 50);
            // Edits in the custom sort go straight to the fiche's columns: Code gets state 0 and
            // Date gets width 0, while slot 0 and the names stay as the constructor left them.
            Assert.Equal(new[] { 0, -1, -1 }, _Fiche.Columns.Select(c => c.StateImageIndex));
            Assert.Equal(new[] { 60, 200, 0 }, _Fiche.Columns.Select(c => c.Width));
            Assert.Equal(70, _Fiche._SauvPosColT[0][0].Width);
            Assert.Equal(new[] { "", "Mon tri", "" }, _Fiche._SauvName);
        }
    }
}
