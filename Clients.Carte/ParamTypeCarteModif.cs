/*
 * Event handlers for a card-type editing form, a partial class of RecordMetier: after either gift
 * list validates it is reloaded from _MetierTypeCarteClient, one checkbox enables another, and
 * disposal releases the component container.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using VegaControl;
using TemplateRecord;
using piu_Clients;
#endregion

namespace Clients.Carte
{   
	public partial class ParamTypeCarteModif : RecordMetier
	{
		private void vCheckdebitapresp_CheckedChanged(object sender, System.EventArgs e)
		{
			if (vCheckdebitapresp.Checked!=vCheckdebitapresp.Checked)
			{
				vCheckdebitapresp.Checked=vCheckdebitapresp.Checked;
			}
		}

		private void vCheckdebitapresf_CheckedChanged(object sender, System.EventArgs e)
		{
			if (vCheckdebitapresf.Checked!=vCheckdebitapresf.Checked)
			{
				vCheckdebitapresf.Checked=vCheckdebitapresf.Checked;
			}
		}
		
		private void TWListeFideliteCadeaux_EventApresValidation(object sender, System.EventArgs e)
		{
			// Reassigning Liste after each validation keeps the displayed rows in step with what
			// GetSelecteurs returns now.
			this.TWListeFideliteCadeaux.Liste = _MetierTypeCarteClient.GetSelecteurs();
		}

		private void TWListePointCadeaux_EventApresValidation(object sender, System.EventArgs e)
		{
			// Reloads from the same GetSelecteurs call as the other gift list.
			this.TWListePointCadeaux.Liste = _MetierTypeCarteClient.GetSelecteurs();
		}

		private void vCheckSansRemise_CheckedChanged(object sender, System.EventArgs e)
		{
			// vChecksansRB can only be changed while vCheckSansRemise is checked; unchecking
			// disables it.
			this.vChecksansRB.Enabled=vCheckSansRemise.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			// components stays null when the form holds no container-managed components, so it is
			// checked first.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
