// Stand-in for the maker's TemplateObjet library (user comfort settings, column formatters and the
// progress log of a treatment).
using System;
using TemplateObjet.API;
using TemplateObjet.ParamsControl;

namespace TemplateObjet
{
    public class UserConfort
    {
    }

    public static class ProcedureFormatage
    {
        /// <summary>
        /// Formate un code : Reader[0] en texte, sans espaces autour ; "" en cas d'échec.
        /// </summary>
        public static string PCode(IParamsValues UserParams, IDonneeTransform IDonneeTransform, params object[] Reader)
        {
            try
            {
                return Convert.ToString(Reader[0]).Trim();
            }
            catch
            {
                return "";
            }
        }
    }

    /// <summary>
    /// Journal d'un traitement, écrit sur la sortie standard.
    /// </summary>
    public class ProgressTraitment
    {
        public JournalLog Logs = new JournalLog();

        public IDisposable UseLog(string Titre, bool? Ouvert, bool Detail, bool Erreur, bool Avertissement, string Fichier, params object[] Args)
        {
            Console.Out.WriteLine(Titre);
            return new SectionLog();
        }

        public class JournalLog
        {
            public void Info(string Message, params object[] Args)
            {
                Console.Out.WriteLine(Args.Length == 0 ? Message : string.Format(Message, Args));
            }
        }

        private class SectionLog : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
