/*
 * Logs two print jobs, then opens a window with an article list docked left and the photo sheet
 * filling the rest. The list needs its columns, records and row delegate in place before it is
 * generated once. When the window is first shown, the sheet's browser is pointed at the
 * replication server and the card type form opens beside the window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AvForm;
using Browse;
using Clients.Carte;
using CronDesigner.PreparationImpression;
using GestionBase.ClassWrite;
using LienSGBDM;
using Listes;
using piu_Clients;
using RepCommon;
using TemplateObjet;
using TemplateRecord.SQL.Bean;
using VegaControl;

namespace Exemple
{
    /// <summary>
    /// Démarre les parties comme le ferait le programme : une liste d'articles et la fiche photo
    /// dans une fenêtre, le type de carte, puis les libellés et le journal d'impression.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// A record whose three fields go, in order, into the three columns declared at 193.
        /// </summary>
        class Article : TClassWrite
        {
            public string Nom;
            public int Quantite;
            public double Montant;
        }

        /// <summary>
        /// Windows Forms and its browser control need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Console.WriteLine(ManagePrepaImpression.PTypeImpression(null, null, TypeImpression.Duplicata));
            Console.WriteLine(ManagePrepaImpression.PStatutImpression(null, null, StatutImpression.EnAttente));
            ManagePrepaImpression.Log(new ProgressTraitment(), TypeAction.Impression, new[]
            {
                new ParamsImpression { NoPrepa = "1024", libelle = "Tickets de caisse", nbpages = 3 },
                new ParamsImpression { NoPrepa = "1025", libelle = "Etiquettes", nbpages = 1 }
            }, null);

            var fenetre = new VForm { Text = "Exemple", Width = 900, Height = 500 };
            // The record collection is created here so that the AddRange at 199 has a target.
            var liste = new BrowseClassWrites { Dock = DockStyle.Left, Width = 360, LigneTotal = true, ClassWrites = new TClassWrites() };
            liste.Columns.AddRange(new[]
            {
                new BColumnHeader { Text = "Article", Width = 160 },
                new BColumnHeader { Text = "Quantité", FormatChamp = ColumnCasing.formatInteger, AutoTotal = true, Width = 80 },
                new BColumnHeader { Text = "Montant", FormatChamp = ColumnCasing.formatAmount, AutoTotal = true, Width = 100 }
            });
            liste.ClassWrites.AddRange(new[]
            {
                new Article { Nom = "Café", Quantite = 12, Montant = 30.6 },
                new Article { Nom = "Thé", Quantite = 5, Montant = 14.25 },
                new Article { Nom = "Chocolat", Quantite = 8, Montant = 22 }
            });
            // Cell indexes 0 to 2 follow the order in which the columns were added.
            liste.AppelLigneParLigne = delegate (TClassWrites ClassWrites, TClassWrite ClassWrite, BListViewItem Ligne)
            {
                // The cast holds because only Article records were added above.
                var article = (Article)ClassWrite;
                Ligne.data[0].donnee = article.Nom;
                Ligne.data[1].donnee = article.Quantite;
                Ligne.data[2].donnee = article.Montant;
            };
            liste.GeneListeNonThread();

            var fiche = new UFichePhoto { Dock = DockStyle.Fill };
            fenetre.Controls.Add(fiche);
            fenetre.Controls.Add(liste);
            // The fill-docked sheet is brought to the front so that it is laid out last, after the
            // list takes its 360 pixels on the left.
            fiche.BringToFront();
            fenetre.Shown += delegate
            {
                // La page demande le panneau des tris en naviguant vers /onFiltre.
                fiche.Controls.OfType<VWebBrowser>().Single().Url = new Uri("http://" + SGBDM.Replicateur.Host + ":" + SGBDM.Replicateur.Port + "/onFiltre");
                var carte = new ParamTypeCarteModif(new MetierTypeCarteClient(new[] { "Bon d'achat", "Parfum" }));
                // A manual start position lets the location below put the form against the main
                // window's right edge.
                carte.StartPosition = FormStartPosition.Manual;
                carte.Location = new Point(fenetre.Right, fenetre.Top);
                carte.Show(fenetre);
            };
            Application.Run(fenetre);
        }
    }
}
