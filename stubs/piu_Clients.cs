// Stand-in for the Clients module's piu_Clients namespace (a card type's business object).
using System.Collections.Generic;

namespace piu_Clients
{
    public class MetierTypeCarteClient
    {
        private readonly List<string> _Selecteurs;

        public MetierTypeCarteClient(IEnumerable<string> Selecteurs)
        {
            _Selecteurs = new List<string>(Selecteurs);
        }

        /// <summary>
        /// Retourne une nouvelle liste des sélecteurs de cadeaux du type de carte.
        /// </summary>
        public List<string> GetSelecteurs()
        {
            return new List<string>(_Selecteurs);
        }
    }
}
