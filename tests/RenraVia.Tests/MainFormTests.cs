/*
 * Drives the main window end to end. One test types a program path into its only TextBox, clicks a
 * button by its StringTable caption and answers the dialog that follows. Another checks the prompt
 * file written under the temp folder. The last invokes the Launcher entry point by reflection and
 * expects it to open a MainForm.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Resources;
using Xunit;

namespace RenraVia.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void FailedStartShowsErrorDialogAndRetryStartsAgain()
        {
            var messages = new List<string>();
            using (var form = new MainForm())
            using (Ui.Answer<ErrorSolutionForm>(f =>
            {
                messages.Add(Ui.All<TextBox>(f).Single().Text);
                // Only the first error dialog answers Retry and any later one answers Cancel. Two
                // recorded messages thus show that Retry started the program once more and Cancel
                // ended the loop.
                f.DialogResult = messages.Count == 1 ? DialogResult.Retry : DialogResult.Cancel;
            }, null, 3))
            {
                form.Show();
                // A name that cannot be started forces the failure path.
                Ui.All<TextBox>(form).Single().Text = "no-such-program";
                Ui.Click(form, StringTable.CachedString22());
            }
            Assert.Equal(2, messages.Count);
            Assert.All(messages, m => Assert.False(string.IsNullOrEmpty(m)));
        }

        [Fact]
        public void ManualGuideWritesPromptFileAndOpensGuide()
        {
            var promptFilePath = Path.Combine(Path.GetTempPath(), "RenraViaTestApp" + StringTable.CachedString24());
            // Deleting the file first means the later read can only succeed if the click wrote it.
            File.Delete(promptFilePath);
            string steps = null;
            using (var form = new MainForm())
            using (Ui.Answer<ManualGuideForm>(g =>
            {
                steps = Ui.All<RichTextBox>(g).First().Text;
                g.DialogResult = DialogResult.OK;
            }))
            {
                form.Show();
                Ui.All<TextBox>(form).Single().Text = "tools/RenraViaTestApp.exe";
                Ui.Click(form, StringTable.CachedString23());
            }
            // Expected content is CachedString25 followed by the executable's name, with no folder
            // and no extension.
            Assert.Equal(StringTable.CachedString25() + "RenraViaTestApp", File.ReadAllText(promptFilePath));
            Assert.Contains(promptFilePath, steps);
        }

        [Fact]
        public void MainRunsMainFormForAdministrator()
        {
            var opened = false;
            // Main is static and non-public, so it is found by reflection. Invoking it with null
            // arguments works only while Main takes no parameters.
            var main = Assembly.Load("Launcher").GetType("Launcher.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            using (Ui.Answer<MainForm>(f => { opened = true; f.Close(); }))
            {
                main.Invoke(null, null);
            }
            Assert.True(opened);
        }
    }
}
