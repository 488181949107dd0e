using Listes;

namespace Browse
{
    /// <summary>
    /// Liste SQL dont les colonnes sont des BrowseColumnHeader.
    /// </summary>
    public class Browse : ListeAvecBouton
    {
        /// <summary>
        /// Verrou sous lequel les colonnes changent leurs champs SQL.
        /// </summary>
        internal object _MutexSQL = new object();
    }
}
