// Stand-in for the maker's Listes library: the list control family (BListView and its rows,
// columns and sort comparer, the sort list BrowseTri, and small labels, buttons and styles).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RepCommon;

namespace Listes
{
    public delegate void ListDelegateOrder(ref BListViewItem IndexDeSelection, BListViewItemCollection ItemsTrie);

    public delegate void PIcone();

    /// <summary>
    /// Position sauvegardée d'une colonne : largeur (0 = cachée), sens de tri et ordre d'affichage.
    /// </summary>
    public struct PosCol
    {
        public int Width;
        public int StateImageIndex;
        public int Order;
    }

    /// <summary>
    /// Ligne de liste : une cellule par colonne, puis les cellules cachées.
    /// </summary>
    public class BListViewItem
    {
        public enum Apparences { normal, bold }

        public class Cellule
        {
            public object donnee;
            public Apparences Apparence = Apparences.normal;

            public object Donnee
            {
                get { return donnee; }
                set { donnee = value; }
            }

            /// <summary>
            /// La valeur en double, 0 quand elle est nulle.
            /// </summary>
            public double Double
            {
                get { return donnee == null ? 0 : Convert.ToDouble(donnee); }
            }
        }

        public Cellule[] data;

        public BListViewItem(int n)
        {
            data = new Cellule[n];
            for (int i = 0; i < n; i++)
                data[i] = new Cellule();
        }
    }

    public class BListViewItemCollection : List<BListViewItem>
    {
        /// <summary>
        /// Tri stable : les lignes égales gardent leur ordre.
        /// </summary>
        public void TriStable(IComparer<BListViewItem> Comparateur)
        {
            var trie = this.OrderBy(x => x, Comparateur).ToList();
            Clear();
            AddRange(trie);
        }
    }

    public class BColumnHeader : Component
    {
        public string Text { get; set; } = "";
        public int Width { get; set; } = 100;
        /// <summary>
        /// Place de la colonne dans les colonnes de sa liste.
        /// </summary>
        public int Index { get; internal set; } = -1;
        public ColumnCasing FormatChamp { get; set; }
        public bool AutoTotal { get; set; }
        /// <summary>
        /// Sens de tri : -1 aucun, 0 ↓ (croissant), 1 ↑ (décroissant).
        /// </summary>
        public int StateImageIndex { get; set; } = -1;
        public int DisplayIndex { get; set; }
        public BListView ListView { get; set; }
        public bool AutoTrie { get; set; }
        public bool CheckBox { get; set; }
        public Font ColFont { get; set; }
        public Color ColForeColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public object IconPackImg { get; set; }
        public string InfoToolTip { get; set; }
        public Rectangle MargeColumn { get; set; }
        public Font SFont { get; set; }
    }

    /// <summary>
    /// Les colonnes d'une liste : plusieurs collections sur la même liste voient les mêmes colonnes.
    /// </summary>
    public class ListColumnHeader
    {
        protected BListView _Owner;

        public ListColumnHeader(BListView owner)
        {
            _Owner = owner;
        }

        public int Count
        {
            get { return _Owner._Colonnes.Count; }
        }

        public BColumnHeader this[int index]
        {
            get { return _Owner._Colonnes[index]; }
        }

        public void Add(BColumnHeader Colonne)
        {
            Colonne.Index = Colonne.DisplayIndex = _Owner._Colonnes.Count;
            Colonne.ListView = _Owner;
            _Owner._Colonnes.Add(Colonne);
        }

        public void AddRange(BColumnHeader[] Colonnes)
        {
            foreach (BColumnHeader c in Colonnes)
                Add(c);
        }
    }

    /// <summary>
    /// Liste dessinée : en-tête, lignes et ligne des totaux. Chaque ligne porte, après ses cellules
    /// visibles, une cellule cachée de référence (à l'index Columns.Count).
    /// </summary>
    public class BListView : Control
    {
        internal List<BColumnHeader> _Colonnes = new List<BColumnHeader>();
        /// <summary>
        /// Totaux par monnaie de chaque colonne monétaire, remis à zéro par GeneListeNonThread.
        /// </summary>
        internal Dictionary<int, Dictionary<string, double>> _TotauxMonnaies = new Dictionary<int, Dictionary<string, double>>();
        private int _Selected = -1;
        protected bool _LongTime = true;
        protected bool _Quarantaine = false;
        protected object _SelectReference = null;
        protected BListViewItem donneeTotal = null;

        public ListDelegateOrder ThreadStart = null;
        public event EventHandler EvModification;

        public BListView()
        {
            Columns = new ListColumnHeader(this);
            DoubleBuffered = true;
        }

        public ListColumnHeader Columns { get; private set; }
        public BListViewItemCollection Items { get; private set; } = new BListViewItemCollection();
        public bool LigneTotal { get; set; }
        public bool Metro { get; set; }

        public bool Quarantaine
        {
            get { return _Quarantaine; }
            set { _Quarantaine = value; }
        }

        public object SelectReference
        {
            get { return _SelectReference; }
            set { _SelectReference = value; }
        }

        /// <summary>
        /// Ligne sélectionnée, -1 pour aucune.
        /// </summary>
        public int Selected
        {
            get { return _Selected; }
            set { _Selected = value; Invalidate(); }
        }

        public bool SelectValide()
        {
            return (_Selected >= 0) && (_Selected < Items.Count);
        }

        public object GetChampDeReference(int Ligne)
        {
            return Items[Ligne].data[_Colonnes.Count].donnee;
        }

        /// <summary>
        /// Ajoute une cellule monétaire (montant, monnaie, montant, monnaie...) aux totaux de la colonne.
        /// </summary>
        public void AddMonnaies(object[] Cellule, int Colonne)
        {
            Dictionary<string, double> totaux;
            if (!_TotauxMonnaies.TryGetValue(Colonne, out totaux))
                _TotauxMonnaies[Colonne] = totaux = new Dictionary<string, double>();
            for (int i = 0; i + 1 < Cellule.Length; i += 2)
            {
                string monnaie = Convert.ToString(Cellule[i + 1]);
                double total;
                totaux.TryGetValue(monnaie, out total);
                totaux[monnaie] = total + Convert.ToDouble(Cellule[i]);
            }
        }

        /// <summary>
        /// Vrai quand une colonne a un sens de tri.
        /// </summary>
        public virtual bool DoitOnTrier()
        {
            return _Colonnes.Any(c => c.StateImageIndex >= 0);
        }

        /// <summary>
        /// Reconstruit les lignes par ThreadStart, les trie si besoin et resélectionne la ligne donnée.
        /// </summary>
        public void GeneListeNonThread()
        {
            var lignes = new BListViewItemCollection();
            BListViewItem selection = null;
            _TotauxMonnaies.Clear();
            ThreadStart?.Invoke(ref selection, lignes);
            if (DoitOnTrier())
                lignes.TriStable(new myReverserClass(this));
            Items = lignes;
            Selected = selection == null ? -1 : lignes.IndexOf(selection);
        }

        public void BackColorExt(Color Couleur)
        {
            BackColor = Couleur;
        }

        protected void OnEvModification()
        {
            EvModification?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Colonnes visibles (largeur non nulle) dans l'ordre d'affichage.
        /// </summary>
        internal List<BColumnHeader> ColonnesAffichees()
        {
            return _Colonnes.Where(c => c.Width != 0).OrderBy(c => c.DisplayIndex).ToList();
        }

        /// <summary>
        /// Ligne sous l'ordonnée y, -1 hors des lignes.
        /// </summary>
        internal int LigneA(int y)
        {
            int ligne = y < TailleHeader ? -1 : (y - TailleHeader) / Tailleligne;
            return ligne < Items.Count ? ligne : -1;
        }

        /// <summary>
        /// Index de la colonne sous l'abscisse x, -1 hors des colonnes.
        /// </summary>
        internal int ColonneA(int x)
        {
            foreach (BColumnHeader c in ColonnesAffichees())
            {
                if (x < c.Width)
                    return c.Index;
                x -= c.Width;
            }
            return -1;
        }

        /// <summary>
        /// Texte affiché pour une cellule ; la ligne des totaux donne les totaux par monnaie.
        /// </summary>
        internal string Texte(BListViewItem Ligne, BColumnHeader Colonne)
        {
            Dictionary<string, double> totaux;
            if ((Ligne == donneeTotal) && _TotauxMonnaies.TryGetValue(Colonne.Index, out totaux))
                return string.Join(" ", totaux.Select(t => t.Value.ToString("N2") + " " + t.Key));
            object donnee = Colonne.Index < Ligne.data.Length ? Ligne.data[Colonne.Index].donnee : null;
            if (donnee is object[])
                return string.Join(" ", (object[])donnee);
            if ((donnee is double) || (donnee is decimal))
                return string.Format("{0:N2}", donnee);
            return Convert.ToString(donnee);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int ligne = LigneA(e.Y);
            if (ligne >= 0)
            {
                Selected = ligne;
                SelectReference = GetChampDeReference(ligne);
            }
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var colonnes = ColonnesAffichees();
            int y = TailleHeader;
            DessineLigne(e.Graphics, null, colonnes, 0, Font);
            using (Font gras = new Font(Font, FontStyle.Bold))
            {
                for (int i = 0; i < Items.Count; i++, y += Tailleligne)
                {
                    if (i == _Selected)
                        using (Brush fond = new SolidBrush(ColorSelectFond))
                            e.Graphics.FillRectangle(fond, 0, y, Width, Tailleligne);
                    DessineLigne(e.Graphics, Items[i], colonnes, y, gras);
                }
                if (LigneTotal && (donneeTotal != null))
                    DessineLigne(e.Graphics, donneeTotal, colonnes, y, gras);
            }
        }

        /// <summary>
        /// Dessine une ligne, ou l'en-tête quand Ligne est nulle.
        /// </summary>
        private void DessineLigne(Graphics g, BListViewItem Ligne, List<BColumnHeader> Colonnes, int y, Font Gras)
        {
            int x = 0;
            foreach (BColumnHeader c in Colonnes)
            {
                string texte = Ligne == null ? c.Text + (c.StateImageIndex == 0 ? " ↓" : c.StateImageIndex == 1 ? " ↑" : "") : Texte(Ligne, c);
                bool gras = (Ligne == null) || (Ligne == donneeTotal) || (Ligne.data[c.Index].Apparence == BListViewItem.Apparences.bold);
                TextRenderer.DrawText(g, texte, gras ? Gras : Font, new Rectangle(x, y, c.Width, Tailleligne), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                x += c.Width;
            }
        }

        public bool ActiveBoldRecherche { get; set; }
        public bool ActiveLecture { get; set; }
        public Color BackColor_ligne1 { get; set; }
        public Color BackColor_ligne2 { get; set; }
        public Color ColorDisable { get; set; }
        public Color ColorFondTotal { get; set; }
        public Color ColorGrille { get; set; }
        public Color ColorPreSelectFond { get; set; }
        public Color ColorSelectContour { get; set; }
        public Color ColorSelectFond { get; set; } = SystemColors.Highlight;
        public Color ColorTotal { get; set; }
        public bool ColumnMove { get; set; }
        public bool FenetrePop { get; set; }
        public Color ForeColor_ligne1 { get; set; }
        public Color ForeColor_ligne2 { get; set; }
        public bool HeaderCliquable { get; set; }
        public bool MenuSauve { get; set; }
        public bool SauveBrowseList { get; set; }
        public bool SauveColList { get; set; }
        public int SelectNiveauTree { get; set; }
        public int TailleHeader { get; set; } = 20;
        public int Tailleligne { get; set; } = 18;
        public int TailleSupHeader { get; set; }
        public object TreeColumn { get; set; }
        public string TypeFormSaisie { get; set; }

        /// <summary>
        /// Compare deux lignes par les cellules des colonnes qui ont un sens de tri, dans l'ordre
        /// d'affichage.
        /// </summary>
        public class myReverserClass : IComparer<BListViewItem>
        {
            private List<BColumnHeader> _Tri;

            public myReverserClass(BListView Liste)
            {
                _Tri = Liste._Colonnes.Where(c => c.StateImageIndex >= 0).OrderBy(c => c.DisplayIndex).ToList();
            }

            public int Compare(BListViewItem x, BListViewItem y)
            {
                foreach (BColumnHeader c in _Tri)
                {
                    object a = x.data[c.Index].donnee, b = y.data[c.Index].donnee;
                    int r = (a == null || b == null) ? (a == null ? 0 : 1) - (b == null ? 0 : 1)
                        : (a.GetType() == b.GetType() && a is IComparable) ? ((IComparable)a).CompareTo(b)
                        : string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
                    if (r != 0)
                        return c.StateImageIndex == 0 ? r : -r;
                }
                return 0;
            }

            /// <summary>
            /// Une colonne telle que la liste des tris la montre.
            /// </summary>
            public class ColonneTri
            {
                public int Index;
                public string Nom;
                public bool Visible;
                /// <summary>
                /// Largeur rendue à la colonne quand elle est de nouveau montrée.
                /// </summary>
                public int SauvWidth;
                public int ImageIndex;
                public int PosIndex;
                /// <summary>
                /// Colonne que la liste des tris ne montre pas.
                /// </summary>
                public bool NonVisible = false;

                public ColonneTri(BColumnHeader Colonne)
                {
                    Index = Colonne.Index;
                    Nom = Colonne.Text;
                    Visible = Colonne.Width != 0;
                    SauvWidth = Colonne.Width != 0 ? Colonne.Width : 100;
                    ImageIndex = Colonne.StateImageIndex;
                    PosIndex = Colonne.DisplayIndex;
                }
            }
        }
    }

    public class ListeAvecBouton : BListView
    {
        public Control BClone { get; set; }
        public Control BCreer { get; set; }
        public Control BModifier { get; set; }
        public Control BSelect { get; set; }
        public Control BSupprimer { get; set; }
    }

    /// <summary>
    /// Liste des colonnes d'un tri : cellule 0 le sens de tri, cellule 1 le nom coché quand la
    /// colonne est visible. Un clic sur la cellule 0 passe aucun → ↓ → ↑ → aucun, sur la cellule 1
    /// montre ou cache la colonne.
    /// </summary>
    public class BrowseTri : ListeAvecBouton
    {
        private int _LigneAppui = -1;

        public List<myReverserClass.ColonneTri> Liste { get; set; } = new List<myReverserClass.ColonneTri>();

        public BrowseTri()
        {
            ThreadStart = Construction;
        }

        private void Construction(ref BListViewItem IndexDeSelection, BListViewItemCollection ItemsTrie)
        {
            foreach (myReverserClass.ColonneTri c in Liste)
            {
                if (c.NonVisible)
                    continue;
                var ligne = new BListViewItem(Columns.Count + 1);
                ligne.data[Columns.Count].donnee = c;
                Remplit(ligne);
                ItemsTrie.Add(ligne);
                if (c == _SelectReference)
                    IndexDeSelection = ligne;
            }
        }

        private void Remplit(BListViewItem Ligne)
        {
            var c = (myReverserClass.ColonneTri)Ligne.data[Columns.Count].donnee;
            Ligne.data[0].donnee = c.ImageIndex == 0 ? "↓" : c.ImageIndex == 1 ? "↑" : "";
            Ligne.data[1].donnee = (c.Visible ? "☑ " : "☐ ") + c.Nom;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _LigneAppui = LigneA(e.Y);
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Un clic est un appui et un relâchement sur la même ligne.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int ligne = LigneA(e.Y), colonne = ColonneA(e.X);
            if ((ligne < 0) || (ligne != _LigneAppui) || (colonne < 0) || (colonne > 1))
                return;
            var c = (myReverserClass.ColonneTri)GetChampDeReference(ligne);
            if (colonne == 0)
                c.ImageIndex = c.ImageIndex == -1 ? 0 : c.ImageIndex == 0 ? 1 : -1;
            else
                c.Visible = !c.Visible;
            Remplit(Items[ligne]);
            Invalidate();
            OnEvModification();
        }
    }

    public class BLabel : Label
    {
        public bool Desactivation { get; set; }
    }

    /// <summary>
    /// Bouton d'un tri : un libellé et un petit bouton de paramètres.
    /// </summary>
    public class BoutonTri : UserControl
    {
        private Label _Libelle = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private Button _Parametre = new Button { Dock = DockStyle.Right, Width = 28, Text = "…" };

        public event EventHandler EvClickLabel;
        public event EventHandler EvClickParametre;

        public BoutonTri()
        {
            Controls.Add(_Libelle);
            Controls.Add(_Parametre);
            _Libelle.Click += delegate (object sender, EventArgs e) { EvClickLabel?.Invoke(this, e); };
            _Parametre.Click += delegate (object sender, EventArgs e) { EvClickParametre?.Invoke(this, e); };
        }

        public override string Text
        {
            get { return _Libelle.Text; }
            set { _Libelle.Text = value; }
        }
    }

    public class BStyle : Component
    {
        public Color BackColor { get; set; }
        public AnchorStyles Bordure { get; set; }
        public Color CadreColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public object IconPackImg { get; set; }
        public int IconSize { get; set; }
        public Color SelectBackColor { get; set; }
        public Font SelectFont { get; set; }
        public Color SelectForeColor { get; set; }
    }
}
