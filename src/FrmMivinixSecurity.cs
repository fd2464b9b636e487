/*
 * Runs the main window. On load it can ask for a licence key, then builds the card interface tied
 * to the reader combo box and the protocol file. Check card reads the card and logs the child on
 * through new log-on data, and Log off uses the last such data. Closing releases the reader and
 * hides the tray icon. The texts come from IMLanguages at construction, so the language must be
 * set before this form is built.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MivinixServices;
using ObveTia.Mivinix_System_Objects.Head_Object;
using ObveTia.Properties;

namespace ObveTia
{
    /// <summary>
    /// The main window: checks the child's card and logs the child on to the server and off again.
    /// </summary>
    public partial class FrmMivinixSecurity : Form
    {
        private bool mPopUpLicense;
        private CbeIDInterface mEidInterface;
        private CbeLogOnOfData mLogOnData;

        public FrmMivinixSecurity(bool popUpLicense)
        {
            InitializeComponent();
            mPopUpLicense = popUpLicense;
            lblReader.Text = IMLanguages.Reader;
            cmdCheck.Text = IMLanguages.CheckCard;
            cmdLogOff.Text = IMLanguages.LogOff;
            cmdInfo.Text = IMLanguages.About;
        }

        private void FrmMivinixSecurity_Load(object sender, EventArgs e)
        {
            // One path, next to the executable, feeds both the licence check and the card
            // interface.
            string sProtocolFile = Path.Combine(Application.StartupPath, Settings.Default.ProtocolFile);

            // When the licence is refused the window closes before mEidInterface exists, which is
            // why FormClosing tests it for null.
            if (mPopUpLicense && !LicenseAccepted(sProtocolFile))
            {
                MessageBox.Show(IMLanguages.LicenseRefused, "Mivinix SE PlugIN", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
                return;
            }

            mEidInterface = new CbeIDInterface();
            mEidInterface.ComboReader = cboReaders;
            mEidInterface.ProtocolFile = sProtocolFile;
            mEidInterface.PrepareSystemForAction();
        }

        /// <summary>
        /// Asks for the licence key and stores it only when the server answers cmdOK.
        /// </summary>
        private bool LicenseAccepted(string sProtocolFile)
        {
            FrmInputPincode frmLicense = new FrmInputPincode(IMLanguages.LicenseKey);
            frmLicense.ShowDialog();

            if (frmLicense.HasCancel)
            {
                return false;
            }

            // A separate service object with an empty second argument serves only this licence
            // check.
            AntumeIDResponseConverter MyResp = new MivinixEidServices(sProtocolFile, "").ExecuteCommand_rConv(ServiceCMD.cmdCheckLicense, frmLicense.RecievedPincode);

            if (MyResp == null || MyResp.RersponseCode != ServiceRESP.cmdOK)
            {
                return false;
            }

            // The key is stored only after the server accepts it; cancelling or a refusal leaves
            // the saved licence as it was.
            Settings.Default.License = frmLicense.RecievedPincode;
            Settings.Default.Save();
            return true;
        }

        private void cmdCheck_Click(object sender, EventArgs e)
        {
            // A false result ends with the status text unchanged; a true result can still carry a
            // failed read, which is tested next.
            if (!mEidInterface.GetDataForMivinixMSN(notifyIcon))
            {
                return;
            }

            if (mEidInterface.eID_FailedRead)
            {
                lblStatus.Text = IMLanguages.ReadFailed;
                return;
            }

            // Every check replaces the log-on data, so Log off acts on the child from the most
            // recent check, even one that did not log on.
            mLogOnData = new CbeLogOnOfData(mEidInterface.ProtocolFile, mEidInterface.ChildInfo.NationalNumber);

            // A city-only card must pass LogIsCityLicense, otherwise LogOnToServer is never tried.
            if (mEidInterface.ChildInfo.IsOnlyCityLicense && !mLogOnData.LogIsCityLicense())
            {
                lblStatus.Text = IMLanguages.CityOnly;
            }
            else if (mLogOnData.LogOnToServer())
            {
                // LoggedOn is a format whose {0} takes first and last name; in Dutch via a parent
                // it reads "{0} is aangemeld. (via een ouder)".
                lblStatus.Text = String.Format(IMLanguages.LoggedOn, mEidInterface.ChildInfo.FirstName + " " + mEidInterface.ChildInfo.LastName) + (mEidInterface.ChildAccesViaParent ? IMLanguages.ViaParent : "");
                CbeIDInterface.ShowExtraInfo(notifyIcon, lblStatus.Text);
            }
            else
            {
                lblStatus.Text = IMLanguages.LogOnFailed;
            }
        }

        private void cmdLogOff_Click(object sender, EventArgs e)
        {
            // Before any check mLogOnData is null and nothing happens; a failed log-off also
            // leaves the status as it was.
            if (mLogOnData != null && mLogOnData.LogOffFromServer())
            {
                lblStatus.Text = IMLanguages.LoggedOff;
            }
        }

        private void cmdInfo_Click(object sender, EventArgs e)
        {
            new FrmInfo().ShowDialog();
        }

        private void FrmMivinixSecurity_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mEidInterface != null)
            {
                mEidInterface.closeEidReader();
            }
            // Hiding the tray icon on close stops it from lingering in the notification area after
            // the program exits.
            notifyIcon.Visible = false;
        }
    }
}
