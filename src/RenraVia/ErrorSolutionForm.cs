/*
 * Shows an error dialog with a short message and longer details, and lets the user retry or open a
 * guide. The Retry button closes the dialog and reports Retry to whoever showed it. The Help
 * button opens a GuideForm with the same details while this dialog stays open. All visible text
 * except the two arguments comes from StringTable.
 */
using System.Drawing;
using System.Windows.Forms;
using App.Resources;

namespace RenraVia
{
    public class ErrorSolutionForm : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// errorMessage goes into a yellow read-only box. errorDetails is shown in the rich text
        /// box below it and is also passed to the guide dialog.
        /// </summary>
        public ErrorSolutionForm(string errorMessage, string errorDetails)
        {
            Text = StringTable.CachedString0();
            Size = new Size(650, 500);
            StartPosition = FormStartPosition.CenterScreen;
            
            // There are four auto-sized rows, one for each control added below, in this order:
            // heading, message box, heading, details.
            var tableLayout = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 4 };
            tableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            
            var lblError = new Label { Text = StringTable.CachedString1(), Dock = DockStyle.Fill, Font = new Font(StringTable.CachedString2(), 9, FontStyle.Bold) };
            var tbError = new TextBox { Text = errorMessage, Multiline = true, Width = 600, Height = 60, ScrollBars = ScrollBars.Vertical, ReadOnly = true, BackColor = Color.LightYellow };
            var lblSteps = new Label { Text = StringTable.CachedString3(), Dock = DockStyle.Fill, Font = new Font(StringTable.CachedString2(), 9, FontStyle.Bold) };
            var rtb = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };
            // The details are placed between a prefix and a suffix from the string table.
            rtb.Text = StringTable.CachedString4() + errorDetails + StringTable.CachedString5();
            var buttonPanel = new Panel { Height = 40, Dock = DockStyle.Bottom };
            // Setting DialogResult closes the form when it is shown modally and returns Retry.
            // btnHelp has no DialogResult, so clicking it leaves this form open.
            var btnRetry = new Button { Text = StringTable.CachedString6(), DialogResult = DialogResult.Retry, Size = new Size(100, 30), Location = new Point(400, 5) };
            var btnHelp = new Button { Text = StringTable.CachedString7(), Size = new Size(100, 30), Location = new Point(280, 5) };
            btnHelp.Click += (sender, e) => {
                // The guide runs modally, and the using block disposes it once it closes.
                using (var helpForm = new GuideForm(errorDetails))
                {
                    helpForm.ShowDialog();
                }
            };
            buttonPanel.Controls.AddRange(new Control[] { btnRetry, btnHelp });
            tableLayout.Controls.Add(lblError, 0, 0);
            tableLayout.Controls.Add(tbError, 0, 1);
            tableLayout.Controls.Add(lblSteps, 0, 2);
            tableLayout.Controls.Add(rtb, 0, 3);
            // The panel added last is docked first, so buttonPanel takes the bottom strip and the
            // table fills the space that remains.
            Controls.Add(tableLayout);
            Controls.Add(buttonPanel);
        }

        /// <summary>
        /// Disposes components only when it is non-null, then lets Form release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
