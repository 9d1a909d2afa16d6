using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Resources;

namespace RenraVia
{
    /// <summary>
    /// Main window: starts the program named in the text box, or opens the manual guide for it.
    /// </summary>
    public class MainForm : Form
    {
        private TextBox programTextBox;

        public MainForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = StringTable.CachedString21();
            Size = new Size(500, 130);
            StartPosition = FormStartPosition.CenterScreen;

            programTextBox = new TextBox { Size = new Size(460, 25), Location = new Point(10, 10) };
            var startButton = new Button { Text = StringTable.CachedString22(), Size = new Size(120, 30), Location = new Point(10, 45) };
            startButton.Click += (sender, e) => StartProgram();
            var manualGuideButton = new Button { Text = StringTable.CachedString23(), Size = new Size(120, 30), Location = new Point(140, 45) };
            manualGuideButton.Click += (sender, e) => ShowManualGuide();

            Controls.AddRange(new Control[] { programTextBox, startButton, manualGuideButton });
        }

        /// <summary>
        /// A failed start shows the error dialog; its Retry answer starts the program again.
        /// </summary>
        private void StartProgram()
        {
            while (true)
            {
                try
                {
                    Process.Start(programTextBox.Text);
                    return;
                }
                catch (Exception ex)
                {
                    using (var errorForm = new ErrorSolutionForm(ex.Message, ex.ToString()))
                    {
                        if (errorForm.ShowDialog(this) != DialogResult.Retry)
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the prompt file for the software to the temp folder and opens its guide.
        /// </summary>
        private void ShowManualGuide()
        {
            var softwareName = Path.GetFileNameWithoutExtension(programTextBox.Text);
            var promptFilePath = Path.Combine(Path.GetTempPath(), softwareName + StringTable.CachedString24());
            File.WriteAllText(promptFilePath, StringTable.CachedString25() + softwareName);
            using (var guideForm = new ManualGuideForm(promptFilePath, softwareName))
            {
                guideForm.ShowDialog(this);
            }
        }
    }
}
