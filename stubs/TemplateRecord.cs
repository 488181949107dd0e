// Stand-in for the maker's TemplateRecord library (the base form of a business record's dialog).
using System.Windows.Forms;

namespace TemplateRecord
{
    public class RecordMetier : Form
    {
    }
}
