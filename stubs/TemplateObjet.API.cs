// Stand-in for the maker's TemplateObjet.API namespace (the data transform handed to formatters).
namespace TemplateObjet.API
{
    public interface IDonneeTransform
    {
    }
}
