using piu_Clients;

namespace Clients.Carte
{
	partial class ParamTypeCarteModif
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Objet métier du type de carte modifié ; source des listes de cadeaux.
		/// </summary>
		private MetierTypeCarteClient _MetierTypeCarteClient;

		/// <summary>
		/// Ouvre le type de carte et remplit les deux listes de cadeaux depuis son objet métier.
		/// </summary>
		public ParamTypeCarteModif(MetierTypeCarteClient MetierTypeCarteClient)
		{
			InitializeComponent();
			_MetierTypeCarteClient = MetierTypeCarteClient;
			this.TWListeFideliteCadeaux.Liste = _MetierTypeCarteClient.GetSelecteurs();
			this.TWListePointCadeaux.Liste = _MetierTypeCarteClient.GetSelecteurs();
		}

		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
		{
			this.vCheckdebitapresp = new System.Windows.Forms.CheckBox();
			this.vCheckdebitapresf = new System.Windows.Forms.CheckBox();
			this.vCheckSansRemise = new System.Windows.Forms.CheckBox();
			this.vChecksansRB = new System.Windows.Forms.CheckBox();
			this.TWListeFideliteCadeaux = new VegaControl.TWListe();
			this.TWListePointCadeaux = new VegaControl.TWListe();
			this.SuspendLayout();
			// 
			// vCheckdebitapresp
			// 
			this.vCheckdebitapresp.Location = new System.Drawing.Point(12, 12);
			this.vCheckdebitapresp.Name = "vCheckdebitapresp";
			this.vCheckdebitapresp.Size = new System.Drawing.Size(200, 20);
			this.vCheckdebitapresp.Text = "Débit des points après";
			this.vCheckdebitapresp.CheckedChanged += new System.EventHandler(this.vCheckdebitapresp_CheckedChanged);
			// 
			// vCheckdebitapresf
			// 
			this.vCheckdebitapresf.Location = new System.Drawing.Point(12, 36);
			this.vCheckdebitapresf.Name = "vCheckdebitapresf";
			this.vCheckdebitapresf.Size = new System.Drawing.Size(200, 20);
			this.vCheckdebitapresf.Text = "Débit de la fidélité après";
			this.vCheckdebitapresf.CheckedChanged += new System.EventHandler(this.vCheckdebitapresf_CheckedChanged);
			// 
			// vCheckSansRemise
			// 
			this.vCheckSansRemise.Location = new System.Drawing.Point(12, 60);
			this.vCheckSansRemise.Name = "vCheckSansRemise";
			this.vCheckSansRemise.Size = new System.Drawing.Size(200, 20);
			this.vCheckSansRemise.Text = "Sans remise";
			this.vCheckSansRemise.CheckedChanged += new System.EventHandler(this.vCheckSansRemise_CheckedChanged);
			// 
			// vChecksansRB
			// 
			this.vChecksansRB.Enabled = false;
			this.vChecksansRB.Location = new System.Drawing.Point(32, 84);
			this.vChecksansRB.Name = "vChecksansRB";
			this.vChecksansRB.Size = new System.Drawing.Size(180, 20);
			this.vChecksansRB.Text = "Sans RB";
			// 
			// TWListeFideliteCadeaux
			// 
			this.TWListeFideliteCadeaux.Location = new System.Drawing.Point(12, 112);
			this.TWListeFideliteCadeaux.Name = "TWListeFideliteCadeaux";
			this.TWListeFideliteCadeaux.Size = new System.Drawing.Size(200, 150);
			this.TWListeFideliteCadeaux.EventApresValidation += new System.EventHandler(this.TWListeFideliteCadeaux_EventApresValidation);
			// 
			// TWListePointCadeaux
			// 
			this.TWListePointCadeaux.Location = new System.Drawing.Point(224, 112);
			this.TWListePointCadeaux.Name = "TWListePointCadeaux";
			this.TWListePointCadeaux.Size = new System.Drawing.Size(200, 150);
			this.TWListePointCadeaux.EventApresValidation += new System.EventHandler(this.TWListePointCadeaux_EventApresValidation);
			// 
			// ParamTypeCarteModif
			// 
			this.ClientSize = new System.Drawing.Size(436, 274);
			this.Controls.Add(this.vCheckdebitapresp);
			this.Controls.Add(this.vCheckdebitapresf);
			this.Controls.Add(this.vCheckSansRemise);
			this.Controls.Add(this.vChecksansRB);
			this.Controls.Add(this.TWListeFideliteCadeaux);
			this.Controls.Add(this.TWListePointCadeaux);
			this.Name = "ParamTypeCarteModif";
			this.Text = "Type de carte";
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.CheckBox vCheckdebitapresp;
		private System.Windows.Forms.CheckBox vCheckdebitapresf;
		private System.Windows.Forms.CheckBox vCheckSansRemise;
		private System.Windows.Forms.CheckBox vChecksansRB;
		private VegaControl.TWListe TWListeFideliteCadeaux;
		private VegaControl.TWListe TWListePointCadeaux;
	}
}
