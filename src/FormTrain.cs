using System.Windows.Forms;

namespace VelleRo
{
    public partial class FormTrain : Form
    {
    }
}
