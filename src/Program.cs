/*
 * Starts the Windows Forms application. It ends the new process if another process with the same
 * executable name is running, and asks for a language on first start and saves it to the settings.
 * It then opens the main form, telling it to show a license popup when no license is saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace ObveTia
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            //Start, single instance check
            string sCurrentProcessName = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
            // The count includes this process, so a count above one means another copy is already
            // running, and this one kills itself.
            if (Process.GetProcessesByName(sCurrentProcessName).Count() > 1) { Process.GetCurrentProcess().Kill(); }

            bool tPopUpLicense = false; //Create false popup
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            RunFirstTime();

            //IM Strings
            IMLanguages imLanguages = new IMLanguages(ConvertIntToLanguage(Convert.ToInt32(ObveTia.Properties.Settings.Default.Language)));

            // An empty License setting means none has been entered yet, so the main form is told
            // to show its license popup.
            if (Properties.Settings.Default.License == "") { tPopUpLicense = true; }
            Application.Run(new FrmMivinixSecurity(tPopUpLicense));
        }
        /// <summary>
        /// Function to get correct IM_Language Enum based on settings-value.
        /// </summary>
        /// <param name="IdOfLanguage">Int from Settings.Language</param>
        static IM_Languages ConvertIntToLanguage(int IdOfLanguage) {
            IM_Languages imLan = IM_Languages.Dutch;
            switch (IdOfLanguage) {
                case 1:
                    imLan = IM_Languages.Dutch; break;
                case 2:
                    imLan = IM_Languages.English; break;
                case 3:
                    imLan = IM_Languages.French; break;
                case 4:
                    imLan = IM_Languages.German; break;
                default:
                    imLan = IM_Languages.Dutch; break;
            }
            return imLan;
        }
        /// <summary>
        /// Only acts while the Language setting is empty, so the dialog appears only until a value
        /// has been saved.
        /// </summary>
        static void RunFirstTime() {
            try {
                if (ObveTia.Properties.Settings.Default.Language == "") {
                    FrmTaal TaalK = new FrmTaal();
                    TaalK.combotaal.Items.Clear();
                    TaalK.combotaal.Items.Add("Nederlands");
                    TaalK.combotaal.Items.Add("English");
                    TaalK.combotaal.Items.Add("Francais");
                    TaalK.combotaal.Items.Add("Deutsh");
                    TaalK.combotaal.Text = "Nederlands";
                    TaalK.ShowDialog();
                    // The order of the list items defines the stored numbers: the first item gives
                    // 1 and the fourth gives 4. If SelectedIndex is -1, 0 is stored, which
                    // ConvertIntToLanguage reads as Dutch.
                    int taalk = TaalK.combotaal.SelectedIndex + 1;
                    ObveTia.Properties.Settings.Default.Language = taalk.ToString();
                    ObveTia.Properties.Settings.Default.Save();
                }
            } catch (Exception ex) {
                // A failure while showing the dialog or saving the settings is written to the
                // debug output and shown in a message box, not rethrown.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                MessageBox.Show("Error reading configuration-file", "Mivinix SE PlugIN");
            }
        }
    }
}
