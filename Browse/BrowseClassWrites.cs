/*
 * Shows the entries of a TClassWrites collection as rows of a list with buttons, one row for each
 * entry that the ControleLigneParLigne delegate lets through. Construction is registered as
 * ThreadStart in the constructor and rebuilds every row into an item collection handed to it.
 * AddLigne adds one entry both to the collection and, if it is displayed, to Items. Each row has
 * one cell per column, then a cell holding the entry itself, then a flag cell in quarantine mode;
 * AppelLigneParLigne fills the visible cells, and ForceRefrechLigne runs it again on one row. When
 * LigneTotal is set, numeric and money columns are summed into the shared donneeTotal row, and
 * collection swaps, adds and rebuilds all lock on the control itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RepCommon;
using Listes;
using GestionBase.ClassWrite;
using Filters;

namespace Browse
{
    /// <summary>
    /// Zone de liste qui affiche le contenu d'un objet ITClasWrites.
    /// </summary>
    public class BrowseClassWrites : Listes.ListeAvecBouton
    {
        /// <summary>
        /// The collection that is listed; the reference cell of each row points to one of its
        /// entries.
        /// </summary>
        private TClassWrites _ClassWrites = null;
        /// <summary>
        /// Minimum number of cells per row. It is used only when it is larger than the computed
        /// count of columns plus one, plus one more in quarantine mode.
        /// </summary>
        private int _NBColonne = 0;

        /// <summary>
        /// Called for each displayed row after its reference and quarantine cells are set, to fill
        /// the visible cells. It may also replace the quarantine "0" so that the row is shown in
        /// bold.
        /// </summary>
        public TAppelLigneParLigne AppelLigneParLigne = null;
        /// <summary>
        /// Called before a row is created; if it sets the ref flag to false, no row is made,
        /// although AddLigne has already put the entry into the collection.
        /// </summary>
        public TControleLigneParLigne ControleLigneParLigne = null;
        /// <summary>
        /// Called once at the start of Construction, inside the collection lock and before
        /// enumeration, so it can prepare the collection that is about to be listed.
        /// </summary>
        public TAction Action = null;

        /// <summary>
        /// Obtient ou définit l'objet ITClassWrites à lister
        /// </summary>
        [Description("Obtient ou définit l'objet ITClassWrites à lister")]
        [Category("Browse")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TClassWrites ClassWrites
        {
            get
            { return (_ClassWrites); }
            set
            {
                // Locking on the control makes a swap wait for any AddLigne or Construction in
                // progress, since they lock the same object, so a build never changes collection
                // partway through. The getter reads without the lock.
                lock (this)
                {
                    _ClassWrites = value;
                }
            }
        }

        /// <summary>
        /// Retourne ou définit le nombre de colonnes dans la liste. Ce nombre est automatiquement calculé
        /// </summary>
        [Description("Retourne ou définit le nombre de colonnes dans la liste. Ce nombre est automatiquement calculé")]
        [Category("Browse")]
        [Browsable(true)]
        [DefaultValueAttribute(0)]
        public int NBColonne
        {
            // A value of 0, or any value below the computed cell count, leaves the row width
            // unchanged.
            get
            { return (_NBColonne); }
            set
            { _NBColonne = value; }
        }

        /// <summary>
        /// Constructeur d'objet.
        /// </summary>
        public BrowseClassWrites()
        {
            // Construction becomes the base list's ThreadStart delegate; it fills the item
            // collection and the selection slot passed to it, not Items directly.
            ThreadStart = new ListDelegateOrder(Construction);
            _LongTime = false;
        }


        /// <summary>
        /// Passes -1, which the Items branch below treats as an append.
        /// </summary>
        public void AddLigne(TClassWrite ClassWrite, Boolean Select)
        { AddLigne(ClassWrite, Select, -1); }
        public void AddLigne(TClassWrite ClassWrite, Boolean Select, int Index)
        {
            if ((ClassWrite == null)||(_ClassWrites == null))
                return;
            // Cell layout: one cell per column, then the entry at slot Columns.Count, then in
            // quarantine mode the flag at Columns.Count + 1. Example: 4 columns with quarantine
            // give 6 cells, raised to 8 if NBColonne is 8.
            int NBData = this.Columns.Count + 1;
            if (_Quarantaine)
                NBData += 1;
            
            if (NBData < _NBColonne)
                NBData = _NBColonne;

            // Nothing in this method catches exceptions, so a failed conversion reaches the caller
            // after the entry has been added and the row inserted.
            lock (this)
            {
                // TotalAdd starts from the current total row, so the new row's values add to the
                // sums already shown; without totals it stays at zero.
                double[] TotalAdd = new double[Columns.Count];
                if ((donneeTotal != null) && (LigneTotal))
                {
                    for (int i = 0; i < TotalAdd.Length; i++)
                        TotalAdd[i] = donneeTotal.data[i].Double;
                }
                /* Ajout de la ligne dans la liste */
                _ClassWrites.AddClassWrite(ClassWrite, Index);

                // The entry is added to the collection before the display check, so a row hidden
                // by ControleLigneParLigne still counts as part of the collection.
                Boolean DisplayLigne = true;
                if (ControleLigneParLigne != null)
                    ControleLigneParLigne(_ClassWrites, ClassWrite, ref DisplayLigne);

                if (DisplayLigne)
                {
                    BListViewItem ListItem = new BListViewItem(NBData);
                    // Any index of 0 or more inserts at that position; any negative index appends
                    // at the end.
                    if (Index >= 0)
                        this.Items.Insert(Index, ListItem);
                    else
                        this.Items.Add(ListItem);
                    // The flag is set to "0" before the fill delegate runs, so the delegate can
                    // change it; the check further down makes every cell bold when the flag holds
                    // any other value.
                    if (_Quarantaine)
                        ListItem.data[Columns.Count + 1].donnee = "0";
                    ListItem.data[Columns.Count].donnee = ClassWrite;


                    if (AppelLigneParLigne != null)
                        AppelLigneParLigne(_ClassWrites, ClassWrite, ListItem);

                    /* Parametrage de l'element de reference */

                    if (Select)
                    {
                        // Selects the new row: at Index when inserted, else the last row.
                        Selected = (Index >= 0) ? Index : Items.Count - 1;
                        // Stores the entry as the selection reference; Construction picks the row
                        // to reselect by comparing each entry with _SelectReference.
                        SelectReference = ClassWrite;
                    }
                    if ((Quarantaine) && (ListItem.data[Columns.Count + 1].donnee.ToString() != "0"))
                    {
                        for (int j = 0; j < ListItem.data.Length; j++)
                            ListItem.data[j].Apparence = BListViewItem.Apparences.bold;
                    }
                    if (LigneTotal)
                    {
                        // Numeric formats add the cell converted to double and skip empty cells;
                        // money cells, which hold an object array, go to AddMonnaies with the
                        // column index. The continue moves on to the next column.
                        for (int i = 0; i < this.Columns.Count; i++)
                        {
                            ColumnCasing TypeChamp = Columns[i].FormatChamp;// byte
                            switch (TypeChamp)
                            {
                                case ColumnCasing.formatAmount:
                                case ColumnCasing.formatAmountNG:
                                case ColumnCasing.formatPrixUnitaire:
                                case ColumnCasing.formatFloat:
                                case ColumnCasing.formatInteger:
                                    if (ListItem.data[this.Columns[i].Index].donnee == null)
                                        continue;
                                    TotalAdd[this.Columns[i].Index] += Convert.ToDouble(ListItem.data[this.Columns[i].Index].donnee);
                                    break;
                                case ColumnCasing.formatMoney:
                                    if (ListItem.data[this.Columns[i].Index].donnee != null)
                                        AddMonnaies((object[])ListItem.data[this.Columns[i].Index].donnee, this.Columns[i].Index);
                                    break;
                            }
                        }
                    }
                    if (LigneTotal)
                    {
                        // Only AutoTotal columns get a total; button and image columns are left
                        // unchanged.
                        for (int i = 0; i < Columns.Count; i++)
                        {
                            BColumnHeader c = Columns[i];
                            if (c.AutoTotal)
                            {
                                ColumnCasing TypeChamp = Columns[i].FormatChamp;
                                switch (TypeChamp)
                                {
                                    case ColumnCasing.formatBouton:
                                    case ColumnCasing.formatImage:
                                        break;
                                    case ColumnCasing.formatFloat:
                                    case ColumnCasing.formatInteger:
                                        // Convert.ToInt64 rounds to the nearest whole number, with
                                        // ties going to the even one, so a sum of 2.5 shows as 2
                                        // and 3.5 shows as 4.
                                        donneeTotal.data[c.Index].Donnee = Convert.ToInt64(TotalAdd[c.Index]);
                                        break;
                                    case ColumnCasing.formatAmount:
                                    case ColumnCasing.formatAmountNG:
                                    case ColumnCasing.formatPrixUnitaire:
                                        donneeTotal.data[c.Index].Donnee = TotalAdd[c.Index];
                                        break;
                                    case ColumnCasing.formatMoney:
                                        // This code sets the money total cell to null and does not
                                        // write the AddMonnaies sums into it.
                                        donneeTotal.data[c.Index].Donnee = null;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs the fill delegate again on the selected row, taking the entry from its reference
        /// cell, so the cells follow changes to the entry without a rebuild. It does nothing
        /// without a delegate or a valid selection.
        /// </summary>
        public void ForceRefrechLigne()
        {
            if ((AppelLigneParLigne != null) && (SelectValide()))
                AppelLigneParLigne(_ClassWrites, (TClassWrite)GetChampDeReference(Selected), Items[Selected]);
        }
        public void ForceRefrechLigne(int Ligne)
        {
            // Row numbers that are negative, or equal to or above Items.Count, are ignored without
            // error.
            if ((AppelLigneParLigne != null) && (Ligne < Items.Count) && (Ligne >= 0))
                AppelLigneParLigne(_ClassWrites, (TClassWrite)GetChampDeReference(Ligne), Items[Ligne]);
        }
        /// <summary>
        /// Remplit la liste avec les données.
        /// </summary>
        private void Construction(ref BListViewItem IndexDeSelection, BListViewItemCollection ItemsTrie)
        {
            try
            {
                // Uses the same cell layout as AddLigne, so rows built here and rows added later
                // keep their slots at the same positions.
                int NBData = Columns.Count + 1;
                if (_Quarantaine)
                    NBData += 1;
                if (NBData < _NBColonne)
                    NBData = _NBColonne;

                lock (this)
                {

                    // Unlike in AddLigne, the sums start at zero because every row is counted
                    // again.
                    double[] TotalAdd = new double[Columns.Count];
                    for (int i = 0; i < TotalAdd.Length; i++)
                        TotalAdd[i] = 0;
                    // The total row is created before the check below, so it exists even when
                    // there is no collection to list.
                    if (donneeTotal == null)
                        donneeTotal = new BListViewItem(Columns.Count);
                    if (_ClassWrites == null)
                        return;
                    // Locking the collection as well keeps Action and the enumeration from
                    // overlapping with other code that locks it.
                    lock (_ClassWrites)
                    {

                        if (Action != null)
                            Action(_ClassWrites);

                        foreach (TClassWrite ClassWrite in _ClassWrites)
                        {
                            Boolean DisplayLigne = true;
                            if (ControleLigneParLigne != null)
                                ControleLigneParLigne(_ClassWrites, ClassWrite, ref DisplayLigne);

                            if (DisplayLigne)
                            {
                                BListViewItem ListItem = new BListViewItem(NBData);
                                // Rows go into ItemsTrie rather than Items; the caller gets the
                                // filled collection.
                                ItemsTrie.Add(ListItem);
                                // Casting to object forces a comparison by reference, so only the
                                // same instance becomes the selected row, not an entry that is
                                // merely equal to it.
                                if ((object)_SelectReference == (object)ClassWrite)
                                    IndexDeSelection = ListItem;

                                ListItem.data[Columns.Count].donnee = ClassWrite;
                                if (_Quarantaine)
                                    ListItem.data[Columns.Count + 1].donnee = "0";

                                if (AppelLigneParLigne != null)
                                    AppelLigneParLigne(_ClassWrites, ClassWrite, ListItem);

                                if ((Quarantaine) && (ListItem.data[Columns.Count + 1].donnee.ToString() != "0"))
                                {
                                    for (int i = 0; i < ListItem.data.Length; i++)
                                        ListItem.data[i].Apparence = BListViewItem.Apparences.bold;
                                }
                                if (LigneTotal)
                                {
                                    for (int i = 0; i < this.Columns.Count; i++)
                                    {
                                        ColumnCasing TypeChamp = Columns[i].FormatChamp;// byte
                                        switch (TypeChamp)
                                        {
                                            case ColumnCasing.formatAmount:
                                            case ColumnCasing.formatAmountNG:
                                            case ColumnCasing.formatPrixUnitaire:
                                            case ColumnCasing.formatFloat:
                                            case ColumnCasing.formatInteger:
                                                if (ListItem.data[this.Columns[i].Index].donnee == null)
                                                    continue;
                                                TotalAdd[this.Columns[i].Index] += Convert.ToDouble(ListItem.data[this.Columns[i].Index].donnee);
                                                break;
                                            case ColumnCasing.formatMoney:
                                                if (ListItem.data[this.Columns[i].Index].donnee != null)
                                                    AddMonnaies((object[])ListItem.data[this.Columns[i].Index].donnee, this.Columns[i].Index);
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        // A failure while writing totals, such as an Int64 overflow, is logged
                        // here, and the rows already built stay in ItemsTrie.
                        try
                        {
                            if (LigneTotal)
                            {
                                for (int i = 0; i < Columns.Count; i++)
                                {
                                    BColumnHeader c = Columns[i];
                                    if (c.AutoTotal)
                                    {
                                        ColumnCasing TypeChamp = Columns[i].FormatChamp;
                                        switch (TypeChamp)
                                        {
                                            case ColumnCasing.formatBouton:
                                            case ColumnCasing.formatImage:
                                                break;
                                            case ColumnCasing.formatFloat:
                                            case ColumnCasing.formatInteger:
                                                donneeTotal.data[c.Index].Donnee = Convert.ToInt64(TotalAdd[c.Index]);
                                                break;
                                            case ColumnCasing.formatMoney:
                                                donneeTotal.data[c.Index].Donnee = null;
                                                break;
                                            case ColumnCasing.formatAmount:
                                            case ColumnCasing.formatAmountNG:
                                            case ColumnCasing.formatPrixUnitaire:
                                                donneeTotal.data[c.Index].Donnee = TotalAdd[c.Index];
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                           logger.ULog.AppLog.Error(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.ULog.AppLog.Error(ex);
            }
        }

        /// <summary>
        /// Délégué de la méthode AppelLigneParLigne.
        /// </summary>
        /// <param name="ClassWrites">Collection qui contient la ligne à rafraichir.</param>
        /// <param name="ClassWrite">Objet/ligne à rafraichir.</param>
        /// <param name="Ligne">Ligne de la liste.</param>
        public delegate void TAppelLigneParLigne(TClassWrites ClassWrites, TClassWrite ClassWrite, BListViewItem Ligne);

        /// <summary>
        /// Délégué de la méthode ControleLigneParLigne.
        /// </summary>
        /// <param name="ClassWrites">Collection qui contient la ligne à rafraichir.</param>
        /// <param name="ClassWrite">Objet/ligne à rafraichir.</param>
        /// <param name="AfficherLigne">Indique au contrôle que la ligne est affichable.</param>
        public delegate void TControleLigneParLigne(TClassWrites ClassWrites, TClassWrite ClassWrite, ref Boolean AfficherLigne);

        /// <summary>
        /// Délégué de la méthode Action.
        /// </summary>
        /// <param name="ClassWrites">L'objet ITClassWrites contenant les des lignes.</param>
        public delegate void TAction(TClassWrites ClassWrites);
    }
}
