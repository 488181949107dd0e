// Stand-in for the maker's VegaControl library (the program's themed controls).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TemplateObjet;

namespace VegaControl
{
    public class VUserControl : UserControl
    {
        /// <summary>
        /// Applique le confort de l'utilisateur (polices du thème) ; appelée une fois au chargement.
        /// </summary>
        public virtual void UpdateIU(UserConfort UserConfort)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateIU(new UserConfort());
        }
    }

    /// <summary>
    /// Remplaçant du navigateur, que Mono n'a pas : changer Url lève Navigating puis, si la
    /// navigation n'est pas annulée, garde et affiche l'adresse et lève DocumentCompleted. Il ne
    /// charge rien.
    /// </summary>
    public class VWebBrowser : Control
    {
        private Uri _Url;

        public event WebBrowserNavigatingEventHandler Navigating;
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public Uri Url
        {
            get { return _Url; }
            set
            {
                var e = new WebBrowserNavigatingEventArgs(value, "");
                Navigating?.Invoke(this, e);
                if (e.Cancel)
                    return;
                _Url = value;
                Text = value.ToString();
                Invalidate();
                DocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(value));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }
    }

    public class VTextBox : TextBox
    {
        public bool ForceColor { get; set; }
        public bool SupportTransparency { get; set; }
        /// <summary>
        /// Texte d'aide d'une zone vide.
        /// </summary>
        public string TextInterieur { get; set; }
    }

    public class VTooltip : ToolTip
    {
        public VTooltip(System.ComponentModel.IContainer container) : base(container) { }
    }

    public class VMenuItem : ToolStripMenuItem
    {
    }

    public class VContextMenu : ContextMenuStrip
    {
    }

    public static class Block
    {
        public static class MetroColor
        {
            public static Color FondFoncer()
            {
                return Color.FromArgb(45, 45, 48);
            }
        }
    }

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
