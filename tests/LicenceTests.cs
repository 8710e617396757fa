using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NSFtoPSTConverter.Tests
{
    public class LicenceTests
    {
        private static void AssertTrial(Form1 form)
        {
            Assert.Equal(Strings.GetString("Title2"), form.Text);
            Assert.Equal(Strings.GetString("Trial"), Ui.Get<string>(form, "ActivationStatus"));
            Assert.True(form.Enabled);
        }

        [Fact]
        public void TheWindowStartsInTrial()
        {
            using (Form1 form = Ui.ShowMainWindow())
            {
                AssertTrial(form);
                Lisense lc = Ui.Get<Lisense>(form, "lc");
                Assert.False(string.IsNullOrEmpty(lc.Product));
                Assert.False(string.IsNullOrEmpty(lc.machine_id));
            }
        }

        [Fact]
        public void AMadeUpSignatureEnteredThroughAboutKeepsTrial()
        {
            using (Form1 form = Ui.ShowMainWindow())
            {
                string product = null;
                using (Dialogs dialogs = new Dialogs(dialog =>
                {
                    product = Ui.All(dialog).OfType<Label>().Select(l => l.Text).FirstOrDefault(t => t == Ui.Get<Lisense>(form, "lc").Product);
                    Ui.Find<TextBox>(dialog, "EmailBox").Text = "user@example.com";
                    Ui.Find<TextBox>(dialog, "SerialBox").Text = "SERIAL-1234";
                    Ui.Find<TextBox>(dialog, "SignatureBox").Text = "0123456789ABCDEF0123456789ABCDEF";
                    Ui.Find<Button>(dialog, "ActivateButton").PerformClick();
                }))
                {
                    Ui.Click(form, "AboutButton");
                    Assert.Empty(dialogs.Done());
                }

                Assert.NotNull(product);
                Assert.Equal("SERIAL-1234", Ui.Get<Lisense>(form, "lc").serial_no);
                AssertTrial(form);
            }
        }

        [Fact]
        public void AMadeUpOfflineKeyEnteredThroughOpenPstKeepsTrial()
        {
            using (Form1 form = Ui.ShowMainWindow())
            {
                string status = null;
                using (Dialogs dialogs = new Dialogs(
                    dialog =>
                    {
                        status = Ui.Find<Label>(dialog, "StatusLabel").Text;
                        Ui.Find<TextBox>(dialog, "SerialBox").Text = "SERIAL-1234";
                        Ui.Find<Button>(dialog, "OfflineButton").PerformClick();
                        Ui.Find<Button>(dialog, "ActivateButton").PerformClick();
                    },
                    offline =>
                    {
                        Ui.Find<TextBox>(offline, "OfflineKeyBox").Text = "FEDCBA9876543210FEDCBA9876543210";
                        Ui.Find<Button>(offline, "OkButton").PerformClick();
                    }))
                {
                    Ui.Click(form, "StartButton");
                    Assert.Empty(dialogs.Done());
                }

                Assert.Equal(Strings.GetString("Trial"), status);
                Lisense lc = Ui.Get<Lisense>(form, "lc");
                Assert.Equal("SERIAL-1234", lc.serial_no);
                Assert.Equal("FEDCBA9876543210FEDCBA9876543210", lc.OffLineKey);
                AssertTrial(form);
            }
        }
    }
}
