using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The card reader and the site are read from the environment, which is process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObveTia.Tests
{
    /// <summary>
    /// A temporary folder with a card file as the stand-in reader (EID_CARD) and a protocol file.
    /// </summary>
    public class Workplace : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public Workplace()
        {
            Directory.CreateDirectory(Folder);
            Reader = Path.Combine(Folder, "reader.card");
            Protocol = Path.Combine(Folder, "Mivinix.protocol");
            Environment.SetEnvironmentVariable("EID_CARD", Reader);
            Environment.SetEnvironmentVariable("MIVINIX_SITE", null);
        }

        public string Reader { get; private set; }
        public string Protocol { get; private set; }

        /// <summary>
        /// Puts a card in the reader; the birth date is that many years and days before today.
        /// </summary>
        public void Insert(string nationalNumber, int years, int documentType = 6, string pin = "1234", string city = "Gent", int days = 0)
        {
            File.WriteAllLines(Reader, new[]
            {
                "FirstName1=Kind" + nationalNumber, "FirstName2=X", "Surname=Peeters",
                "BirthDate=" + DateTime.Today.AddYears(-years).AddDays(days).ToString("yyyyMMdd"),
                "ValidityDateEnd=20300131", "NationalNumber=" + nationalNumber, "DocumentType=" + documentType,
                "Street=Kerkstraat 1", "Zip=9000", "Municipality=" + city, "Pin=" + pin
            });
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("EID_CARD", null);
            Environment.SetEnvironmentVariable("MIVINIX_SITE", null);
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// Answers the dialogs that open while an action runs: answer sees each new dialog and tells
    /// whether to accept it (its accept button) or cancel it. Returns the texts of the dialogs.
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Answer(Action action, Func<Form, bool> answer)
        {
            var shown = new List<string>();
            var handled = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && !handled.Contains(form));
                    if (dialog == null)
                    {
                        return;
                    }
                    handled.Add(dialog);
                    shown.Add(TextOf(dialog));
                    if (!answer(dialog))
                    {
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                    else if (dialog.AcceptButton != null)
                    {
                        dialog.AcceptButton.PerformClick();
                    }
                    else
                    {
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        public static string TextOf(Control control)
        {
            return string.Join(" ", control.Controls.Cast<Control>().Select(child => child.Text));
        }

        public static void Type(Form dialog, string text)
        {
            dialog.Controls.OfType<TextBox>().First().Text = text;
        }

        public static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }
    }
}
