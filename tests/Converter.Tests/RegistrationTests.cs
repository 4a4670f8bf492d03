/*
 * Runs the registration dialog modally and fills in its fields and clicks its buttons through
 * Dialogs helpers. It then checks the request code it produced, the messages recorded in
 * Dialogs.Seen, Program.isFree and the file at Seged.CreateFsDatPath(). Register is shared by both
 * tests: it is given the steps to perform on the form and then the answers to the messages that
 * follow.
 */
using Converter.FrameworkProgram.View;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Converter.Tests
{
    public class RegistrationTests
    {
        /// <summary>
        /// The form step goes first in the list passed to Dialogs.Answer and closes the form once
        /// it has run, so ShowDialog returns. The message actions follow in the order given.
        /// </summary>
        private static void Register(Action<RegistrationForm> answer, params Action<Form>[] messages)
        {
            Program.ProgramOwner = new ProgramTulajdonos();
            using (var form = new RegistrationForm(null))
            {
                Dialogs.Answer(new Action<Form>[] { f => { answer((RegistrationForm)f); f.Close(); } }.Concat(messages).ToArray());
                form.ShowDialog();
            }
        }

        [Fact]
        public void AValidCompanyGetsARequestCodeThatIsRefusedAsAnActivationCode()
        {
            string requestCode = null;
            // This is read before the run so the test can require that registration leaves the
            // file present or absent exactly as it was.
            bool fsDatBefore = File.Exists(Seged.CreateFsDatPath());
            Register(form =>
            {
                Dialogs.Field<TextBox>(form, "companyNameTextBox").Text = "Árvíztűrő Kft.";
                Dialogs.Field<TextBox>(form, "taxNumberTextBox").Text = "12345676-2-41";
                Dialogs.Handler("RequestCodeButton_Click")(form);
                requestCode = Dialogs.Field<TextBox>(form, "requestCodeTextBox").Text;
                // The request code is fed back as the activation code. ActivationButton_Click must
                // refuse it with an error, and the program must stay in free mode.
                Dialogs.Field<TextBox>(form, "activationCodeTextBox").Text = requestCode;
                Dialogs.Handler("ActivationButton_Click")(form);
            }, Dialogs.Result(DialogResult.OK));

            // A request code decodes from Base64 to exactly 128 bytes.
            Assert.Equal(128, Convert.FromBase64String(requestCode).Length);
            Assert.StartsWith("Hiba!", Dialogs.Seen[1]);
            Assert.True(Program.isFree);
            Assert.Equal(fsDatBefore, File.Exists(Seged.CreateFsDatPath()));
        }

        [Fact]
        public void AWrongTaxNumberIsRefusedWithoutARequestCode()
        {
            string requestCode = null;
            Register(form =>
            {
                Dialogs.Field<TextBox>(form, "companyNameTextBox").Text = "Árvíztűrő Kft.";
                // This differs from the accepted number only in the eighth digit.
                // RequestCodeButton_Click must refuse it and leave the request box empty.
                Dialogs.Field<TextBox>(form, "taxNumberTextBox").Text = "12345677-2-41";
                Dialogs.Handler("RequestCodeButton_Click")(form);
                requestCode = Dialogs.Field<TextBox>(form, "requestCodeTextBox").Text;
            }, Dialogs.Result(DialogResult.OK));

            Assert.Equal("", requestCode);
            Assert.StartsWith("Hiba!", Dialogs.Seen[1]);
        }
    }
}
