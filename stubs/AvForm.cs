// Stand-in for the maker's AvForm library: the program's window, with an integrated toolbox shown
// beside its content.
using System;
using System.Windows.Forms;

namespace AvForm
{
    public class VForm : Form
    {
        private Panel _Toolbox = new Panel { Dock = DockStyle.Right, Width = 270, Visible = false, BackColor = VegaControl.Block.MetroColor.FondFoncer() };
        private Label _Titre = new Label { Dock = DockStyle.Top, Height = 28, ForeColor = System.Drawing.Color.White };
        private Control _Ouvert = null;

        public VForm()
        {
            _Toolbox.Controls.Add(_Titre);
            Controls.Add(_Toolbox);
        }

        /// <summary>
        /// create reçoit le contrôle ouvert avant ; son résultat est montré sous le titre, puis
        /// init est appelé avec lui.
        /// </summary>
        public void OpenIntegratedToolbox(string title, Func<Control, Control> create, Action<Control> init)
        {
            Control ctrl = create(_Ouvert);
            CloseIntegratedToolbox();
            _Ouvert = ctrl;
            _Titre.Text = title;
            ctrl.Dock = DockStyle.Fill;
            _Toolbox.Controls.Add(ctrl);
            ctrl.BringToFront();
            _Toolbox.Visible = true;
            init(ctrl);
        }

        /// <summary>
        /// Ferme la boîte à outils ouverte.
        /// </summary>
        public void CloseIntegratedToolbox(Control ctrl = null)
        {
            if (_Ouvert == null)
                return;
            _Toolbox.Controls.Remove(_Ouvert);
            _Ouvert.Dispose();
            _Ouvert = null;
            _Toolbox.Visible = false;
        }
    }
}
