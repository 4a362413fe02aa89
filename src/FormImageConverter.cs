using System.Windows.Forms;

namespace VelleRo
{
    public partial class FormImageConverter : Form
    {
        public FormImageConverter(string firstImagePath)
        {
        }
    }
}
