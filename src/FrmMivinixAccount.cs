/*
 * Registers a child's card through the given service, keyed by a parent's national number that the
 * user types. The form closes with OK only after the service answers cmdOK, so callers read
 * ActionCanceld after ShowDialog.
 */
using System;
using System.Windows.Forms;
using MivinixServices;

namespace ObveTia
{
    /// <summary>
    /// Registers a child's card with the server, for the parent whose national number is typed.
    /// </summary>
    public partial class FrmMivinixAccount : Form
    {
        private MivinixEidServices mService;

        public FrmMivinixAccount(CbeCardInfoSaver child, MivinixEidServices service)
        {
            InitializeComponent();
            mService = service;
            lblChild.Text = child.FirstName + " " + child.LastName + ", geboren op " + child.Bithday;
        }

        public bool ActionCanceld
        {
            // The Cancel button, Escape and the close box all leave a result other than OK, so
            // each of them counts as cancelled.
            get { return DialogResult != DialogResult.OK; }
        }

        private void cmdRegister_Click(object sender, EventArgs e)
        {
            // Only an empty box is refused here; spaces or a malformed number go to the service as
            // typed.
            if (String.IsNullOrEmpty(txtParent.Text))
            {
                MessageBox.Show("Geef het rijksregisternummer van een ouder op.", "Mivinix SE Chat Plug-In", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            AntumeIDResponseConverter MyResp = mService.ExecuteCommand_rConv(ServiceCMD.cmdRegisterCard, txtParent.Text);

            // A null reply fails like any other code, and the form stays open so the user can
            // retry or cancel.
            if (MyResp != null && MyResp.RersponseCode == ServiceRESP.cmdOK)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("De registratie is mislukt, probeer het later opnieuw.", "Mivinix SE Chat Plug-In", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
