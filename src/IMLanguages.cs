/*
 * Holds the main form's texts in four languages in one static table. The constructor swaps the
 * shared current row, and every static property reads from that row, so the last instance created
 * decides the language for all readers and Dutch serves before any is built.
 */
namespace ObveTia
{
    /// <summary>
    /// The order must match the rows of mAllTexts: Dutch 0, English 1, French 2, German 3.
    /// </summary>
    public enum IM_Languages
    {
        Dutch,
        English,
        French,
        German
    }

    /// <summary>
    /// The main form's texts. Building an instance makes its language the one that the main form
    /// shows; Dutch until then.
    /// </summary>
    public class IMLanguages
    {
        // Per language: reader, check, log off, about, logged on, via parent, log-on failed,
        // logged off, read failed, city only, licence key, licence refused.
        private static readonly string[][] mAllTexts =
        {
            new string[] { "Kaartlezer:", "Aanmelden met kids-ID", "Afmelden", "Info", "{0} is aangemeld.", " (via een ouder)", "Aanmelden is mislukt.", "Afgemeld.", "De kaart kon niet gelezen worden.", "Deze licentie geldt enkel op het netwerk van de stad.", "Geef uw licentiesleutel op:", "De licentie werd geweigerd." },
            new string[] { "Card reader:", "Sign in with kids-ID", "Sign out", "About", "{0} is signed in.", " (through a parent)", "Sign-in failed.", "Signed out.", "The card could not be read.", "This licence holds only on the city's network.", "Enter your licence key:", "The licence was refused." },
            new string[] { "Lecteur de carte :", "Se connecter avec la kids-ID", "Se déconnecter", "À propos", "{0} est connecté(e).", " (via un parent)", "La connexion a échoué.", "Déconnecté.", "La carte n'a pas pu être lue.", "Cette licence n'est valable que sur le réseau de la ville.", "Entrez votre clé de licence :", "La licence a été refusée." },
            new string[] { "Kartenleser:", "Mit Kids-ID anmelden", "Abmelden", "Info", "{0} ist angemeldet.", " (über ein Elternteil)", "Anmeldung fehlgeschlagen.", "Abgemeldet.", "Die Karte konnte nicht gelesen werden.", "Diese Lizenz gilt nur im Netzwerk der Stadt.", "Geben Sie Ihren Lizenzschlüssel ein:", "Die Lizenz wurde abgelehnt." }
        };
        /// <summary>
        /// Row 0 is Dutch, the default until an instance is constructed.
        /// </summary>
        private static string[] mTexts = mAllTexts[0];

        public IMLanguages(IM_Languages language)
        {
            // For example, French casts to 2 and selects the third row; a cast value such as 4
            // throws IndexOutOfRangeException and keeps the previous row.
            mTexts = mAllTexts[(int)language];
        }

        /// <summary>
        /// Each index is the position named in the table comment; a new text needs a column in
        /// every row, or that language throws when it is read.
        /// </summary>
        public static string Reader { get { return mTexts[0]; } }
        public static string CheckCard { get { return mTexts[1]; } }
        public static string LogOff { get { return mTexts[2]; } }
        public static string About { get { return mTexts[3]; } }
        /// <summary>
        /// This text carries {0} and is used as a format string, so every translation must keep
        /// that placeholder.
        /// </summary>
        public static string LoggedOn { get { return mTexts[4]; } }
        public static string ViaParent { get { return mTexts[5]; } }
        public static string LogOnFailed { get { return mTexts[6]; } }
        public static string LoggedOff { get { return mTexts[7]; } }
        public static string ReadFailed { get { return mTexts[8]; } }
        public static string CityOnly { get { return mTexts[9]; } }
        public static string LicenseKey { get { return mTexts[10]; } }
        public static string LicenseRefused { get { return mTexts[11]; } }
    }
}
