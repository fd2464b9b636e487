using System.Windows.Forms;

namespace ObveTia
{
    /// <summary>
    /// Asks for a PIN (or a key) behind a mask.
    /// </summary>
    public partial class FrmInputPincode : Form
    {
        public FrmInputPincode(string caption)
        {
            InitializeComponent();
            lblCaption.Text = caption;
        }

        public bool HasCancel
        {
            get { return DialogResult != DialogResult.OK; }
        }

        public string RecievedPincode
        {
            get { return txtPincode.Text; }
        }
    }
}
