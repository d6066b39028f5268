/*
 * Keeps a per-band choice of radio 1, radio 2 or neither in application settings, and shows a
 * weighted points total for the chosen bands. Each band has two check boxes. A box's
 * CheckedChanged handler clears the partner box and writes a code into that band's setting: 1 for
 * the first box, 2 for the second, 0 for none. It then saves the settings and calls bandschanged
 * to refresh the total. The SO2R box is persisted the same way and shows or hides the second
 * column. Because a handler unchecks the partner box, the partner's handler runs inside it before
 * the outer handler finishes its own write and save.
 */
using System;
using System.Windows.Forms;

namespace PackRatFinder {
    public partial class inputBands : Form {
        private Form1 frm;

        /// <summary>
        /// Builds the controls, then restores the SO2R check state from settings before any band
        /// handler runs.
        /// </summary>
        public inputBands(Form1 Parent) {
            InitializeComponent();
            frm = Parent;
            SO2RBox.Checked = Properties.Settings.Default.usingSO2R;
            // Setting Checked raises CheckedChanged only when the value changes, and the designer
            // leaves SO2RBox unchecked. A stored false would therefore never reach the handler, so
            // the direct call applies the second column's visibility in both cases. When the
            // stored value is true, the handler runs twice and both runs give the same result.
            SO2RBox_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form receives this key even while a check box
        /// has focus; key char 13 is the Enter key.
        /// </summary>
        private void OnKeyPressHandler(object sender, KeyPressEventArgs e) { if (e.KeyChar == 13) this.Close(); }   // closes on carriage return

        /// <summary>
        /// Persists the SO2R flag and toggles the second radio column together with its two header
        /// labels. Hiding a box leaves its Checked state and the band setting untouched, so a band
        /// stored as 2 stays 2 after SO2R is turned off.
        /// </summary>
        private void SO2RBox_CheckedChanged(object sender, EventArgs e) {
            Properties.Settings.Default.usingSO2R = SO2RBox.Checked;
            // Saved at once, so the flag is kept even if the form is closed without any band
            // change.
            Properties.Settings.Default.Save();

            if (SO2RBox.Checked) {
                checkBox50_2.Visible = true;
                checkBox144_2.Visible = true;
                checkBox222_2.Visible = true;
                checkBox432_2.Visible = true;
                checkBox903_2.Visible = true;
                checkBox1296_2.Visible = true;
                checkBox2G_2.Visible = true;
                checkBox3G_2.Visible = true;
                checkBox5G_2.Visible = true;
                checkBox10G_2.Visible = true;
                checkBox24G_2.Visible = true;
                Light_2.Visible = true;
                label6.Visible = true;
                label7.Visible = true;
            }
            else {
                checkBox50_2.Visible = false;
                checkBox144_2.Visible = false;
                checkBox222_2.Visible = false;
                checkBox432_2.Visible = false;
                checkBox903_2.Visible = false;
                checkBox1296_2.Visible = false;
                checkBox2G_2.Visible = false;
                checkBox3G_2.Visible = false;
                checkBox5G_2.Visible = false;
                checkBox10G_2.Visible = false;
                checkBox24G_2.Visible = false;
                Light_2.Visible = false;
                label6.Visible = false;
                label7.Visible = false;
            }
        }

        /// <summary>
        /// Writes my50 from the pair's state: first box checked gives 1, else second box checked
        /// gives 2, else 0. Example: with the second box checked, checking the first sets 1.
        /// Unchecking the second then runs checkBox50_2_CheckedChanged, which also finds the first
        /// box checked, writes 1, saves and recalculates. Control then returns here for a second
        /// save and recalculation.
        /// </summary>
        private void checkBox50_CheckedChanged(object sender, EventArgs e) {

            if (checkBox50.Checked) {
                Properties.Settings.Default.my50 = 1;
                // Clearing the partner stops both radios from holding the same band; if the
                // partner was checked, its handler fires before this line returns.
                checkBox50_2.Checked = false;
            }
            else if (checkBox50_2.Checked)
                Properties.Settings.Default.my50 = 2;
            else
                Properties.Settings.Default.my50 = 0;
            // Settings are saved on every click rather than when the form closes, so the stored
            // value follows each change.
            Properties.Settings.Default.Save();
            // The total is rebuilt from the saved settings, not from the boxes, so it includes the
            // value just written.
            bandschanged();
        }

        /// <summary>
        /// Same scheme for the 144 pair; in the total this band has weight 1, like 50.
        /// </summary>
        private void checkBox144_CheckedChanged(object sender, EventArgs e) {

            if (checkBox144.Checked) {
                Properties.Settings.Default.my144 = 1;
                checkBox144_2.Checked = false;
            }
            else if (checkBox144_2.Checked)
                Properties.Settings.Default.my144 = 2;
            else
                Properties.Settings.Default.my144 = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox222_CheckedChanged(object sender, EventArgs e) {
            if (checkBox222.Checked) {
                Properties.Settings.Default.my222 = 1;
                checkBox222_2.Checked = false;
            }
            else if (checkBox222_2.Checked)
                Properties.Settings.Default.my222 = 2;
            if (checkBox222.Checked) Properties.Settings.Default.my222 = 1;
            else Properties.Settings.Default.my222 = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        /// <summary>
        /// Same scheme for 432, which carries weight 2 in bandschanged alongside 222.
        /// </summary>
        private void checkBox432_CheckedChanged(object sender, EventArgs e) {
            if (checkBox432.Checked) {
                Properties.Settings.Default.my432 = 1;
                checkBox432_2.Checked = false;
            }
            else if (checkBox432_2.Checked)
                Properties.Settings.Default.my432 = 2;
            else
                Properties.Settings.Default.my432 = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        /// <summary>
        /// 903 and 1296 carry weight 4 in the total.
        /// </summary>
        private void checkBox903_CheckedChanged(object sender, EventArgs e) {
            if (checkBox903.Checked) {
                Properties.Settings.Default.my903 = 1;
                checkBox903_2.Checked = false;
            }
            else if (checkBox903_2.Checked)
                Properties.Settings.Default.my903 = 2;
            else
                Properties.Settings.Default.my903 = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox1296_CheckedChanged(object sender, EventArgs e) {
            if (checkBox1296.Checked) {
                Properties.Settings.Default.my1296 = 1;
                checkBox1296_2.Checked = false;
            }
            else if (checkBox1296_2.Checked)
                Properties.Settings.Default.my1296 = 2;
            else
                Properties.Settings.Default.my1296 = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        /// <summary>
        /// 2G through 24G and Light share weight 8 in the total.
        /// </summary>
        private void checkBox2G_CheckedChanged(object sender, EventArgs e) {
            if (checkBox2G.Checked) {
                Properties.Settings.Default.my2G = 1;
                checkBox2G_2.Checked = false;
            }
            else if (checkBox2G_2.Checked)
                Properties.Settings.Default.my2G = 2;
            else Properties.Settings.Default.my2G = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox3G_CheckedChanged(object sender, EventArgs e) {
            if (checkBox3G.Checked) { Properties.Settings.Default.my3G = 1;
                checkBox3G_2.Checked = false;
            }
            else if (checkBox3G_2.Checked)
                Properties.Settings.Default.my3G = 2;
            else Properties.Settings.Default.my3G = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox5G_CheckedChanged(object sender, EventArgs e) {
            if (checkBox5G.Checked) {
                Properties.Settings.Default.my5G = 1;
                checkBox5G_2.Checked = false;
            }
            else if (checkBox5G_2.Checked)
                Properties.Settings.Default.my5G = 2;
            else Properties.Settings.Default.my5G = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox10G_CheckedChanged(object sender, EventArgs e) {
            if (checkBox10G.Checked) {
                Properties.Settings.Default.my10G = 1;
                checkBox10G_2.Checked = false;
            }
            else if (checkBox10G_2.Checked)
                Properties.Settings.Default.my10G = 2;
            else Properties.Settings.Default.my10G = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox24G_CheckedChanged(object sender, EventArgs e) {
            if (checkBox24G.Checked) {
                Properties.Settings.Default.my24G = 1;
                checkBox24G_2.Checked = false;
            }
            else if (checkBox24G_2.Checked)
                Properties.Settings.Default.my24G = 2;
            else Properties.Settings.Default.my24G = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void Light_CheckedChanged(object sender, EventArgs e) {
            if (Light.Checked) {
                Properties.Settings.Default.mylight = 1;
                Light_2.Checked = false;
            }
            else if (Light_2.Checked)
                Properties.Settings.Default.mylight = 2;
            else Properties.Settings.Default.mylight = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        /// <summary>
        /// Builds the points text as a weighted sum of each band setting passed through
        /// FixNumbers.makeitOne. The weights are 1 for 50 and 144, 2 for 222 and 432, 4 for 903 and
        /// 1296, and 8 for 2G, 3G, 5G, 10G, 24G and Light. Example: if makeitOne returns 1 for 50,
        /// 432 and 10G and 0 for the rest, the box shows 1 + 2*1 + 8*1 = 11. Raw settings codes are
        /// not summed directly; whatever makeitOne returns for 0, 1 and 2 is what gets weighted.
        /// </summary>
        private void bandschanged() {
            mypointsBox.Text =  (FixNumbers.makeitOne(Properties.Settings.Default.my50) + FixNumbers.makeitOne(Properties.Settings.Default.my144) +
                2 * (FixNumbers.makeitOne(Properties.Settings.Default.my222) +
                FixNumbers.makeitOne(Properties.Settings.Default.my432)) +
                4 * (FixNumbers.makeitOne(Properties.Settings.Default.my903) +
                FixNumbers.makeitOne(Properties.Settings.Default.my1296)) +
                8 * (FixNumbers.makeitOne(Properties.Settings.Default.my2G) +
                     FixNumbers.makeitOne(Properties.Settings.Default.my3G) +
                     FixNumbers.makeitOne(Properties.Settings.Default.my5G) +
                     FixNumbers.makeitOne(Properties.Settings.Default.my10G) +
                     FixNumbers.makeitOne(Properties.Settings.Default.my24G) +
                     FixNumbers.makeitOne(Properties.Settings.Default.mylight))).ToString();
        }

        /// <summary>
        /// Mirror of checkBox50_CheckedChanged for the second radio. When checked, this handler
        /// clears the first box and sets my50 to 2; otherwise the first box decides between 1 and
        /// 0.
        /// </summary>
        private void checkBox50_2_CheckedChanged(object sender, EventArgs e) {

            if (checkBox50_2.Checked) {
                // The first box is cleared before the value is written. If it was checked, its
                // handler runs now, finds only this box checked and stores 2, and the next
                // assignment stores 2 again, so both paths end at the same value.
                checkBox50.Checked = false;
                Properties.Settings.Default.my50 = 2;
            }
            else if (checkBox50.Checked)
                Properties.Settings.Default.my50 = 1;
            else
                Properties.Settings.Default.my50 = 0;
            // When the first box had been checked, this save follows the one already made in the
            // nested handler.
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox144_2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox144_2.Checked) {
                checkBox144.Checked = false;
                Properties.Settings.Default.my144 = 2;
            }
            else if (checkBox144.Checked)
                Properties.Settings.Default.my144 = 1;
            else 
                Properties.Settings.Default.my144 = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox222_2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox222_2.Checked) {
                checkBox222.Checked = false;
                Properties.Settings.Default.my222 = 2;
            }
            else if (checkBox222.Checked)
                Properties.Settings.Default.my222 = 1;
            else
                Properties.Settings.Default.my222 = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox432_2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox432_2.Checked) {
                checkBox432.Checked = false;
                Properties.Settings.Default.my432 = 2;
            }
            else if (checkBox432.Checked)
                Properties.Settings.Default.my432 = 1;
            else
                Properties.Settings.Default.my432 = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox903_2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox903_2.Checked) {
                checkBox903.Checked = false;
                Properties.Settings.Default.my903 = 2;
            }
            else if (checkBox903.Checked)
                Properties.Settings.Default.my903 = 1;
            else
                Properties.Settings.Default.my903 = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox1296_2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox1296_2.Checked) {
                checkBox1296.Checked = false;
                Properties.Settings.Default.my1296 = 2;
            }
            else if (checkBox1296.Checked)
                Properties.Settings.Default.my1296 = 1;
            else
                Properties.Settings.Default.my1296 = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        /// <summary>
        /// Second-radio counterpart for 2G; bandschanged reads only my2G and multiplies it by 8,
        /// whichever radio holds the band.
        /// </summary>
        private void checkBox2G_2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox2G_2.Checked) {
                checkBox2G.Checked = false;
                Properties.Settings.Default.my2G = 2;
            }
            else if (checkBox2G.Checked)
                Properties.Settings.Default.my2G = 1;
            else
                Properties.Settings.Default.my2G = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox3G_2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox3G_2.Checked) {
                checkBox3G.Checked = false;
                Properties.Settings.Default.my3G = 2;
            }
            else if (checkBox3G.Checked)
                Properties.Settings.Default.my3G = 1;
            else
                Properties.Settings.Default.my3G = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox5G_2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox5G_2.Checked) {
                checkBox5G.Checked = false;
                Properties.Settings.Default.my5G = 2;
            }
            else if (checkBox5G.Checked)
                Properties.Settings.Default.my5G = 1;
            else
                Properties.Settings.Default.my5G = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox10G_2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox10G_2.Checked) {
                checkBox10G.Checked = false;
                Properties.Settings.Default.my10G = 2;
            }
            else if (checkBox10G.Checked)
                Properties.Settings.Default.my10G = 1;
            else
                Properties.Settings.Default.my10G = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox24G_2_CheckedChanged(object sender, EventArgs e) {
            if (checkBox24G_2.Checked) {
                checkBox24G.Checked = false;
                Properties.Settings.Default.my24G = 2;
            }
            else if (checkBox24G.Checked)
                Properties.Settings.Default.my24G = 1;
            else
                Properties.Settings.Default.my24G = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        /// <summary>
        /// Last of the second-column handlers. When Light was checked, clearing it re-enters
        /// Light_CheckedChanged, which stores 2 before this handler does.
        /// </summary>
        private void Light_2_CheckedChanged(object sender, EventArgs e) {
            if (Light_2.Checked) {
                Light.Checked = false;
                Properties.Settings.Default.mylight = 2;
            }
            else if (Light.Checked)
                Properties.Settings.Default.mylight = 1;
            else
                Properties.Settings.Default.mylight = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }
    }
}
