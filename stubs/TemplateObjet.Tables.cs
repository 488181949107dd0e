// Stand-in for the maker's TemplateObjet.Tables namespace (table descriptions handed to treatments).
namespace TemplateObjet.Tables
{
    public class InfoTables
    {
    }
}
