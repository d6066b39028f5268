/*
 * Shows the PackRatsWorked.log report in a read-only text box and lets the user save it as a text
 * file. Constructing the form asks Form1 to regenerate the report first, then loads that log file
 * from disk into the box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PackRatFinder
{
	public class ReportForm : Form
	{
		private Form1 frm;
		private IContainer components = null;
		public TextBox ReportTextBox;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileSave;
		private SaveFileDialog saveFD;

		public ReportForm(Form1 Parent)
		{
			InitializeComponent();
			frm = Parent;
			// Runs first so the log file on disk is rewritten before it is read below; null sender
			// and args are passed because no event occurred.
			frm.CreateReport_Clicked(null, null);
			ReportTextBox.Clear();
			// This relative path resolves against the current working directory. A missing file
			// throws FileNotFoundException out of the constructor. A rover's log carries its grid
			// in front of the name, as CreateReport_Clicked writes it.
			TextReader tr = File.OpenText((Properties.Settings.Default.mycall.Contains("/R") ? Properties.Settings.Default.mygrid : "") + "PackRatsWorked.log");
			ReportTextBox.Text = tr.ReadToEnd();
			Console.WriteLine("ReportForm Changed Report");
			tr.Close();
		}

		private void fileSave_Click(object sender, EventArgs e)
		{
			saveFD.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
			saveFD.Title = "Save Report to Text File";
			// '/' cannot appear in a file name, so a call such as "X/R" with grid "AA00" gives
			// "X_RAA00.txt".
			string currentCall = Properties.Settings.Default.mycall.Replace('/', '_');
			saveFD.FileName = currentCall + Properties.Settings.Default.mygrid + ".txt";
			saveFD.Filter = "Text Files|*.txt|All Files|*.*";
			// Any result other than Cancel writes, replacing an existing file of that name.
			if (saveFD.ShowDialog() != DialogResult.Cancel)
				File.WriteAllText(saveFD.FileName, ReportTextBox.Text);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ReportTextBox = new TextBox();
			this.menuStrip1 = new MenuStrip();
			this.saveFD = new SaveFileDialog();
			this.fileSave = new ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ReportTextBox
			// 
			this.ReportTextBox.Dock = DockStyle.Fill;
			this.ReportTextBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ReportTextBox.Location = new Point(0, 24);
			this.ReportTextBox.Multiline = true;
			this.ReportTextBox.Name = "ReportTextBox";
			this.ReportTextBox.ReadOnly = true;
			this.ReportTextBox.ScrollBars = ScrollBars.Both;
			this.ReportTextBox.Size = new Size(354, 469);
			this.ReportTextBox.TabIndex = 0;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new ToolStripItem[] {
			this.fileSave});
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(354, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileSave
			// 
			this.fileSave.Name = "fileSave";
			this.fileSave.Size = new Size(43, 20);
			this.fileSave.Text = "Save";
			this.fileSave.Click += new EventHandler(this.fileSave_Click);
			// 
			// ReportForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(354, 493);
			this.Controls.Add(this.ReportTextBox);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "ReportForm";
			this.Text = "ReportForm";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
