/*
 * Small prompt that asks for the user's callsign; pressing Enter checks it through
 * Form1.CallChecker and, when it passes, stores it in the settings and closes, otherwise shows a
 * message and stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PackRatFinder
{
	public class inputCall : Form
	{
		private Form1 frm;
		private IContainer components = null;
		private Label label1;
		private TextBox callBox;

		public inputCall(Form1 Parent)
		{
			InitializeComponent();
			frm = Parent;
			
			this.callBox.KeyDown += new KeyEventHandler(CallBox_KeyDown); // register
		}
		private void CallBox_KeyDown(object sender, KeyEventArgs e)
		{
			
			if (e.KeyCode == Keys.Enter)
			{
				
				// The uppercased text is both checked and stored, so mixed-case input is saved in
				// capitals.
				if (frm.CallChecker(callBox.Text.ToUpper()) == true)
				{
					Properties.Settings.Default.mycall = callBox.Text.ToUpper();
					// modrovercall is reset to the new call at the same time, and Save persists
					// both before the form closes.
					Properties.Settings.Default.modrovercall = Properties.Settings.Default.mycall;
					Properties.Settings.Default.Save();
					this.Close();
				}
				else
				{
					MessageBox.Show("Invalid Callsign", "PackRatFinder");
				}
			}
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
			this.label1 = new Label();
			this.callBox = new TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(77, 15);
			this.label1.Name = "label1";
			this.label1.Size = new Size(131, 39);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please enter your Callsign \r\nand then hit \"Enter\" to\r\nclose this form.";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// callBox
			// 
			this.callBox.Location = new Point(87, 65);
			this.callBox.Name = "callBox";
			this.callBox.Size = new Size(100, 20);
			this.callBox.TabIndex = 1;
			// 
			// inputCall
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(284, 111);
			this.Controls.Add(this.callBox);
			this.Controls.Add(this.label1);
			this.Name = "inputCall";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "PackRatFinder   Input Call";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
