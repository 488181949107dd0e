// Stand-in for the maker's Listes.DragDroppers namespace: moving the rows of a list with swap
// buttons or by dragging.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Listes.DragDroppers
{
    public class SwapEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Deux boutons qui échangent la ligne sélectionnée de Liste avec celle du dessus ou du dessous.
    /// </summary>
    public class BoutonSwapH : Control
    {
        public BListView Liste { get; set; }
        public Orientation Orientation { get; set; }
        public event EventHandler<SwapEventArgs> EvAvantSwap;

        public BoutonSwapH()
        {
            var haut = new Button { Text = "▲", Dock = DockStyle.Left, Width = 40 };
            var bas = new Button { Text = "▼", Dock = DockStyle.Left, Width = 40 };
            haut.Click += delegate (object sender, EventArgs e) { Echange(-1); };
            bas.Click += delegate (object sender, EventArgs e) { Echange(1); };
            Controls.Add(bas);
            Controls.Add(haut);
        }

        private void Echange(int Sens)
        {
            int ligne = Liste.Selected, autre = ligne + Sens;
            if (!Liste.SelectValide() || (autre < 0) || (autre >= Liste.Items.Count))
                return;
            BListViewItem x = Liste.Items[ligne];
            Liste.Items[ligne] = Liste.Items[autre];
            Liste.Items[autre] = x;
            Liste.Selected = autre;
            EvAvantSwap?.Invoke(this, new SwapEventArgs());
            Liste.Invalidate();
        }
    }

    /// <summary>
    /// Une ligne appuyée puis relâchée sur une autre ligne de ParentListView y est déplacée.
    /// </summary>
    public class ListDragDropper : Component
    {
        public enum RestrictMode { RestrictToItemsInList }

        private BListView _ParentListView;
        private int _LigneAppui = -1;

        public RestrictMode Restriction { get; set; }
        public event DragEventHandler DragDropCompletedSuccessfully;

        public BListView ParentListView
        {
            get { return _ParentListView; }
            set
            {
                _ParentListView = value;
                value.MouseDown += delegate (object sender, MouseEventArgs e) { _LigneAppui = value.LigneA(e.Y); };
                value.MouseUp += Relache;
            }
        }

        private void Relache(object sender, MouseEventArgs e)
        {
            int depart = _LigneAppui, arrivee = _ParentListView.LigneA(e.Y);
            _LigneAppui = -1;
            // Un lâcher hors des lignes ne fait rien.
            if ((depart < 0) || (arrivee < 0) || (arrivee == depart))
                return;
            BListViewItem ligne = _ParentListView.Items[depart];
            _ParentListView.Items.RemoveAt(depart);
            _ParentListView.Items.Insert(arrivee, ligne);
            _ParentListView.Selected = arrivee;
            DragDropCompletedSuccessfully?.Invoke(_ParentListView, new DragEventArgs(null, 0, e.X, e.Y, DragDropEffects.Move, DragDropEffects.Move));
        }
    }
}
