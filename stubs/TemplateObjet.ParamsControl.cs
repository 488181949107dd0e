// Stand-in for the maker's TemplateObjet.ParamsControl namespace (a user's setting values).
using System.Drawing;

namespace TemplateObjet.ParamsControl
{
    public interface IParamsValues
    {
        string Username { get; }
        ParamsTheme Theme { get; }
    }

    public class ParamsTheme
    {
        public Font ParamsFontFenetre;
    }
}
