/*
 * Shows the saved sort presets of a UFichePhoto list as three sort buttons plus a custom-sort
 * label. The constructor that takes a UFichePhoto calls InitTri. InitTri builds one column list
 * per saved layout in _SauvPosColT and puts each list in saved display order. It then captions the
 * three buttons with the saved name or a name from CalculNom. Clicking a button's label applies
 * that saved layout and closes the host form's integrated toolbox. Its settings part, or the
 * custom-sort label, passes a column list to the UFichePhoto's ParametreTri instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AvForm;
using TemplateObjet;

namespace Browse
{
    /// <summary>
    ///  UserControl pour afficher les fenêtres de choix des menues personnaliser
    /// </summary>

    public class UserParametreWeb : VegaControl.VUserControl
    {
        /// <summary>
        /// List whose saved layouts, names and columns this panel reads; only the UFichePhoto
        /// constructor sets it.
        /// </summary>
        protected UFichePhoto _UFichePhoto;
        /// <summary>
        /// One column list per saved layout, indexed like _SauvPosColT; filled by InitTri and
        /// handed to ParametreTri.
        /// </summary>
        protected List<Listes.BListView.myReverserClass.ColonneTri>[] _ListTrie;
        #region Declaration
        /// <summary>
        /// Font scale: vParamtri gets it once, titleLabel twice (1.25 × 1.25 = 1.5625 times the
        /// theme size).
        /// </summary>
        protected internal const float ATaille = 1.25f;
        private System.ComponentModel.IContainer components;
        private Listes.BLabel vParamtri;
        private Listes.BoutonTri vTri3;
        private Listes.BoutonTri vTri2;
        private Listes.BoutonTri vTri1;
        private Listes.BLabel titleLabel;
        private VegaControl.VTooltip vTooltip1;
        #endregion

        #region Constructeur
        public UserParametreWeb()
        {
            InitializeComponent();

            // Translated default captions, replaced by InitTri when a UFichePhoto is supplied.
            this.vTri1.Text = LoadResources.LoadPack.Translate("Tri &1");
            this.vTri2.Text = LoadResources.LoadPack.Translate("Tri &2");
            this.vTri3.Text = LoadResources.LoadPack.Translate("Tri &3");
        }

        /// <summary>
        /// Chains to the parameterless constructor so the buttons exist before InitTri sets their
        /// captions.
        /// </summary>
        public UserParametreWeb(UFichePhoto UFichePhoto)
            : this()
        {
            this._UFichePhoto = UFichePhoto;
            InitTri();
        }
        #endregion

        #region Menu
        internal void InitTri()
        {
            _ListTrie = new List<Listes.BListView.myReverserClass.ColonneTri>[_UFichePhoto._SauvPosColT.Length];
            for (int i = 0; i < _UFichePhoto._SauvPosColT.Length; i++)
            {
                _ListTrie[i] = new List<Listes.BListView.myReverserClass.ColonneTri>();
            }

            // Each column is copied once per layout, taking that layout's width (zero means
            // hidden), state image and display order. A column whose Index is past the end of a
            // layout is left out of that layout. An exception skips only that column and layout
            // pair.
            foreach (Listes.BColumnHeader col in _UFichePhoto.Columns)
            {
                for (int i = 0; i < _UFichePhoto._SauvPosColT.Length; i++)
                {
                    try
                    {
                        Listes.BListView.myReverserClass.ColonneTri colTri = new Listes.BListView.myReverserClass.ColonneTri(col);
                        if (colTri.Index < _UFichePhoto._SauvPosColT[i].Length)
                        {
                            colTri.Visible = _UFichePhoto._SauvPosColT[i][colTri.Index].Width != 0;
                            colTri.ImageIndex = _UFichePhoto._SauvPosColT[i][colTri.Index].StateImageIndex;
                            colTri.PosIndex = _UFichePhoto._SauvPosColT[i][colTri.Index].Order;
                            _ListTrie[i].Add(colTri);
                        }
                    }

                    catch
                    {
                        continue;
                    }
                }
            }

            for (int i = 0; i < _UFichePhoto._SauvPosColT.Length; i++)
            {
                // Orders each list by saved display position, which sets the order of names
                // CalculNom joins.
                _ListTrie[i].Sort(delegate(Listes.BListView.myReverserClass.ColonneTri x, Listes.BListView.myReverserClass.ColonneTri y)
                  { return x.PosIndex.CompareTo(y.PosIndex); });
            }
            // Reads entries 0 to 2 of the saved names and lists. A blank or whitespace-only saved
            // name falls back to a computed one.
            this.vTri1.Text = _UFichePhoto._SauvName[0].Trim() == "" ? CalculNom(_ListTrie[0], 0) : _UFichePhoto._SauvName[0];
            this.vTri2.Text = _UFichePhoto._SauvName[1].Trim() == "" ? CalculNom(_ListTrie[1], 1) : _UFichePhoto._SauvName[1];
            this.vTri3.Text = _UFichePhoto._SauvName[2].Trim() == "" ? CalculNom(_ListTrie[2], 2) : _UFichePhoto._SauvName[2];
        }

        public void IniMenu(VegaControl.VContextMenu VContextMenu)
        {
        }
        #endregion

        #region Evenements
        /// <summary>
        /// Runs the menu item stored in the sender's Tag, then closes the toolbox of the owner of
        /// this control's form.
        /// </summary>
        private void b_Click(object sender, EventArgs e)
        {
            ((sender as Control).Tag as VegaControl.VMenuItem).PerformClick();
            ((AvForm.VForm)FindForm().Owner).CloseIntegratedToolbox(null);
        }
        #endregion

        public override void UpdateIU(TemplateObjet.UserConfort UserConfort)
        {
            base.UpdateIU(UserConfort);
            // The try/finally resumes layout even if building a font throws.
            this.SuspendLayout();
            try
            {
                this.vParamtri.Font = new Font(Parametre.CurrentUser.Params.Theme.ParamsFontFenetre.FontFamily, (Parametre.CurrentUser.Params.Theme.ParamsFontFenetre.Size * ATaille), FontStyle.Regular);
                this.titleLabel.Font = new Font(Parametre.CurrentUser.Params.Theme.ParamsFontFenetre.FontFamily, (Parametre.CurrentUser.Params.Theme.ParamsFontFenetre.Size * ATaille * ATaille), FontStyle.Bold);

            }
            finally
            {
                this.ResumeLayout();
            }

        }

        #region Tri
        /// <summary>
        /// Index is one-based (1 to 3 from the buttons), hence Index - 1. The toolbox is closed
        /// only when the list's form is a VForm.
        /// </summary>
        void ChangeTri(int Index)
        {
            this._UFichePhoto.RestoreEtTri(this._UFichePhoto._SauvPosColT[Index - 1], true);
            AvForm.VForm HostForm = this._UFichePhoto.FindForm() as VForm;
            if (HostForm != null)
                HostForm.CloseIntegratedToolbox(null);
        }

        private void vTri1_EvClickLabel(object sender, EventArgs e)
        {
            ChangeTri(1);
        }

        private void vTri2_EvClickLabel(object sender, EventArgs e)
        {
            ChangeTri(2);
        }

        private void vTri3_EvClickLabel(object sender, EventArgs e)
        {
            ChangeTri(3);
        }
        #endregion

        #region Paramètre
        private void vTri1_EvClickParametre(object sender, EventArgs e)
        {
            this.ParametreTri(1);
        }

        private void vTri2_EvClickParametre(object sender, EventArgs e)
        {
            this.ParametreTri(2);
        }

        private void vTri3_EvClickParametre(object sender, EventArgs e)
        {
            this.ParametreTri(3);
        }

        void ParametreTri(int Index)
        {
            // Index 0 edits the current column list from ListeActuel. Indexes 1 to 3 edit that
            // preset's prepared list.
            if (Index > 0) this._UFichePhoto.ParametreTri(Index, this._ListTrie[Index - 1]);
            else this._UFichePhoto.ParametreTri(0, this._UFichePhoto.ListeActuel());
        }
        #endregion

        private void vParamtri_Click(object sender, EventArgs e)
        {
            this.ParametreTri(0);
        }

        #region Calcul Nom
        /// <summary>
        /// Joins the trimmed names of columns with ImageIndex 0 or above, separated by '/', with ↓
        /// for image 0 and ↑ for image 1. Example: Date at 0 and Titre at 1 give "Date↓/Titre↑".
        /// </summary>
        internal static string CalculNom(List<Listes.BListView.myReverserClass.ColonneTri> Liste, int Index)
        {
            StringBuilder tampon = new StringBuilder();
            foreach (Listes.BListView.myReverserClass.ColonneTri colTri in Liste)
            {
                if (colTri.ImageIndex >= 0)
                {
                    if (tampon.Length > 0) tampon.Append('/');
                    tampon.Append(colTri.Nom.Trim());
                }
                if (colTri.ImageIndex == 0) tampon.Append('↓');
                else if (colTri.ImageIndex == 1) tampon.Append('↑');
            }
            // Above 20 characters the name is rebuilt with any name longer than 8 cut to its first
            // 7 characters plus '…', so "Photographe" becomes "Photogr…". A name of exactly 8
            // characters stays whole.
            if (tampon.Length > 20)
            {
                tampon.Clear();
                foreach (Listes.BListView.myReverserClass.ColonneTri colTri in Liste)
                {
                    if (colTri.ImageIndex >= 0)
                    {
                        if (tampon.Length > 0) tampon.Append('/');
                        if (colTri.Nom.Length > 8)
                        {
                            tampon.Append(colTri.Nom.Substring(0, 7).Trim());
                            tampon.Append('…');
                        }
                        else
                            tampon.Append(colTri.Nom.Trim());
                    }
                    if (colTri.ImageIndex == 0) tampon.Append('↓');
                    else if (colTri.ImageIndex == 1) tampon.Append('↑');
                }
            }

            // When no column has a sort image, returns a translated message formatted with the
            // one-based preset number.
            if (tampon.Length == 0) return LoadResources.LoadPack.StringFormat("Aucun tri de défini", Index + 1);
            return tampon.ToString();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the tooltip before the base class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// All controls dock to the top, and the last one added sits highest. So the title shows
        /// first, then buttons 1 to 3, then the custom-sort label.
        /// </summary>
        private void InitializeComponent()
        {
            this.vParamtri = new Listes.BLabel();
            this.vTri3 = new Listes.BoutonTri();
            this.vTri2 = new Listes.BoutonTri();
            this.vTri1 = new Listes.BoutonTri();
            this.titleLabel = new Listes.BLabel();
            this.components = new System.ComponentModel.Container();
            this.vTooltip1 = new VegaControl.VTooltip(this.components);
            this.SuspendLayout();
            // 
            // vParamtri
            // 
            this.vParamtri.Desactivation = false;
            this.vParamtri.Dock = System.Windows.Forms.DockStyle.Top;
            this.vParamtri.ForeColor = System.Drawing.Color.White;
            this.vParamtri.Location = new System.Drawing.Point(0, 109);
            this.vParamtri.Name = "vParamtri";
            this.vParamtri.Padding = new System.Windows.Forms.Padding(8);
            this.vParamtri.Size = new System.Drawing.Size(260, 28);
            this.vParamtri.TabIndex = 7;
            this.vParamtri.Text = "&Tri  personnalisé";
            this.vParamtri.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vTooltip1.SetToolTip(this.vParamtri, "Modifier, le tri en cours sans le sauvegarder");
            this.vParamtri.Click += new System.EventHandler(this.vParamtri_Click);
            // 
            // vTri3
            // 
            this.vTri3.BackColor = System.Drawing.SystemColors.Control;
            this.vTri3.Dock = System.Windows.Forms.DockStyle.Top;
            this.vTri3.Location = new System.Drawing.Point(0, 84);
            this.vTri3.Name = "vTri3";
            this.vTri3.Size = new System.Drawing.Size(260, 25);
            this.vTri3.TabIndex = 6;
            this.vTooltip1.SetToolTip(this.vTri3, "");
            this.vTri3.EvClickLabel += new System.EventHandler(this.vTri3_EvClickLabel);
            this.vTri3.EvClickParametre += new System.EventHandler(this.vTri3_EvClickParametre);
            // 
            // vTri2
            // 
            this.vTri2.BackColor = System.Drawing.SystemColors.Control;
            this.vTri2.Dock = System.Windows.Forms.DockStyle.Top;
            this.vTri2.Location = new System.Drawing.Point(0, 56);
            this.vTri2.Name = "vTri2";
            this.vTri2.Size = new System.Drawing.Size(260, 28);
            this.vTri2.TabIndex = 5;
            this.vTooltip1.SetToolTip(this.vTri2, "");
            this.vTri2.EvClickLabel += new System.EventHandler(this.vTri2_EvClickLabel);
            this.vTri2.EvClickParametre += new System.EventHandler(this.vTri2_EvClickParametre);
            // 
            // vTri1
            // 
            this.vTri1.BackColor = System.Drawing.SystemColors.Control;
            this.vTri1.Dock = System.Windows.Forms.DockStyle.Top;
            this.vTri1.Location = new System.Drawing.Point(0, 28);
            this.vTri1.Name = "vTri1";
            this.vTri1.Size = new System.Drawing.Size(260, 28);
            this.vTri1.TabIndex = 4;
            this.vTooltip1.SetToolTip(this.vTri1, "");
            this.vTri1.EvClickLabel += new System.EventHandler(this.vTri1_EvClickLabel);
            this.vTri1.EvClickParametre += new System.EventHandler(this.vTri1_EvClickParametre);
            // 
            // titleLabel
            // 
            this.titleLabel.Desactivation = true;
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(0, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new System.Windows.Forms.Padding(0, 16, 8, 8);
            this.titleLabel.Size = new System.Drawing.Size(260, 28);
            this.titleLabel.TabIndex = 7;
            this.titleLabel.Text = "Définition des tris";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vTooltip1.SetToolTip(this.titleLabel, "");
            // 
            // vTooltip1
            // 
            this.vTooltip1.AutoPopDelay = 5000;
            this.vTooltip1.ToolTipTitle = "";
            // 
            // UserParametreWeb
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.vParamtri);
            this.Controls.Add(this.vTri3);
            this.Controls.Add(this.vTri2);
            this.Controls.Add(this.vTri1);
            this.Controls.Add(this.titleLabel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserParametre";
            this.Size = new System.Drawing.Size(260, 420);
            this.vTooltip1.SetToolTip(this, "");
            this.ResumeLayout(false);
        }
        #endregion
    }
}
