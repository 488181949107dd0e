/*
 * Turns print-type and print-status values into display text, and writes an info log entry for a
 * batch of print preparations. Both formatters accept either the enum itself or any value
 * convertible to an int. They keep only the description text before the first '=' and return an
 * empty string on any failure. Log opens an "Impression" log scope, writes the action description
 * once, then writes one line per preparation.
 */
using Filters;
using LoadResources;
using Parametre;
using RepCommon;
using System;
using System.Collections.Generic;
using TemplateObjet;
using TemplateObjet.API;
using TemplateObjet.ParamsControl;
using TemplateObjet.Tables;
using TemplateRecord.SQL.Bean;

namespace CronDesigner.PreparationImpression
{
	public class ManagePrepaImpression
	{
		public static string PTypeImpression(IParamsValues UserParams, IDonneeTransform IDonneeTransform, params object[] Reader)
		{
			try
			{
				TypeImpression typeImpression;
				if (Reader[0] is TypeImpression)
				{
					typeImpression = (TypeImpression)Reader[0];
				}
				else
				{
					// A boxed number or numeric string, e.g. "2", goes through Convert.ToInt32 and
					// is then cast to the enum.
					typeImpression = (TypeImpression)Convert.ToInt32(Reader[0]);
				}
				// A description "A = B" yields "A", which is then passed through
				// FormatString.Style, unlike the status text.
				return FormatString.Style(EnumDescription.ReturnDescription(typeImpression).Split('=')[0].Trim());
			}
			catch
			{
				// An empty Reader, a null or a non-numeric value all end up here and give "".
				return "";
			}
		}
		public static string PStatutImpression(IParamsValues UserParams, IDonneeTransform IDonneeTransform, params object[] Reader)
		{
			try
			{
				StatutImpression statutImpression;
				if (Reader[0] is StatutImpression)
				{
					statutImpression = (StatutImpression)Reader[0];
				}
				else
				{
					statutImpression = (StatutImpression)Convert.ToInt32(Reader[0]);
				}
				return EnumDescription.ReturnDescription(statutImpression).Split('=')[0].Trim();
			}
			catch
			{
				return "";
			}
		}
		public static void Log(ProgressTraitment LogTraitment, TypeAction action, IEnumerable<ParamsImpression> prepas, InfoTables InfoTables)
		{
			// The using block closes the log scope once every entry is written, even if formatting
			// throws.
			using (LogTraitment.UseLog("Impression", true, true, false, false, null))
			{
				LogTraitment.Logs.Info(EnumDescription.ReturnDescription(action).Split('=')[0].Trim());
				foreach (ParamsImpression prepa in prepas)
				{
					// Placeholders are out of order: {5} is the page count, the last argument,
					// while {3} and {4} are date and profile.
					string text = LoadPack.StringFormat("{0} de la préparation n°{1} - {2} ({5} page(s)), le {3}, par le profil {4}.",
						EnumDescription.ReturnDescription(action).Split('=')[0].Trim(),
						ProcedureFormatage.PCode(Parametre.CurrentUser.Params, null, prepa.NoPrepa),
						prepa.libelle,
						DateTime.Now.ToShortDateString(),
						FormatString.Style(Parametre.CurrentUser.Params.Username),
						prepa.nbpages.ToString());
					LogTraitment.Logs.Info(text);
				}
			}
		}
	}
}
