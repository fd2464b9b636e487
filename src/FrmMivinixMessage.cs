/*
 * Shows one Dutch status message for each card-check step and reports whether the user confirmed
 * it. The constructor picks a template with MessageText and fills its {0} with the given name. It
 * also hides Cancel when the caller does not let the user stop, and ActionCanceld is read after
 * ShowDialog.
 */
using System.Windows.Forms;

namespace ObveTia
{
    /// <summary>
    /// Each value selects one template in MessageText; a new value without its own case shows the
    /// no-reader text.
    /// </summary>
    public enum MessageActions
    {
        CardNotReg,
        CardRegisterStopped,
        CardIsAdult,
        CardEidWaiting,
        CardNotActivated,
        CardSetupNotFound,
        CardIsValidNow,
        CardValidFaild,
        CardKidNeedsParentId,
        CardReaderNotFound
    }

    /// <summary>
    /// Tells the user where the card check stands; the Cancel button shows only when the caller
    /// lets the user stop there.
    /// </summary>
    public partial class FrmMivinixMessage : Form
    {
        public FrmMivinixMessage(MessageActions action, string name, bool canCancel)
        {
            InitializeComponent();
            // Templates without {0}, such as CardEidWaiting and CardSetupNotFound, drop the name,
            // and a null name formats as an empty string.
            lblMessage.Text = string.Format(MessageText(action), name);
            // Hiding Cancel leaves the close box, so the user can still close without OK and
            // ActionCanceld then reads true.
            cmdCancel.Visible = canCancel;
        }

        /// <summary>
        /// True when the user closed the message without OK.
        /// </summary>
        public bool ActionCanceld
        {
            get { return DialogResult != DialogResult.OK; }
        }

        private static string MessageText(MessageActions action)
        {
            switch (action)
            {
                case MessageActions.CardNotReg:
                    return "De kaart van {0} is nog niet geregistreerd. Klik op 'OK' om ze te registreren.";
                case MessageActions.CardRegisterStopped:
                    return "De registratie van de kaart van {0} werd gestopt.";
                case MessageActions.CardIsAdult:
                    return "De kaart van {0} is een eID voor volwassenen, geen kids-ID.";
                case MessageActions.CardEidWaiting:
                    return "Steek een kaart in de kaartlezer en klik op 'OK'.";
                case MessageActions.CardNotActivated:
                    return "De kaart van {0} is nog niet geactiveerd. Steek de kaart van een ouder in de kaartlezer en klik op 'OK'.";
                case MessageActions.CardSetupNotFound:
                    return "De installatie van de eID-software (SetupBelgiumEid.exe) werd niet gevonden.";
                case MessageActions.CardIsValidNow:
                    return "{0} heeft de kaart geactiveerd. Begin opnieuw.";
                case MessageActions.CardValidFaild:
                    return "{0} is niet de geregistreerde ouder: de kaart werd niet geactiveerd.";
                case MessageActions.CardKidNeedsParentId:
                    return "{0} is jonger dan 6 jaar. Steek de kaart van een ouder in de kaartlezer en klik op 'OK'.";
                // This branch serves CardReaderNotFound and also any cast value outside the enum,
                // for example (MessageActions)42.
                default:
                    return "Er werd geen kaartlezer gevonden.";
            }
        }
    }
}
