using System;

namespace Browse.UserParametres
{
    /// <summary>
    /// Fenêtre de choix des tris de la fiche photo, ouverte dans la boîte à outils de la fenêtre.
    /// </summary>
    public class UserParametreBrowseWeb : UserParametreWeb
    {
        public UserParametreBrowseWeb(UFichePhoto UFichePhoto)
            : base(UFichePhoto)
        {
        }

        public bool ComposantVisible { get; set; }

        public bool ComposantEnabled { get; set; }

        public event EventHandler SelectedFilter;
    }
}
