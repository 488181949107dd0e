/*
 * Hosts a web browser showing a sheet page served at the replicator host and port, and turns the
 * page's own link navigations into commands. Affecte rebuilds the page URL from the browser size
 * and the current view index. Sort editing opens toolbox panels on the hosting VForm, and those
 * panels write column layouts back through RestoreEtTri and the saved-layout arrays below.
 */
using System;
using System.Web; // On charge l'assembly "System.Web" dans les références du projet. 
using System.Windows.Forms;
using System.Collections.Generic;

using VegaControl;
using Listes;
using Listes.DragDroppers;
using RepCommon;
using Parametre;
using Browse.UserParametres;
using TemplateObjet;
using AvForm;
using LienSGBDM;
using LoadResources;
using Filters;

namespace Browse
{
  public partial class UFichePhoto : VUserControl
	{
		#region Variable
		/// <summary>
		/// Current view index sent as indicevue; only an /onVue link changes it, and the page
		/// reloads only when the value differs.
		/// </summary>
		protected internal int _IndiceVue = 0;
    /// <summary>
    /// Three saved column layouts, one per sort number 1 to 3 at slot number - 1; RestoreEtTri
    /// ignores a null slot.
    /// </summary>
    protected internal PosCol[][] _SauvPosColT = new PosCol[3][] { null, null, null };
    /// <summary>
    /// Names typed for the same three slots from the sort panel.
    /// </summary>
    protected internal string[] _SauvName = new string[3] { "", "", "" };
    #endregion
		#region Constructeur

    public UFichePhoto()
		{
			InitializeComponent();
      if (!Params.DesignMode)
        Affecte();
		}

		#endregion

    /// <summary>
    /// Headers whose layout RestoreEtTri sets and ListeActuel reads; the list starts empty here.
    /// </summary>
    internal List<BColumnHeader> Columns = new List<BColumnHeader>();

    #region Methode
    private void UFichePhoto_Load(object sender, EventArgs e)
    {
      Affecte();
    }

    #endregion

    #region Event


    private void vWebBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {

    }

    // il faut que pour la page web.htm
    // le java font des commandes d'urls
    // on catch les url pour realiser le tri demande

    private void vWebBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
    {
      // The decoded URL is split at every '?', so l[0] is the path; the page's own /fichephoto URL
      // matches none of the checks below and loads normally.
      var l = HttpUtility.UrlDecode(e.Url.AbsoluteUri).Split('?');
      if ((l.Length > 1) && (l[0].LastIndexOf("/onSelected") >= 0))
      {
        e.Cancel = true;
        return;
      }
      // The URL is split only once here, so the whole query becomes the view number: .../onVue?2
      // gives 2, while a non-numeric query makes Convert.ToInt32 throw.
      if ((l.Length > 1) && (l[0].LastIndexOf("/onVue") >= 0))
      {
        var l2 = HttpUtility.UrlDecode(e.Url.AbsoluteUri).Split(new char[] { '?' }, 2);

        var IndiceVue = Convert.ToInt32(l2[1]);

        if (_IndiceVue != IndiceVue)
        {
          _IndiceVue = IndiceVue;
          Affecte();
        }
        e.Cancel = true;
        return;
      }
      // /onFiltreClear must be tested before /onFiltre, because the /onFiltre search also matches
      // inside /onFiltreClear.
      if ((l.Length > 0) && (l[0].LastIndexOf("/onFiltreClear") >= 0))
      {
        e.Cancel = true;
        return;
      }

      if ((l.Length > 0) && (l[0].LastIndexOf("/onFiltre") >= 0))
      {
        Appeltri();
        e.Cancel = true;
        return;
      }

      if ((l.Length > 0) && (l[0].LastIndexOf("/onRefresh") >= 0))
      {
        Affecte();
        e.Cancel = true;
        return;
      }
    }

    private void UFichePhoto_Resize(object sender, EventArgs e)
    {
      Affecte();
    }

    #endregion
    #region Gestion Tri

    /// <summary>
    /// Setting Url starts a navigation that passes through vWebBrowser1_Navigating; for example, a
    /// 990x476 browser in view 1 requests /fichephoto?w=990&amp;h=476&amp;indicevue=1.
    /// </summary>
    private void Affecte()
    {
      // envoi auto d'info au webbrowser .

      this.vWebBrowser1.Url = new Uri("http://" + SGBDM.Replicateur.Host + ":" + SGBDM.Replicateur.Port +
        "/fichephoto" + string.Format("?w={0}&h={1}&indicevue={2}", vWebBrowser1.Width, vWebBrowser1.Height, _IndiceVue),
        UriKind.Absolute);
    }

    #region Appel du Tri
    /// <summary>
    /// Acts only inside a VForm; the toolbox builds the panel through CreateUserParametre, then
    /// raises EvOpenMenu with the new panel as sender.
    /// </summary>
    internal void Appeltri()
    {
      var HostForm = FindForm() as VForm;
      if (HostForm != null)
      {
        HostForm.OpenIntegratedToolbox(LoadPack.Translate("Tri"),
          delegate (Control oldControl)
          {
            return this.CreateUserParametre();
          }, delegate (Control ctrl)
          {
            EvOpenMenu?.Invoke(ctrl, EventArgs.Empty);
          });
      }

    }
    #endregion
    #region Gestion des Tris

    internal void SauveBrowse()
    {

    }

    /// <summary>
    /// Liste is assigned in the second delegate, once the panel exists with its Index, because
    /// setting it renumbers the rows and raises the panel's modification event.
    /// </summary>
    internal void ParametreTri(int Index, List<BrowseTri.myReverserClass.ColonneTri> Liste)
    {
      var HostForm = FindForm() as VForm;
      if (HostForm != null)
      {
        HostForm.CloseIntegratedToolbox();
        HostForm.OpenIntegratedToolbox(LoadPack.Translate("Définition du tri"), delegate (Control oldControl)
        {
          return new UserParametreTriWeb(this, Index);
        }, delegate (Control ctrl)
        {
          ((UserParametreTriWeb)ctrl).Liste = Liste;
        });
      }
    }


    public event EventHandler EvOpenMenu;

    /// <summary>
    /// Applies a saved layout to Columns (width, sort, display order of each column it holds) and,
    /// when Auto, reloads the sheet; a layout not defined yet (null) changes nothing.
    /// </summary>
    internal void RestoreEtTri(PosCol[] PosCol, bool Auto)
    {
      if (PosCol == null)
        return;
      foreach (BColumnHeader col in Columns)
      {
        if ((col.Index >= 0) && (col.Index < PosCol.Length))
        {
          col.Width = PosCol[col.Index].Width;
          col.StateImageIndex = PosCol[col.Index].StateImageIndex;
          col.DisplayIndex = PosCol[col.Index].Order;
        }
      }
      if (Auto)
        Affecte();
    }

    #endregion

    /// <summary>
    /// Orders the copies by PosIndex; List.Sort is not stable, so copies with equal PosIndex may
    /// come out in any order.
    /// </summary>
    internal List<BrowseTri.myReverserClass.ColonneTri> ListeActuel()
    {
      // on crée un liste avec la position actuel des colonnes 

      List<BrowseTri.myReverserClass.ColonneTri> sortedList = new List<BrowseTri.myReverserClass.ColonneTri>();
      foreach (BColumnHeader Colonne in Columns)
      {
        BrowseTri.myReverserClass.ColonneTri col = new BrowseTri.myReverserClass.ColonneTri(Colonne);
        sortedList.Add(col);
      }

      sortedList.Sort(
        delegate (BrowseTri.myReverserClass.ColonneTri x, BrowseTri.myReverserClass.ColonneTri y)
        {
          return x.PosIndex.CompareTo(y.PosIndex);
        }
        );

      return sortedList;
    }


    #endregion

    #region Procédures/functions
    protected UserParametreWeb CreateUserParametre()
    {
      UserParametreBrowseWeb UserParametre = new UserParametreBrowseWeb(this);
      UserParametre.ComposantVisible = true;
      UserParametre.ComposantEnabled = true;
      UserParametre.SelectedFilter += delegate (object sender, EventArgs e)
      {

      };
      return UserParametre;
    }

    #endregion

  }
}
