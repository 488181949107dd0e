// Stand-in for the maker's VegaControl library (the program's themed controls).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VegaControl
{
    /// <summary>
    /// Liste de textes avec un bouton de validation.
    /// </summary>
    public class TWListe : UserControl
    {
        private List<string> _Liste = new List<string>();
        private ListBox _ListBox = new ListBox { Dock = DockStyle.Fill };
        private Button _Valider = new Button { Dock = DockStyle.Bottom, Text = "Valider" };

        public event EventHandler EventApresValidation;

        public TWListe()
        {
            Controls.Add(_ListBox);
            Controls.Add(_Valider);
            _Valider.Click += delegate (object sender, EventArgs e)
            {
                EventApresValidation?.Invoke(this, EventArgs.Empty);
            };
        }

        public List<string> Liste
        {
            get { return _Liste; }
            set
            {
                _Liste = value;
                _ListBox.Items.Clear();
                _ListBox.Items.AddRange(value.ToArray());
            }
        }
    }
}
