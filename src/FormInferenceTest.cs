using System.Windows.Forms;

namespace VelleRo
{
    public partial class FormInferenceTest : Form
    {
        public FormInferenceTest(LotusAPI.Settings.Property<System.Collections.Generic.List<ObjectClass>> classes)
        {
        }
    }
}
