using System.Windows.Forms;

namespace ObveTia
{
    /// <summary>
    /// First-start dialog: Program fills combotaal with the languages and reads the choice after
    /// the dialog closes.
    /// </summary>
    public partial class FrmTaal : Form
    {
        public FrmTaal()
        {
            InitializeComponent();
        }
    }
}
