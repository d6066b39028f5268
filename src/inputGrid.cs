/*
 * Small prompt that asks for the user's grid; on Enter it uppercases the text, checks it with
 * Form1.GridChecker, converts it with Form1.getLatLon, and saves grid, latitude and longitude to
 * the settings before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PackRatFinder
{
	public class inputGrid : Form
	{
		private Form1 frm;
		private IContainer components = null;
		private Label label1;
		public TextBox gridBox;

		public inputGrid(Form1 Parent)
		{
			InitializeComponent();
			frm = Parent;

			this.gridBox.KeyDown += new KeyEventHandler(GridBox_KeyDown); // register
		}
		private void GridBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Uppercasing into the box itself means GridChecker, getLatLon and the saved
				// setting all see the same capitalized text.
				gridBox.Text = gridBox.Text.ToUpper();
				// A grid that fails the check does nothing: no message is shown and the form stays
				// open for another try.
				if (frm.GridChecker(gridBox.Text) == true)
				{
					// Index 0 of the array getLatLon returns is read as latitude and index 1 as
					// longitude.
					double[] convertGrid = frm.getLatLon(gridBox.Text);
					
					Properties.Settings.Default.mygrid = gridBox.Text;
					Properties.Settings.Default.mylat = convertGrid[0];
					Properties.Settings.Default.mylon = convertGrid[1]; 
					// Save persists the grid and both coordinates together.
					Properties.Settings.Default.Save();
					Console.WriteLine("My lat is {0} and my lon is {1}", convertGrid[0], convertGrid[1]);
					Console.WriteLine("Saved grid is {0}", Properties.Settings.Default.mygrid);
					this.Close();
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
			this.gridBox = new TextBox();
			this.label1 = new Label();
			this.SuspendLayout();
			// 
			// gridBox
			// 
			this.gridBox.Location = new Point(87, 65);
			this.gridBox.Name = "gridBox";
			this.gridBox.Size = new Size(100, 20);
			this.gridBox.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(77, 15);
			this.label1.Name = "label1";
			this.label1.Size = new Size(114, 39);
			this.label1.TabIndex = 2;
			this.label1.Text = "Please enter your Grid \r\nand then hit \"Enter\" to\r\nclose this form.";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// inputGrid
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(284, 121);
			this.Controls.Add(this.gridBox);
			this.Controls.Add(this.label1);
			this.Name = "inputGrid";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "PackRatFinder   Input Grid";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
