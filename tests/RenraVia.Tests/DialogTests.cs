/*
 * Checks the error, guide and manual-guide dialogs from outside. Each test builds a form and
 * drives its buttons by captions from StringTable. It then asserts on the dialog result, the text
 * in its boxes and the clipboard. Modal dialogs are ended by callbacks that set DialogResult, so a
 * missed callback would leave ShowDialog waiting.
 */
using System.Linq;
using System.Windows.Forms;
using App.Resources;
using Xunit;

namespace RenraVia.Tests
{
    public class ErrorSolutionFormTests
    {
        [Fact]
        public void ShowsMessageAndDetailsAndRetryAnswersRetry()
        {
            using (var form = new ErrorSolutionForm("message text", "details text"))
            using (Ui.Answer<ErrorSolutionForm>(f => Ui.Click(f, StringTable.CachedString6())))
            {
                // Single() also fails the test if the dialog ever gets a second TextBox or
                // RichTextBox.
                Assert.Equal(DialogResult.Retry, form.ShowDialog());
                Assert.Equal("message text", Ui.All<TextBox>(form).Single().Text);
                // Contains rather than Equal, so the details box may wrap the details in more
                // text.
                Assert.Contains("details text", Ui.All<RichTextBox>(form).Single().Text);
            }
        }

        [Fact]
        public void HelpOpensGuideWithDetailsAndLeavesDialogOpen()
        {
            // Both locals are written inside the callbacks and read only after ShowDialog has
            // returned.
            string guideText = null;
            var stillOpen = false;
            using (var form = new ErrorSolutionForm("message text", "details text"))
            using (Ui.Answer<ErrorSolutionForm>(f =>
            {
                Ui.Click(f, StringTable.CachedString7());
                // Read straight after the help click, because the test requires that help leaves
                // the error dialog open.
                stillOpen = f.Visible;
                // Setting DialogResult ends the modal loop, so the ShowDialog below can return.
                f.DialogResult = DialogResult.Cancel;
            }))
            using (Ui.Answer<GuideForm>(g =>
            {
                guideText = Ui.All<RichTextBox>(g).First().Text;
                g.DialogResult = DialogResult.OK;
            }))
            {
                form.ShowDialog();
            }
            Assert.Contains("details text", guideText);
            Assert.True(stillOpen);
        }
    }

    public class GuideFormTests
    {
        [Fact]
        public void TabsShowErrorTextAndCopyLogCopiesIt()
        {
            using (var form = new GuideForm("error text"))
            {
                // Show instead of ShowDialog keeps control in the test, so it can inspect and
                // click the form directly.
                form.Show();
                var tabs = Ui.All<TabControl>(form).Single().TabPages.Cast<TabPage>().ToList();
                Assert.Equal(3, tabs.Count);
                Assert.Contains("error text", Ui.All<RichTextBox>(tabs[0]).Single().Text);
                var copyLog = Ui.All<Button>(tabs[0]).Single();
                // The copy button must sit outside the text box's bounds, so the log is never
                // hidden behind it.
                Assert.False(copyLog.Bounds.IntersectsWith(Ui.All<RichTextBox>(tabs[0]).Single().Bounds));
                Ui.Click(form, StringTable.CachedString15());
                Assert.Equal("error text", Clipboard.GetText());
            }
        }

        [Fact]
        public void CopyLogWithEmptyTextCopiesNothing()
        {
            // Seeding the clipboard with "before" lets an unchanged clipboard prove that copying
            // empty text did nothing.
            Clipboard.SetText("before");
            using (var form = new GuideForm(""))
            {
                form.Show();
                Ui.Click(form, StringTable.CachedString15());
            }
            Assert.Equal("before", Clipboard.GetText());
        }
    }

    public class ManualGuideFormTests
    {
        /// <summary>
        /// Relative path with a forward slash; the tests expect it echoed back verbatim.
        /// </summary>
        const string PromptFilePath = "guide/AppPrompt.txt";

        [Fact]
        public void TabsShowFileNamePathAndSoftwareName()
        {
            using (var form = new ManualGuideForm(PromptFilePath, "App"))
            {
                var boxes = Ui.All<RichTextBox>(form).Select(b => b.Text).ToList();
                Assert.Equal(3, boxes.Count);
                // The first box must name the file after the CachedString139 text and end with the
                // full path. TrimEnd drops trailing whitespace before that check.
                Assert.Contains(StringTable.CachedString139() + "AppPrompt.txt", boxes[0]);
                Assert.EndsWith(PromptFilePath, boxes[0].TrimEnd());
                Assert.Contains(PromptFilePath, boxes[1]);
                Assert.Contains(StringTable.CachedString151() + "App", boxes[1]);
            }
        }

        [Fact]
        public void CopyPathPutsPathOnClipboardAndConfirms()
        {
            // With a valid path, the CachedString133 button must raise a window titled
            // CachedString43 and leave the exact path on the clipboard.
            Assert.Equal(StringTable.CachedString43(), ClickAndReadBoxTitle(PromptFilePath, StringTable.CachedString133()));
            Assert.Equal(PromptFilePath, Clipboard.GetText());
        }

        [Fact]
        public void FailuresShowErrorBox()
        {
            // An empty path makes the same button raise a window titled CachedString41. The
            // CachedString132 button gives that title even with a valid path.
            Assert.Equal(StringTable.CachedString41(), ClickAndReadBoxTitle("", StringTable.CachedString133()));
            Assert.Equal(StringTable.CachedString41(), ClickAndReadBoxTitle(PromptFilePath, StringTable.CachedString132()));
        }

        /// <summary>
        /// Returns the Text of the window handed to the callback, or null if the callback never
        /// runs. The callback closes that window after reading it, so the click does not stay
        /// blocked.
        /// </summary>
        static string ClickAndReadBoxTitle(string path, string button)
        {
            string title = null;
            using (var form = new ManualGuideForm(path, "App"))
            using (Ui.Answer<Form>(box => { title = box.Text; box.Close(); }, box => box != form))
            {
                form.Show();
                Ui.Click(form, button);
            }
            return title;
        }
    }
}
