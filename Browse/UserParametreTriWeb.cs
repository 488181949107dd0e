/*
 * Side panel that edits one column sort layout of a UFichePhoto sheet. bListView rows are the
 * visible columns in order; drag-drop and the swap buttons renumber them in _Tri, which raises
 * EvModification. The handler set in the constructor either stores the layout in the sheet's saved
 * slot Index - 1 or, for Index 0, builds an unsaved layout and applies it at once. Create it with
 * the UFichePhoto and Index constructor, then assign Liste.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using AvForm;
using Parametre;
using RepCommon;
using VegaControl;
using Listes;
using Listes.DragDroppers;
using TemplateObjet;
using LoadResources;

namespace Browse
{
  partial class UserParametreTriWeb : VUserControl
  {

    /// <summary>
    /// Last unsaved layout for Index 0; while it is still null, ChangeTri applies nothing.
    /// </summary>
    PosCol[] _EncourePosColT;
    protected UFichePhoto _UFichePhoto = null;
    protected int _Index = 0;

    public UserParametreTriWeb()
    {
      InitializeComponent();
      
      // Changes made inside the list are forwarded as this panel's own EvModification.
      bListView.EvModification += delegate (object sender, EventArgs e)
      {
        if (EvModification != null)
        {
          EvModification(this, EventArgs.Empty);
        }
      };
      bListView.Metro = true;

      /* on sauvegarde les positions de tri */


      EvModification += delegate (object sender, EventArgs e)
      {

        // A saved slot is only updated here, not applied to the sheet; clicking the title applies
        // it through ChangeTri.
        if (_Index > 0)
        {

          // on met à jour Liste
          // en fonction des changements 
          // sur la gignotte de propri4tés

          int index = _Index - 1;


          // Each entry writes at its own column Index, so the slot array must already hold an
          // element at every x.Index; a hidden column is stored with width 0.
          foreach (BrowseTri.myReverserClass.ColonneTri x in Liste)
          {
            if (x.Visible)
            {
              _UFichePhoto._SauvPosColT[index][x.Index].Width = x.SauvWidth;
            }
            else
            {
              _UFichePhoto._SauvPosColT[index][x.Index].Width = 0;
            }
            _UFichePhoto._SauvPosColT[index][x.Index].StateImageIndex = x.ImageIndex;
            _UFichePhoto._SauvPosColT[index][x.Index].Order = x.PosIndex;
          }
          SetNom();
        }
        else
        {
          // on applique sans rien sauver
          // le changement
          _EncourePosColT = new PosCol[Liste.Count];
          // The fresh array has one element per entry and is indexed by column Index, so each
          // Index must be below Liste.Count.
          foreach (BrowseTri.myReverserClass.ColonneTri x in Liste)
          {

            if (x.Visible)
            {
              _EncourePosColT[x.Index].Width = x.SauvWidth;
            }
            else
            {
              _EncourePosColT[x.Index].Width = 0;
            }
            _EncourePosColT[x.Index].StateImageIndex = x.ImageIndex;
            _EncourePosColT[x.Index].Order = x.PosIndex;
          }
          _UFichePhoto.RestoreEtTri(_EncourePosColT, true);
        }
        _UFichePhoto.SauveBrowse();
      };
    }

    public UserParametreTriWeb(UFichePhoto UFichePhoto, int Index) : this()
    {

      _UFichePhoto = UFichePhoto;
      _Index = Index;
      if (Index > 0)
      {
        vNomDuTri.Text = _UFichePhoto._SauvName[_Index - 1];
        titleLabel.Text =LoadPack.StringFormat( "Définition du tri {0}", Index);
      }
      else
      {
        vNomDuTri.Visible = false;
        vBoutonSav.Visible = false;
        titleLabel.Text = LoadPack.StringFormat("Définition du tri");
      }
    }

    #region Event

    public event EventHandler EvModification;

    public void OnEvModification()
    {
      if (EvModification != null)
      {
        EvModification(this, EventArgs.Empty);
      }
    }
    public List<BrowseTri.myReverserClass.ColonneTri> Liste
    {
      set
      {
        // Order matters: rows are generated from the new list before _Tri reads them back to
        // renumber PosIndex, and SetNom then uses the renumbered list.
        bListView.Liste = value;
        bListView.GeneListeNonThread();
        _Tri();
        SetNom();
      }
      get
      {
        return bListView.Liste;
      }
    }

    private void SetNom()
    {
      // calcul du nom 1, 4 , 54
      string txt = UserParametreWeb.CalculNom(Liste, _Index - 1);
      // The computed name is set as TextInterieur, which leaves any typed Text unchanged.
      vNomDuTri.TextInterieur = txt;
      vTooltip1.SetToolTip(vNomDuTri,LoadPack.Translate("Nom du tri : ") + txt + "\n" +
          LoadPack.Translate("Vous pouvez saisir un nom personnalisé"));
      vNomDuTri.Invalidate();
    }

    private void listDragDropper1_DragDropCompletedSuccessfully(object sender, DragEventArgs e)
    {
      _Tri();
    }


    private void boutonSwap1_EvAvantSwap(object sender, SwapEventArgs e)
    {
      _Tri();
    }

    private void _Tri()
    {
      // Visible rows get PosIndex 0, 1, 2 in display order, read from the data entry just past the
      // last column, and hidden entries follow; three rows and two hidden columns give 0 to 2 and
      // 3 to 4.
      int index = 0;
      foreach (BListViewItem x in bListView.Items)
      {
        ((BrowseTri.myReverserClass.ColonneTri)x.data[bListView.Columns.Count].donnee).PosIndex = index++;
      }

      foreach (BrowseTri.myReverserClass.ColonneTri x in Liste)
      {
        if (x.NonVisible)
        {
          x.PosIndex = index++;
        }
      }
      Liste.Sort(
        delegate (BrowseTri.myReverserClass.ColonneTri x, BrowseTri.myReverserClass.ColonneTri y)
        {
          return x.PosIndex.CompareTo(y.PosIndex);
        }
        );
      // on renvoi ce qui sélection   
      if (EvModification != null)
      {
        EvModification(this, EventArgs.Empty);
      }
    }

    #endregion

    #region Procédures/functions
    public override void UpdateIU(UserConfort UserConfort)
    {
      base.UpdateIU(UserConfort);
      SuspendLayout();
      try
      {
        // Button and name use the window font size times ATaille, and the title uses that factor
        // squared: a 10 pt font with factor 1.2 gives 12 pt and 14.4 pt.
        vBoutonSav.Font = new System.Drawing.Font(CurrentUser.Params.Theme.ParamsFontFenetre.FontFamily,
                      CurrentUser.Params.Theme.ParamsFontFenetre.Size * UserParametreWeb.ATaille, FontStyle.Regular);

        titleLabel.Font = new System.Drawing.Font(CurrentUser.Params.Theme.ParamsFontFenetre.FontFamily,
                      CurrentUser.Params.Theme.ParamsFontFenetre.Size * UserParametreWeb.ATaille * UserParametreWeb.ATaille, FontStyle.Bold);

        vNomDuTri.Font = new System.Drawing.Font(CurrentUser.Params.Theme.ParamsFontFenetre.FontFamily,
                     CurrentUser.Params.Theme.ParamsFontFenetre.Size * UserParametreWeb.ATaille, FontStyle.Regular);
         

        bListView.BackColorExt(VegaControl.Block.MetroColor.FondFoncer());
      }
      finally
      {
        ResumeLayout();
      }
    }

    /// <summary>
    /// Replaces Liste with the sheet's current columns; the setter renumbers them and raises
    /// EvModification.
    /// </summary>
    public void ListeActuel()
    {
      Liste = _UFichePhoto.ListeActuel();
    }

    #endregion

    private void vBoutonSav_Click(object sender, EventArgs e)
    {
      // EvModification is raised a second time, writing the current sheet layout into the saved
      // slot.
      ListeActuel();
      if (EvModification != null)
      {
        EvModification(this, EventArgs.Empty);
      }
    }

    private void vNomDuTri_TextChanged(object sender, EventArgs e)
    {
      if (_Index > 0)
      {
        _UFichePhoto._SauvName[_Index - 1] = vNomDuTri.Text;
      }
    }

    private void titleLabel_Click(object sender, EventArgs e)
    {
      ChangeTri(_Index);
    }

    /// <summary>
    /// Applies the saved slot, or the last unsaved layout for 0, with a reload, then closes the
    /// toolbox of the sheet's VForm.
    /// </summary>
    private void ChangeTri(int Index)
    {
      if (Index > 0)
      {
        _UFichePhoto.RestoreEtTri(_UFichePhoto._SauvPosColT[Index - 1], true);
      }
      else
      {
        _UFichePhoto.RestoreEtTri(_EncourePosColT, true);
      }

      var HostForm = _UFichePhoto.FindForm() as VForm;
      if (HostForm != null)
      {
        HostForm.CloseIntegratedToolbox();
      }

    }


  }

}
