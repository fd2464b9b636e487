using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObveTia.Mivinix_System_Objects.Head_Object;
using ObveTia.Properties;
using Xunit;

namespace ObveTia.Tests
{
    public class FormTests
    {
        /// <summary>
        /// The protocol line "Child;Parent;true" registers the child's card with this parent and
        /// marks it confirmed.
        /// </summary>
        private const string Child = "15031200123";
        private const string Parent = "80010100155";

        /// <summary>
        /// The main window as the program starts it behind the licence, on this place's protocol file.
        /// </summary>
        private static FrmMivinixSecurity Open(Workplace place)
        {
            // ProtocolFile has only a getter, so the test writes it through the indexer, and it
            // must do so before the form is built. Settings.Default is static, so the value stays
            // for later tests until they overwrite it.
            Settings.Default["ProtocolFile"] = place.Protocol;
            // The licence test passes true and gets a key prompt; passing false opens the window
            // without that prompt.
            var main = new FrmMivinixSecurity(false);
            main.Show();
            return main;
        }

        private static CbeIDInterface Prepared(Workplace place)
        {
            // PrepareSystemForAction has to run before GetDataForMivinixMSN; the test without it
            // expects the call to return false.
            var eid = new CbeIDInterface { ComboReader = new ComboBox(), ProtocolFile = place.Protocol };
            eid.PrepareSystemForAction();
            return eid;
        }

        private static string Check(FrmMivinixSecurity main, Func<Form, bool> answer)
        {
            // Answer starts the click while its 50 ms timer answers each modal dialog, so the
            // status is read only after the click and all of its dialogs have returned.
            Dialogs.Answer(() => ((Button)Dialogs.Find(main, "cmdCheck")).PerformClick(), answer);
            return Dialogs.Find(main, "lblStatus").Text;
        }

        [Fact]
        public void TheMainFormFillsTheReaderComboOnLoad()
        {
            using (var place = new Workplace())
            using (FrmMivinixSecurity main = Open(place))
            {
                var combo = (ComboBox)Dialogs.Find(main, "cboReaders");
                Assert.Equal(0, combo.SelectedIndex);
                Assert.Contains(place.Reader, combo.Text);
            }
        }

        [Fact]
        public void AnUnregisteredCardIsRegisteredAndConfirmedByItsParentThenLogsOnWithItsOwnPin()
        {
            using (var place = new Workplace())
            using (FrmMivinixSecurity main = Open(place))
            {
                // The protocol file is still empty, so the child's card is unregistered.
                place.Insert(Child, 8, pin: "1111");
                // The account dialog gets the parent's number and every PIN dialog gets the
                // parent's PIN 9999. When a dialog says the card is not activated, the parent's
                // card is swapped into the reader before that dialog is accepted.
                var shown = Dialogs.Answer(() => ((Button)Dialogs.Find(main, "cmdCheck")).PerformClick(), dialog =>
                {
                    if (dialog is FrmMivinixAccount) { Dialogs.Type(dialog, Parent); }
                    if (dialog is FrmInputPincode) { Dialogs.Type(dialog, "9999"); }
                    if (Dialogs.TextOf(dialog).Contains("niet geactiveerd")) { place.Insert(Parent, 40, pin: "9999"); }
                    return true;
                });
                // Registering and confirming the card should leave the status empty, which means
                // the first check does not log on.
                Assert.Contains("heeft de kaart geactiveerd", shown.Last());
                Assert.Equal("", Dialogs.Find(main, "lblStatus").Text);

                // The protocol now marks the card as confirmed, so the child's own PIN 1111 should
                // log on. The name should read "Kind" + Child + " X Peeters", built from the
                // FirstName1, FirstName2 and Surname lines that Insert writes.
                place.Insert(Child, 8, pin: "1111");
                string status = Check(main, dialog => { Dialogs.Type(dialog, "1111"); return true; });
                Assert.Equal(string.Format(IMLanguages.LoggedOn, "Kind" + Child + " X Peeters"), status);
            }
        }

        [Fact]
        public void AChildUnderSixLogsOnWithAParentsCardAndPin()
        {
            using (var place = new Workplace())
            using (FrmMivinixSecurity main = Open(place))
            {
                File.WriteAllText(place.Protocol, Child + ";" + Parent + ";true");
                place.Insert(Child, 5, pin: "1111");
                // At age 5, the PIN dialog gets the parent's PIN, and any other dialog is taken as
                // the request for the parent's card, which is then inserted.
                string status = Check(main, dialog =>
                {
                    if (dialog is FrmInputPincode) { Dialogs.Type(dialog, "9999"); }
                    else { place.Insert(Parent, 40, pin: "9999"); }
                    return true;
                });
                Assert.EndsWith(IMLanguages.ViaParent, status);
            }
        }

        [Fact]
        public void ACityOnlyCardLogsOnOnlyOnTheCitysNetworkAndLogsOff()
        {
            using (var place = new Workplace())
            using (FrmMivinixSecurity main = Open(place))
            {
                File.WriteAllText(place.Protocol, Child + ";" + Parent + ";true");
                place.Insert(Child, 10, pin: "1111", city: "Sint-Niklaas");
                Func<Form, bool> pin = dialog => { Dialogs.Type(dialog, "1111"); return true; };
                Assert.Equal(IMLanguages.CityOnly, Check(main, pin));
                Environment.SetEnvironmentVariable("MIVINIX_SITE", "city");
                // With the site set to "city", the same card should log on, and the status should
                // start with its first name.
                Assert.StartsWith("Kind" + Child, Check(main, pin));
                ((Button)Dialogs.Find(main, "cmdLogOff")).PerformClick();
                Assert.Equal(IMLanguages.LoggedOff, Dialogs.Find(main, "lblStatus").Text);
            }
        }

        [Fact]
        public void AWrongPinACancelOrAnAdultsCardEndTheCheckWithFalseAfterASuccess()
        {
            using (var place = new Workplace())
            {
                File.WriteAllText(place.Protocol, Child + ";" + Parent + ";true");
                place.Insert(Child, 10, pin: "1111");
                // One prepared interface is reused for all four checks, to show that an earlier
                // success does not carry over into later results.
                CbeIDInterface eid = Prepared(place);
                // The answer types the given PIN into PIN dialogs only and accepts every dialog.
                Func<string, Func<Form, bool>> pin = typed => dialog => { if (dialog is FrmInputPincode) { Dialogs.Type(dialog, typed); } return true; };
                bool result = false;
                Dialogs.Answer(() => result = eid.GetDataForMivinixMSN(new NotifyIcon()), pin("1111"));
                Assert.True(result);
                Dialogs.Answer(() => result = eid.GetDataForMivinixMSN(new NotifyIcon()), pin("0000"));
                Assert.False(result);
                // Cancelling every dialog should end the check with false.
                Dialogs.Answer(() => result = eid.GetDataForMivinixMSN(new NotifyIcon()), dialog => false);
                Assert.False(result);
                // A type 1 card at 30 is a full eID in CardTests, and here it should be refused
                // with a single message about adults.
                place.Insert(Parent, 30, documentType: 1);
                var shown = Dialogs.Answer(() => result = eid.GetDataForMivinixMSN(new NotifyIcon()), dialog => true);
                Assert.False(result);
                Assert.Contains("volwassenen", shown.Single());
            }
        }

        [Fact]
        public void WithNoCardInTheCheckWaitsForOne()
        {
            using (var place = new Workplace())
            {
                // The card file is missing, so the check should first ask for a card.
                File.WriteAllText(place.Protocol, Child + ";" + Parent + ";true");
                CbeIDInterface eid = Prepared(place);
                bool result = false;
                var shown = Dialogs.Answer(() => result = eid.GetDataForMivinixMSN(new NotifyIcon()), dialog =>
                {
                    if (dialog is FrmInputPincode) { Dialogs.Type(dialog, "1111"); }
                    else { place.Insert(Child, 10, pin: "1111"); System.Threading.Thread.Sleep(600); }
                    return true;
                });
                Assert.True(result);
                Assert.Contains("Steek een kaart", shown.First());
            }
        }

        [Fact]
        public void WithoutAProtocolFileOrAReaderNoCardIsRead()
        {
            using (var place = new Workplace())
            {
                place.Insert(Child, 10);
                // This interface never gets PrepareSystemForAction or a protocol file, so it
                // should read nothing even though a card is in the reader.
                var eid = new CbeIDInterface();
                Assert.False(eid.GetDataForMivinixMSN(null));
                Assert.False(eid.PublicEidReader.IsEIDCard());

                Environment.SetEnvironmentVariable("EID_CARD", null);
                bool result = true;
                var shown = Dialogs.Answer(() => result = Prepared(place).GetDataForMivinixMSN(null), dialog => true);
                Assert.False(result);
                Assert.Contains("geen kaartlezer", shown.First());
                Assert.Contains("SetupBelgiumEid.exe", shown.Last());
            }
        }

        [Fact]
        public void TheLicencePromptRefusesAKeyAndClosesTheProgram()
        {
            using (var place = new Workplace())
            {
                Settings.Default["ProtocolFile"] = place.Protocol;
                var main = new FrmMivinixSecurity(true);
                Dialogs.Answer(() => main.Show(), dialog => { if (dialog is FrmInputPincode) { Dialogs.Type(dialog, "KEY-1234"); } return true; });
                Assert.True(main.IsDisposed);
                Assert.Equal("", Settings.Default.License);
            }
        }

        [Fact]
        public void EnglishTextsReachTheMainForm()
        {
            try
            {
                // Building IMLanguages switches the texts for the whole process, so the finally
                // block restores Dutch for the other tests, which match Dutch fragments.
                new IMLanguages(IM_Languages.English);
                using (var main = new FrmMivinixSecurity(false))
                {
                    Assert.Equal("Sign in with kids-ID", Dialogs.Find(main, "cmdCheck").Text);
                }
            }
            finally
            {
                new IMLanguages(IM_Languages.Dutch);
            }
        }

        [Fact]
        public void TheAboutBoxListsTheLoadedAssembliesSortedWithTheVersion()
        {
            // The assemblies should be listed by full name in current-culture order, and
            // lblversion should show the product version.
            using (var info = new FrmInfo())
            {
                var items = ((ListBox)Dialogs.Find(info, "lst_info")).Items.Cast<string>().ToList();
                Assert.Contains(typeof(CbeIDInterface).Assembly.FullName, items);
                Assert.Equal(items.OrderBy(item => item, StringComparer.CurrentCulture), items);
                Assert.Equal(Application.ProductVersion, Dialogs.Find(info, "lblversion").Text);
            }
        }
    }
}
