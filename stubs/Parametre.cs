// Stand-in for the maker's Parametre library (run-time settings and the signed-in user's settings).
using System;
using System.Drawing;
using TemplateObjet.ParamsControl;

namespace Parametre
{
    public static class Params
    {
        /// <summary>
        /// Vrai seulement dans le concepteur de formulaires ; faux à l'exécution.
        /// </summary>
        public static bool DesignMode = false;
    }

    public static class CurrentUser
    {
        public static IParamsValues Params = new ParamsValues();

        private class ParamsValues : IParamsValues
        {
            public string Username { get; set; } = Environment.UserName;
            public ParamsTheme Theme { get; } = new ParamsTheme { ParamsFontFenetre = SystemFonts.DefaultFont };
        }
    }
}
