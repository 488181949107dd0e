using System;
using System.Windows.Forms;

namespace Browse
{
  partial class UFichePhoto
  {
    /// <summary>
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Nettoyage des ressources utilisées.
    /// </summary>
    /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Code généré par le Concepteur Windows Form

    /// <summary>
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
      this.vWebBrowser1 = new VegaControl.VWebBrowser();
      this.SuspendLayout();
      // 
      // vWebBrowser1
      // 
      this.vWebBrowser1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.vWebBrowser1.Location = new System.Drawing.Point(0, 0);
      this.vWebBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
      this.vWebBrowser1.Name = "vWebBrowser1";
      this.vWebBrowser1.Size = new System.Drawing.Size(990, 476);
      this.vWebBrowser1.TabIndex = 1;
      this.vWebBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.vWebBrowser1_DocumentCompleted);
      this.vWebBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.vWebBrowser1_Navigating);
      // 
      // UFichePhoto
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.vWebBrowser1);
      this.Name = "UFichePhoto";
      this.Size = new System.Drawing.Size(993, 479);
      this.Load += new System.EventHandler(this.UFichePhoto_Load);
      this.Resize += new System.EventHandler(this.UFichePhoto_Resize);
      this.ResumeLayout(false);

    }

    #endregion

    private VegaControl.VWebBrowser vWebBrowser1;
  }
}
