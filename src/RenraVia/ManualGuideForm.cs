/*
 * Builds a fixed-size dialog that guides the user through a manual process around one text file.
 * It has three read-only text tabs and buttons to open the file, copy its path or close. The path
 * and software name given to the constructor reach InitializeComponent, which passes them to each
 * tab builder and captures the path in the button handlers. Each builder returns a new RichTextBox
 * whose text is assembled in a StringBuilder from string-table entries and set in one assignment.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using App.Resources;

namespace RenraVia
{
    public class ManualGuideForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The arguments are not checked, so a null or empty path reaches the tab text and the
        /// button handlers as given.
        /// </summary>
        public ManualGuideForm(string promptFilePath, string softwareName)
        {
            InitializeComponent(promptFilePath, softwareName);
        }

        /// <summary>
        /// The tab control is added before the bottom panel, so the panel comes later in the
        /// Controls collection and is docked first. It takes the bottom 50 pixels, and the tabs
        /// fill what is left. Each button handler catches its own exceptions and reports them in an
        /// error box. The open button starts a program named by the string table, with the path
        /// wrapped between two table strings as its argument.
        /// </summary>
        private void InitializeComponent(string promptFilePath, string softwareName)
        {
            // 窗口设置
            this.Text = softwareName + StringTable.CachedString128();
            this.Size = new Size(700, 500);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            // 创建选项卡控件
            TabControl tabControl = new TabControl { Dock = DockStyle.Fill };

            TabPage stepsTab = new TabPage(StringTable.CachedString129());
            stepsTab.Controls.Add(CreateStepsContent(promptFilePath, softwareName));
            tabControl.TabPages.Add(stepsTab);

            TabPage aiTab = new TabPage(StringTable.CachedString130());
            aiTab.Controls.Add(CreateAiInstructionContent(promptFilePath, softwareName));
            tabControl.TabPages.Add(aiTab);

            TabPage tipsTab = new TabPage(StringTable.CachedString131());
            tipsTab.Controls.Add(CreateTipsContent(promptFilePath, softwareName));
            tabControl.TabPages.Add(tipsTab);

            // 底部操作按钮
            Panel bottomPanel = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            
            Button openTxtButton = new Button
            {
                Text = StringTable.CachedString132(),
                Size = new Size(120, 35),
                Location = new Point(20, 10)
            };
            openTxtButton.Click += (s, e) => {
                try { Process.Start(StringTable.CachedString49(), StringTable.CachedString50() + promptFilePath + StringTable.CachedString51()); }
                catch (Exception ex) { MessageBox.Show(StringTable.CachedString182() + ex.Message, StringTable.CachedString41(), MessageBoxButtons.OK, MessageBoxIcon.Error); }
            };

            Button copyPathButton = new Button
            {
                Text = StringTable.CachedString133(),
                Size = new Size(120, 35),
                Location = new Point(150, 10)
            };
            copyPathButton.Click += (s, e) => {
                try { Clipboard.SetText(promptFilePath); MessageBox.Show(StringTable.CachedString183(), StringTable.CachedString43(), MessageBoxButtons.OK, MessageBoxIcon.Information); }
                catch (Exception ex) { MessageBox.Show(StringTable.CachedString56() + ex.Message, StringTable.CachedString41(), MessageBoxButtons.OK, MessageBoxIcon.Error); }
            };

            Button closeButton = new Button
            {
                Text = StringTable.CachedString104(),
                Size = new Size(80, 35),
                Location = new Point(280, 10)
            };
            closeButton.Click += (s, e) => this.Close();

            bottomPanel.Controls.Add(openTxtButton);
            bottomPanel.Controls.Add(copyPathButton);
            bottomPanel.Controls.Add(closeButton);

            this.Controls.Add(tabControl);
            this.Controls.Add(bottomPanel);
        }

        private Control CreateStepsContent(string path, string softwareName)
        {
            RichTextBox box = new RichTextBox
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                BorderStyle = BorderStyle.None,
                Font = new Font(StringTable.CachedString48(), 10f)
            };
            StringBuilder s = new StringBuilder();
            s.AppendLine(StringTable.CachedString134());
            s.AppendLine(StringTable.CachedString135());
            s.AppendLine();
            s.AppendLine(StringTable.CachedString136());
            s.AppendLine(StringTable.CachedString137());
            s.AppendLine(StringTable.CachedString138());
            // This step shows only the file name, while the last line gives the full path.
            s.AppendLine(StringTable.CachedString139() + Path.GetFileName(path));
            s.AppendLine(StringTable.CachedString140());
            s.AppendLine(StringTable.CachedString141());
            s.AppendLine();
            s.AppendLine(StringTable.CachedString142());
            s.AppendLine();
            s.AppendLine(StringTable.CachedString143() + path);
            box.Text = s.ToString();
            return box;
        }

        /// <summary>
        /// Unlike the steps tab, this text puts both the full path and the software name inline.
        /// </summary>
        private Control CreateAiInstructionContent(string path, string softwareName)
        {
            RichTextBox box = new RichTextBox
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                BorderStyle = BorderStyle.None,
                Font = new Font(StringTable.CachedString48(), 10f)
            };
            StringBuilder s = new StringBuilder();
            s.AppendLine(StringTable.CachedString144());
            s.AppendLine(StringTable.CachedString145());
            s.AppendLine();
            s.AppendLine(StringTable.CachedString136());
            s.AppendLine(StringTable.CachedString146());
            s.AppendLine(StringTable.CachedString147());
            s.AppendLine(StringTable.CachedString148());
            s.AppendLine(StringTable.CachedString149() + path);
            s.AppendLine(StringTable.CachedString150());
            s.AppendLine(StringTable.CachedString151() + softwareName);
            s.AppendLine(StringTable.CachedString152());
            s.AppendLine();
            s.AppendLine(StringTable.CachedString153());
            box.Text = s.ToString();
            return box;
        }

        /// <summary>
        /// The tips tab never uses path or softwareName; the parameters keep its signature the
        /// same as the other two builders.
        /// </summary>
        private Control CreateTipsContent(string path, string softwareName)
        {
            RichTextBox box = new RichTextBox
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                BorderStyle = BorderStyle.None,
                Font = new Font(StringTable.CachedString48(), 10f)
            };
            StringBuilder s = new StringBuilder();
            s.AppendLine(StringTable.CachedString154());
            s.AppendLine(StringTable.CachedString155());
            s.AppendLine();
            // Entry 136 appears as a line in all three tabs, and entry 137 is shared with the
            // steps tab, so editing either one changes more than one tab.
            s.AppendLine(StringTable.CachedString136());
            s.AppendLine(StringTable.CachedString137());
            s.AppendLine(StringTable.CachedString156());
            s.AppendLine(StringTable.CachedString157());
            s.AppendLine(StringTable.CachedString158());
            s.AppendLine(StringTable.CachedString159());
            s.AppendLine(StringTable.CachedString160());
            s.AppendLine();
            s.AppendLine(StringTable.CachedString161());
            box.Text = s.ToString();
            return box;
        }

        /// <summary>
        /// Disposes the container only on an explicit Dispose, not from a finalizer, and always
        /// calls the Form base so it can release its child controls.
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
