using Browse.UserParametres;
using Listes;
using Listes.DragDroppers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VegaControl;

namespace Browse
{
  partial class UserParametreTriWeb
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Code généré par le Concepteur de composants

    /// <summary> 
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.vNomDuTri = new VegaControl.VTextBox();
      this.vTooltip1 = new VegaControl.VTooltip(this.components);
      this.vBoutonSav = new Listes.BLabel();
      this.bListView = new Listes.BrowseTri();
      this.bTri = new Listes.BColumnHeader();
      this.bColonne = new Listes.BColumnHeader();
      this.boutonSwap1 = new Listes.DragDroppers.BoutonSwapH();
      this.titleLabel = new Listes.BLabel();
      this.bStyle1 = new Listes.BStyle();
      this.bStyle2 = new Listes.BStyle();
      this.listDragDropper1 = new Listes.DragDroppers.ListDragDropper();
      this.SuspendLayout();
      // 
      // vNomDuTri
      // 
      this.vNomDuTri.Dock = System.Windows.Forms.DockStyle.Top;
      this.vNomDuTri.ForceColor = false;
      this.vNomDuTri.Location = new System.Drawing.Point(0, 28);
      this.vNomDuTri.Name = "vNomDuTri";
      this.vNomDuTri.Size = new System.Drawing.Size(260, 20);
      this.vNomDuTri.SupportTransparency = false;
      this.vNomDuTri.TabIndex = 9;
      this.vNomDuTri.TextInterieur = "Nom du tri";
      this.vTooltip1.SetToolTip(this.vNomDuTri, "");
      this.vNomDuTri.TextChanged += new System.EventHandler(this.vNomDuTri_TextChanged);
      // 
      // vTooltip1
      // 
      this.vTooltip1.AutoPopDelay = 5000;
      this.vTooltip1.ToolTipTitle = "";
      // 
      // vBoutonSav
      // 
      this.vBoutonSav.Desactivation = false;
      this.vBoutonSav.Dock = System.Windows.Forms.DockStyle.Top;
      this.vBoutonSav.Location = new System.Drawing.Point(0, 566);
      this.vBoutonSav.Name = "vBoutonSav";
      this.vBoutonSav.Padding = new System.Windows.Forms.Padding(8);
      this.vBoutonSav.Size = new System.Drawing.Size(260, 20);
      this.vBoutonSav.TabIndex = 5;
      this.vBoutonSav.Text = "Sauvegarde les tris en cours";
      this.vBoutonSav.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.vTooltip1.SetToolTip(this.vBoutonSav, "Sauvegarde les tris en cours de la liste dans le tri sélectionné");
      this.vBoutonSav.Click += new System.EventHandler(this.vBoutonSav_Click);
      // 
      // bListView
      // 
      this.bListView.ActiveBoldRecherche = false;
      this.bListView.ActiveLecture = false;
      this.bListView.BackColor_ligne1 = System.Drawing.SystemColors.Window;
      this.bListView.BackColor_ligne2 = System.Drawing.SystemColors.Window;
      this.bListView.BClone = null;
      this.bListView.BCreer = null;
      this.bListView.BModifier = null;
      this.bListView.BSelect = null;
      this.bListView.BSupprimer = null;
      this.bListView.ColorDisable = System.Drawing.SystemColors.GrayText;
      this.bListView.ColorFondTotal = System.Drawing.SystemColors.Window;
      this.bListView.ColorGrille = System.Drawing.Color.LightGray;
      this.bListView.ColorPreSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
      this.bListView.ColorSelectContour = System.Drawing.SystemColors.Highlight;
      this.bListView.ColorSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(219)))), ((int)(((byte)(248)))));
      this.bListView.ColorTotal = System.Drawing.SystemColors.WindowText;
      this.bListView.ColumnMove = false;
      this.bListView.Columns.AddRange(new Listes.BColumnHeader[] {
            this.bTri,
            this.bColonne});
      this.bListView.Dock = System.Windows.Forms.DockStyle.Top;
      this.bListView.FenetrePop = false;
      this.bListView.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
      this.bListView.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
      this.bListView.HeaderCliquable = false;
      this.bListView.Location = new System.Drawing.Point(0, 88);
      this.bListView.MenuSauve = false;
      this.bListView.Metro = false;
      this.bListView.Name = "bListView";
      this.bListView.SauveBrowseList = false;
      this.bListView.SauveColList = false;
      this.bListView.SelectNiveauTree = 0;
      this.bListView.Size = new System.Drawing.Size(260, 478);
      this.bListView.TabIndex = 0;
      this.bListView.TailleHeader = 20;
      this.bListView.Tailleligne = 18;
      this.bListView.TailleSupHeader = 20;
      this.bListView.Text = "bListView";
      this.vTooltip1.SetToolTip(this.bListView, "");
      this.bListView.TreeColumn = null;
      this.bListView.TypeFormSaisie = "";
      // 
      // bTri
      // 
      this.bTri.AutoTrie = false;
      this.bTri.ColFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bTri.ColForeColor = System.Drawing.Color.Black;
      this.bTri.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bTri.ForeColor = System.Drawing.SystemColors.ControlText;
      this.bTri.FormatChamp = RepCommon.ColumnCasing.Normal;
      this.bTri.IconPackImg = null;
      this.bTri.InfoToolTip = "Tri sur la colonne";
      this.bTri.ListView = this.bListView;
      this.bTri.MargeColumn = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.bTri.SFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bTri.Width = 20;
      // 
      // bColonne
      // 
      this.bColonne.CheckBox = true;
      this.bColonne.ColFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bColonne.ColForeColor = System.Drawing.Color.Black;
      this.bColonne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bColonne.ForeColor = System.Drawing.SystemColors.ControlText;
      this.bColonne.IconPackImg = null;
      this.bColonne.ListView = this.bListView;
      this.bColonne.MargeColumn = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.bColonne.SFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bColonne.Text = "Nom";
      this.bColonne.Width = 175;
      // 
      // boutonSwap1
      // 
      this.boutonSwap1.BackColor = System.Drawing.SystemColors.Control;
      this.boutonSwap1.Dock = System.Windows.Forms.DockStyle.Top;
      this.boutonSwap1.Liste = this.bListView;
      this.boutonSwap1.Location = new System.Drawing.Point(0, 48);
      this.boutonSwap1.Name = "boutonSwap1";
      this.boutonSwap1.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.boutonSwap1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
      this.boutonSwap1.Size = new System.Drawing.Size(260, 40);
      this.boutonSwap1.TabIndex = 4;
      this.vTooltip1.SetToolTip(this.boutonSwap1, "");
      this.boutonSwap1.EvAvantSwap += new System.EventHandler<Listes.DragDroppers.SwapEventArgs>(this.boutonSwap1_EvAvantSwap);
      // 
      // titleLabel
      // 
      this.titleLabel.Desactivation = false;
      this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this.titleLabel.Location = new System.Drawing.Point(0, 0);
      this.titleLabel.Name = "titleLabel";
      this.titleLabel.Padding = new System.Windows.Forms.Padding(0, 16, 8, 8);
      this.titleLabel.Size = new System.Drawing.Size(260, 28);
      this.titleLabel.TabIndex = 8;
      this.titleLabel.Text = "Définition des tris";
      this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.vTooltip1.SetToolTip(this.titleLabel, "");
      this.titleLabel.Click += new System.EventHandler(this.titleLabel_Click);
      // 
      // bStyle1
      // 
      this.bStyle1.BackColor = System.Drawing.Color.White;
      this.bStyle1.CadreColor = System.Drawing.Color.Black;
      this.bStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.bStyle1.IconPackImg = null;
      this.bStyle1.IconSize = 32;
      this.bStyle1.SelectBackColor = System.Drawing.SystemColors.Highlight;
      this.bStyle1.SelectFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bStyle1.SelectForeColor = System.Drawing.SystemColors.ControlText;
      // 
      // bStyle2
      // 
      this.bStyle2.BackColor = System.Drawing.Color.White;
      this.bStyle2.Bordure = System.Windows.Forms.AnchorStyles.Bottom;
      this.bStyle2.CadreColor = System.Drawing.SystemColors.ControlDarkDark;
      this.bStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
      this.bStyle2.IconPackImg = null;
      this.bStyle2.IconSize = 32;
      this.bStyle2.SelectBackColor = System.Drawing.SystemColors.Highlight;
      this.bStyle2.SelectFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.bStyle2.SelectForeColor = System.Drawing.SystemColors.ControlText;
      // 
      // listDragDropper1
      // 
      this.listDragDropper1.ParentListView = this.bListView;
      this.listDragDropper1.Restriction = Listes.DragDroppers.ListDragDropper.RestrictMode.RestrictToItemsInList;
      this.listDragDropper1.DragDropCompletedSuccessfully += new System.Windows.Forms.DragEventHandler(this.listDragDropper1_DragDropCompletedSuccessfully);
      // 
      // UserParametreTriWeb
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.vBoutonSav);
      this.Controls.Add(this.bListView);
      this.Controls.Add(this.boutonSwap1);
      this.Controls.Add(this.vNomDuTri);
      this.Controls.Add(this.titleLabel);
      this.Name = "UserParametreTri";
      this.Size = new System.Drawing.Size(260, 580);
      this.vTooltip1.SetToolTip(this, "");
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    public BrowseTri bListView;
    private BColumnHeader bTri;
    private BColumnHeader bColonne;
    private BoutonSwapH boutonSwap1;
    private ListDragDropper listDragDropper1;
    internal BLabel vBoutonSav;
    private BLabel titleLabel;
    private BStyle bStyle1;
    private BStyle bStyle2;
    private VTextBox vNomDuTri;
    private VTooltip vTooltip1;



  }
}
