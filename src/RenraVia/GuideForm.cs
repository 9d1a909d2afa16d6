/*
 * Shows a modal guide with three tabs about an error: community help that includes the error text
 * and a copy button, a guide built by substituting the error text into a template, and fixed
 * issue-reporting text. The error text is stored in a field before the tabs are built, because the
 * tab builders read it. OK and Cancel close the dialog and return their own result.
 */
using System;
using System.Windows.Forms;
using App.Resources;

namespace RenraVia
{
    public class GuideForm : Form
    {
        private string errorText;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The field must be set before InitializeComponent runs, because the tab builders read
        /// errorText while the tabs are created.
        /// </summary>
        public GuideForm(string errorText)
        {
            this.errorText = errorText;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Text = StringTable.CachedString9();
            Size = new System.Drawing.Size(700, 600);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            
            var tabControl = new TabControl { Dock = DockStyle.Fill, Padding = new System.Drawing.Point(10, 5) };
            
            tabControl.TabPages.Add(CreateCommunityTab());
            tabControl.TabPages.Add(CreateVCGuideTab());
            tabControl.TabPages.Add(CreateIssueTab());
            
            var buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            var okButton = new Button { Text = StringTable.CachedString10(), DialogResult = DialogResult.OK, Size = new System.Drawing.Size(100, 30), Location = new System.Drawing.Point(450, 10) };
            var cancelButton = new Button { Text = StringTable.CachedString11(), DialogResult = DialogResult.Cancel, Size = new System.Drawing.Size(100, 30), Location = new System.Drawing.Point(560, 10) };
            
            buttonPanel.Controls.AddRange(new Control[] { okButton, cancelButton });
            
            Controls.AddRange(new Control[] { tabControl, buttonPanel });
        }
        
        /// <summary>
        /// Builds a tab holding the error text inside the table's surrounding text, plus a button
        /// that copies the raw error text.
        /// </summary>
        private TabPage CreateCommunityTab()
        {
            var tab = new TabPage(StringTable.CachedString12());
            
            var rtbCommunity = new RichTextBox
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                BackColor = System.Drawing.SystemColors.Window,
                Margin = new Padding(10)
            };
            rtbCommunity.Text = StringTable.CachedString13() + errorText + StringTable.CachedString14();
            
            // Because the button is docked to the top, it stretches across the panel and its width
            // and location are ignored. Only the height of 30 is used.
            var btnCopyLog = new Button { Text = StringTable.CachedString15(), Dock = DockStyle.Top, Size = new System.Drawing.Size(150, 30), Location = new System.Drawing.Point(10, 10) };
            btnCopyLog.Click += BtnCopyLog_Click;
            
            var pnlTop = new Panel { Dock = DockStyle.Fill };
            pnlTop.Controls.Add(rtbCommunity);
            // The button is added after the text box, so it is docked first and takes the top
            // strip. The text box then fills the rest of the panel.
            pnlTop.Controls.Add(btnCopyLog);
            
            tab.Controls.Add(pnlTop);
            
            return tab;
        }
        
        private TabPage CreateVCGuideTab()
        {
            var tab = new TabPage(StringTable.CachedString16());
            
            var rtbVC = new RichTextBox
            {
                Dock = DockStyle.Fill,
                ReadOnly = true
            };
            // Replace swaps every occurrence of the placeholder string for errorText. If errorText
            // is null, each placeholder is simply removed.
            rtbVC.Text = StringTable.CachedString17().Replace(StringTable.CachedString18(), errorText);
            
            tab.Controls.Add(rtbVC);
            
            return tab;
        }
        
        private TabPage CreateIssueTab()
        {
            var tab = new TabPage(StringTable.CachedString19());
            
            var rtbIssue = new RichTextBox
            {
                Dock = DockStyle.Fill,
                ReadOnly = true
            };
            rtbIssue.Text = StringTable.CachedString20();
            
            tab.Controls.Add(rtbIssue);
            
            return tab;
        }
        
        /// <summary>
        /// Clipboard.SetText throws on null or empty text, so in those cases the click does
        /// nothing.
        /// </summary>
        private void BtnCopyLog_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(errorText))
            {
                Clipboard.SetText(errorText);
            }
        }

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
