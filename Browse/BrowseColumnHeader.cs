using System.Data.OleDb;
using System.Windows.Forms;
using System.ComponentModel;
using RepCommon;
using Listes;
using Filters;

namespace Browse
{
    /// <summary>
    /// Cette class contient les informations d'une colonne de la liste.
    /// </summary>
    public class BrowseColumnHeader : BColumnHeader
    {
        /// <summary>
        /// Retourne ou définit le ou les champs SQL affichés par la colonne
        /// </summary>
        [Description("Retourne ou définit le ou les champs SQL affichés par la colonne")]
        [Browsable(true)]
        [DefaultValue("")]
        public string ChampSQL
        {
            get
            {
                return (_ChampSQL);
            }
            set
            {
                // When the column belongs to a Browse list, the change is made under its SQL mutex
                // so the field list and its count are updated together.
                Browse b = ListView as Browse;
                if (b != null)
                {
                    lock (b._MutexSQL)
                    {
                        _ChampSQL = value;
                        // Field count is one more than the value returned by AnalytiqueVirgule,
                        // e.g. a result of 2 gives NBChamp 3.
                        NBChamp = StringSQL.AnalytiqueVirgule(_ChampSQL) + 1;
                    }
                }
                else
                {
                    _ChampSQL = value;
                    NBChamp = StringSQL.AnalytiqueVirgule(_ChampSQL) + 1;
                }
            }
        }
        private string _ChampSQL = "";

        /// <summary>
        /// Retourne ou définit le ou les champs SQL affichés par la colonne
        /// </summary>
        [Description("Retourne ou définit le ou les champs SQL affichés par la colonne")]
        [Browsable(true)]
        [DefaultValue("true")]
        public bool AutoGt
        {
            get
            {
                return (_AutoGt);
            }
            set
            {
                _AutoGt = value;
                
            }
        }
        private bool _AutoGt = true;
        /// <summary>
        /// Nombre de ou des champs affichés pas cette colonne
        /// </summary>
        internal int NBChamp = 0;

        /// <summary>
        /// Constructeur d'objet joue le role de constructeur de WIndows
        /// </summary>
        public BrowseColumnHeader()
        {
        }
    }

    /// <summary>
    /// Cette classe contient les descriptifs des colones d'un objet Browse.
    /// </summary>
    public class BrowseColumnHeaderCollection : ListColumnHeader
    {
        public PIcone procIcone = null;
        public int SubCount = 0;

        /// <summary>
        /// Constructeur d'objet
        /// </summary>
        public BrowseColumnHeaderCollection(Browse owner) : base(owner)
        {
        }

        /// <summary>
        /// Cette propriété à un index retourne une colonne du Browse
        /// </summary>
        public new virtual BrowseColumnHeader this[int index]
        {
            // Returns null when the column at that index is not a BrowseColumnHeader.
            get
            { return base[index] as BrowseColumnHeader; }
        }
    }
}
