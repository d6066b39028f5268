using System;
using System.Linq;

namespace PackRatFinder
{
    /// <summary>
    /// Settings dialog for bands, callsign, file locations, rotor names, cut-off date and the
    /// exclude list. Almost every control writes its setting and saves as soon as it changes, so
    /// there is no OK or Cancel step and closing the form keeps everything.
    /// </summary>
    public class SetupForm : System.Windows.Forms.Form
    {

        //Constructor
        public SetupForm(Form1 Parent)
        {
            InitializeComponent();
            // The parent form owns the exclude list, its file path, the callsign check and the
            // PackRats file loading this form triggers.
            frm = Parent;

            listBox1.Click += new System.EventHandler(listBox1_Click);
            // When the list is null or empty the list box keeps its empty designer state.
            if (frm.excludeList != null && frm.excludeList.Count > 0)
            {
                // DataSource is cleared first because Items cannot be changed while a data source
                // is bound. A fresh array copy is then bound, so later edits to the list show only
                // after the next rebind.
                listBox1.DataSource = null;
                listBox1.Items.Clear();
                listBox1.DataSource = frm.excludeList.ToArray();
            }

            // Supply object to the FormClosing event.
            // This event is always raised when the form is closing regardless of how it's closing.
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frm.SetupForm_FormClosing);

            textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox1_KeyDown);

            textBox1.Leave += new System.EventHandler(textBox1_Leave);

            // Assigning Text raises rotorNameBox_TextChanged, which already sets rotorName and
            // saves the same value back.
            rotorNameBox.Text = Properties.Settings.Default.rotorName;
            rotorName = rotorNameBox.Text;

            cntlrotorNameBox.Text = Properties.Settings.Default.cntlrotorName;
            cntlrotorName = cntlrotorNameBox.Text;

            // Band settings use 0 for no radio, 1 for radio 1 and 2 for radio 2. Any other stored
            // value clears both boxes. Checking a box here raises its handler, which saves the
            // same value again and recalculates points.
            if (Properties.Settings.Default.my50 == 1) { checkBox50.Checked = true; }
            else if (Properties.Settings.Default.my50 == 2) { checkBox50_2.Checked = true; }
            else {
                checkBox50.Checked = false;
                checkBox50_2.Checked = false;
            }
            if (Properties.Settings.Default.my144 == 1) { checkBox144.Checked = true; }
            else if (Properties.Settings.Default.my144 == 2) { checkBox144_2.Checked = true; }
            else {
                checkBox144.Checked = false;
                checkBox144_2.Checked = false;
            }
            if (Properties.Settings.Default.my222 == 1) { checkBox222.Checked = true; }
            else if (Properties.Settings.Default.my222 == 2) { checkBox222_2.Checked = true; }
            else {
                checkBox222.Checked = false;
                checkBox222_2.Checked = false;
            }
            if (Properties.Settings.Default.my432 == 1) { checkBox432.Checked = true; }
            else if (Properties.Settings.Default.my432 == 2) { checkBox432_2.Checked = true; }
            else {
                checkBox432.Checked = false;
                checkBox432_2.Checked = false;
            }
            if (Properties.Settings.Default.my903 == 1) { checkBox903.Checked = true; }
            else if (Properties.Settings.Default.my903 == 2) { checkBox903_2.Checked = true; }
            else {
                checkBox903.Checked = false;
                checkBox903_2.Checked = false;
            }
            if (Properties.Settings.Default.my1296 == 1) { checkBox1296.Checked = true; }
            else if (Properties.Settings.Default.my1296 == 2) { checkBox1296_2.Checked = true; }
            else {
                checkBox1296.Checked = false;
                checkBox1296_2.Checked = false;
            }
            if (Properties.Settings.Default.my2G == 1) { checkBox2G.Checked = true; }
            else if (Properties.Settings.Default.my2G == 2) { checkBox2G_2.Checked = true; }
            else {
                checkBox2G.Checked = false;
                checkBox2G_2.Checked = false;
            }
            if (Properties.Settings.Default.my3G == 1) { checkBox3G.Checked = true; }
            else if (Properties.Settings.Default.my3G == 2) { checkBox3G_2.Checked = true; }
            else {
                checkBox3G.Checked = false;
                checkBox3G_2.Checked = false;
            }
            if (Properties.Settings.Default.my5G == 1) { checkBox5G.Checked = true; }
            else if (Properties.Settings.Default.my5G == 2) { checkBox5G_2.Checked = true; }
            else {
                checkBox5G.Checked = false;
                checkBox5G_2.Checked = false;
            }
            if (Properties.Settings.Default.my10G == 1) { checkBox10G.Checked = true; }
            else if (Properties.Settings.Default.my10G == 2) { checkBox10G_2.Checked = true; }
            else {
                checkBox10G.Checked = false;
                checkBox10G_2.Checked = false;
            }
            if (Properties.Settings.Default.my24G == 1) { checkBox24G.Checked = true; }
            else if (Properties.Settings.Default.my24G == 2) { checkBox24G_2.Checked = true; }
            else {
                checkBox24G.Checked = false;
                checkBox24G_2.Checked = false;
            }
            if (Properties.Settings.Default.mylight == 1) { Light.Checked = true; }
            else if (Properties.Settings.Default.mylight == 2) { Light_2.Checked = true; }
            else {
                Light.Checked = false;
                Light_2.Checked = false;
            }
            // These assignments raise CheckedChanged only when the value differs from the designer
            // default of unchecked. The visibility blocks below therefore set the unchecked state
            // explicitly.
            SO2RBox.Checked = Properties.Settings.Default.usingSO2R;
            nonStandardN1MM.Checked = Properties.Settings.Default.nonStandardN1MM;
            nonStandardPackRats.Checked = Properties.Settings.Default.nonStandardPackRats;
            // If the stored date differs from the picker's current value, the ValueChanged handler
            // fires and the parent rereads the PackRats file while this form is still being built.
            dateTimePicker1.Value = Properties.Settings.Default.cutDate;

            if (nonStandardN1MM.Checked)
            {
                N1MMFileBox.Visible = true;
                button1.Visible = true;
            } else
            {
                N1MMFileBox.Visible = false;
                button1.Visible = false;
            }

            if (nonStandardPackRats.Checked)
            {
                FileBox.Visible = true;
                SelectFileBut.Visible = true;
                updateButton.Visible = false;
            } else
            {
                FileBox.Visible = false;
                SelectFileBut.Visible = false;
                updateButton.Visible = true;
            }

            // This repeats usingSO2RBox_CheckedChanged for the case where loading the setting
            // raised no event.
            if (SO2RBox.Checked)
            {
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
            } else
            {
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
            
            // The stored callsign is not checked here; it is checked only on Enter or on leaving
            // the box.
            textBox1.Text = Properties.Settings.Default.mycall;

            FileBox.Text = Properties.Settings.Default.PackRatsFileName;
            
            N1MMFileBox.Text = Properties.Settings.Default.N1MMFileName;
            
            // Assigning Text raises ContestNumber_TextChanged, which parses the value and saves it
            // back.
            ContestNumber.Text = (Properties.Settings.Default.ContestNumber).ToString();

            // Weights are 1 for 50 and 144, 2 for 222 and 432, 4 for 903 and 1296, and 8 for 2G
            // through Light. If every makeitOne term is 1, the total is 2 + 2·2 + 4·2 + 8·6 = 62.
            // This formula must match bandschanged.
            mypointsBox.Text = (FixNumbers.makeitOne(Properties.Settings.Default.my50)
                + FixNumbers.makeitOne(Properties.Settings.Default.my144)
                + 2 * (FixNumbers.makeitOne(Properties.Settings.Default.my222) + FixNumbers.makeitOne(Properties.Settings.Default.my432))
                + 4 * (FixNumbers.makeitOne(Properties.Settings.Default.my903) + FixNumbers.makeitOne(Properties.Settings.Default.my1296))
                + 8 * (FixNumbers.makeitOne(Properties.Settings.Default.my2G) + FixNumbers.makeitOne(Properties.Settings.Default.my3G)
                    + FixNumbers.makeitOne(Properties.Settings.Default.my5G) + FixNumbers.makeitOne(Properties.Settings.Default.my10G)
                    + FixNumbers.makeitOne(Properties.Settings.Default.my24G) + FixNumbers.makeitOne(Properties.Settings.Default.mylight))).ToString();
        }

        /// <summary>
        /// Copies the clicked entry into the add/remove box. Entries are stored upper-case, so an
        /// upper-cased box that already matches is left alone.
        /// </summary>
        private void listBox1_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem != null && addRemoveBox.Text.ToUpper() != listBox1.SelectedItem.ToString())
            {
                addRemoveBox.Text = listBox1.SelectedItem.ToString();
                Console.WriteLine("Selected Index of listBox1 Changed to {0}", listBox1.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Radio 1 and radio 2 for a band are mutually exclusive. The setting is written before the
        /// radio-2 box is unchecked. The radio-2 handler that fires then sees radio 1 checked and
        /// writes 1, not 0.
        /// </summary>
        private void checkBox50_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox50.Checked)
            {
                Properties.Settings.Default.my50 = 1;
                checkBox50_2.Checked = false;
            }
            else
            {
                if (checkBox50_2.Checked)
                    Properties.Settings.Default.my50 = 2;
                else
                    Properties.Settings.Default.my50 = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox144_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox144.Checked)
            {
                Properties.Settings.Default.my144 = 1;
                checkBox144_2.Checked = false;
            }
            else
            {
                if (checkBox144_2.Checked)
                    Properties.Settings.Default.my144 = 2;
                else
                    Properties.Settings.Default.my144 = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox222_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox222.Checked)
            {
                Properties.Settings.Default.my222 = 1;
                checkBox222_2.Checked = false;
            }
            else
            {
                if (checkBox222_2.Checked)
                    Properties.Settings.Default.my222 = 2;
            }
            if (checkBox222.Checked)
                Properties.Settings.Default.my222 = 1;
            else
                Properties.Settings.Default.my222 = 0;
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox432_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox432.Checked)
            {
                Properties.Settings.Default.my432 = 1;
                checkBox432_2.Checked = false;
            }
            else
            {
                if (checkBox432_2.Checked)
                    Properties.Settings.Default.my432 = 2;
                else
                    Properties.Settings.Default.my432 = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox903_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox903.Checked)
            {
                Properties.Settings.Default.my903 = 1;
                checkBox903_2.Checked = false;
            }
            else
            {
                if (checkBox903_2.Checked)
                    Properties.Settings.Default.my903 = 2;
                else
                    Properties.Settings.Default.my903 = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox1296_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1296.Checked)
            {
                Properties.Settings.Default.my1296 = 1;
                checkBox1296_2.Checked = false;
            }
            else
            {
                if (checkBox1296_2.Checked)
                    Properties.Settings.Default.my1296 = 2;
                else
                    Properties.Settings.Default.my1296 = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox2G_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2G.Checked)
            {
                Properties.Settings.Default.my2G = 1;
                checkBox2G_2.Checked = false;
            }
            else
            {
                if (checkBox2G_2.Checked)
                    Properties.Settings.Default.my2G = 2;
                else
                    Properties.Settings.Default.my2G = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox3G_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3G.Checked)
            {
                Properties.Settings.Default.my3G = 1;
                checkBox3G_2.Checked = false;
            }
            else
            {
                if (checkBox3G_2.Checked)
                    Properties.Settings.Default.my3G = 2;
                else
                    Properties.Settings.Default.my3G = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox5G_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox5G.Checked)
            {
                Properties.Settings.Default.my5G = 1;
                checkBox5G_2.Checked = false;
            }
            else
            {
                if (checkBox5G_2.Checked)
                    Properties.Settings.Default.my5G = 2;
                else
                    Properties.Settings.Default.my5G = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox10G_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox10G.Checked)
            {
                Properties.Settings.Default.my10G = 1;
                checkBox10G_2.Checked = false;
            }
            else
            {
                if (checkBox10G_2.Checked)
                    Properties.Settings.Default.my10G = 2;
                else
                    Properties.Settings.Default.my10G = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox24G_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox24G.Checked)
            {
                Properties.Settings.Default.my24G = 1;
                checkBox24G_2.Checked = false;
            }
            else
            {
                if (checkBox24G_2.Checked)
                    Properties.Settings.Default.my24G = 2;
                else
                    Properties.Settings.Default.my24G = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void Light_CheckedChanged(object sender, EventArgs e)
        {
            if (Light.Checked)
            {
                Properties.Settings.Default.mylight = 1;
                Light_2.Checked = false;
            }
            else
            {
                if (Light_2.Checked)
                    Properties.Settings.Default.mylight = 2;
                else
                    Properties.Settings.Default.mylight = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        /// <summary>
        /// The same validation as textBox1_Leave, run when Enter is pressed. A valid callsign is
        /// stored upper-case and also copied into modrovercall.
        /// </summary>
        private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {

                if (frm.CallChecker(textBox1.Text.ToUpper()))
                {
                    textBox1.Text = textBox1.Text.ToUpper();
                    Properties.Settings.Default.mycall = textBox1.Text.ToUpper();
                    Properties.Settings.Default.modrovercall = Properties.Settings.Default.mycall;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    // On an invalid callsign the settings keep their previous values and focus
                    // returns to the box.
                    System.Windows.Forms.MessageBox.Show("Invalid Callsign", "PackRatFinder");
                    textBox1.Focus();
                }
            }
        }


        /// <summary>
        /// A valid callsign entered with Enter is checked and saved again when focus leaves the
        /// box.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e)
        {
            if (frm.CallChecker(textBox1.Text.ToUpper()))
            {
                textBox1.Text = textBox1.Text.ToUpper();
                Properties.Settings.Default.mycall = textBox1.Text.ToUpper();
                Properties.Settings.Default.modrovercall = Properties.Settings.Default.mycall;
                Properties.Settings.Default.Save();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Invalid Callsign", "PackRatFinder");
                textBox1.Focus();
            }
        }

        /// <summary>
        /// This must be kept identical to the points formula in the constructor.
        /// </summary>
        private void bandschanged()
        {
            mypointsBox.Text = (FixNumbers.makeitOne(Properties.Settings.Default.my50)
                + FixNumbers.makeitOne(Properties.Settings.Default.my144)
                + 2 * (FixNumbers.makeitOne(Properties.Settings.Default.my222) + FixNumbers.makeitOne(Properties.Settings.Default.my432))
                + 4 * (FixNumbers.makeitOne(Properties.Settings.Default.my903) + FixNumbers.makeitOne(Properties.Settings.Default.my1296))
                + 8 * (FixNumbers.makeitOne(Properties.Settings.Default.my2G) + FixNumbers.makeitOne(Properties.Settings.Default.my3G)
                    + FixNumbers.makeitOne(Properties.Settings.Default.my5G) + FixNumbers.makeitOne(Properties.Settings.Default.my10G)
                    + FixNumbers.makeitOne(Properties.Settings.Default.my24G) + FixNumbers.makeitOne(Properties.Settings.Default.mylight))).ToString();
        }

        /// <summary>
        /// Runs on every keystroke. Empty or non-numeric text makes TryParse yield 0, so 0 is
        /// saved.
        /// </summary>
        private void ContestNumber_TextChanged(object sender, EventArgs e)
        {
            int n = 0;
            int.TryParse(ContestNumber.Text, out n);
            Properties.Settings.Default.ContestNumber = n;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The setting is saved before the boxes change. When SO2R is turned off, unchecking each
        /// radio-2 box raises its handler, which rewrites that band as 1 or 0 and saves, so no band
        /// stays assigned to a hidden radio 2.
        /// </summary>
        private void usingSO2RBox_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.usingSO2R = SO2RBox.Checked;
            Properties.Settings.Default.Save();
            if (SO2RBox.Checked)
            {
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
            else
            {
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

                checkBox50_2.Checked = false;
                checkBox144_2.Checked = false;
                checkBox222_2.Checked = false;
                checkBox432_2.Checked = false;
                checkBox903_2.Checked = false;
                checkBox1296_2.Checked = false;
                checkBox2G_2.Checked = false;
                checkBox3G_2.Checked = false;
                checkBox5G_2.Checked = false;
                checkBox10G_2.Checked = false;
                checkBox24G_2.Checked = false;
                Light_2.Checked = false;
                label6.Visible = false;
                label7.Visible = false;
            }
        }

        /// <summary>
        /// This mirrors the radio-1 handler. Unchecking radio 1 first raises its handler, which
        /// sees radio 2 checked and writes 2. The line after it then writes 2 again.
        /// </summary>
        private void checkBox50_2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox50_2.Checked)
            {
                checkBox50.Checked = false;
                Properties.Settings.Default.my50 = 2;
            }
            else
            {
                if (checkBox50.Checked)
                    Properties.Settings.Default.my50 = 1;
                else
                    Properties.Settings.Default.my50 = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox144_2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox144_2.Checked)
            {
                checkBox144.Checked = false;
                Properties.Settings.Default.my144 = 2;
            }
            else
            {
                if (checkBox144.Checked)
                    Properties.Settings.Default.my144 = 1;
                else
                    Properties.Settings.Default.my144 = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox222_2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox222_2.Checked)
            {
                checkBox222.Checked = false;
                Properties.Settings.Default.my222 = 2;
            }
            else
            {
                if (checkBox222.Checked)
                    Properties.Settings.Default.my222 = 1;
                else
                    Properties.Settings.Default.my222 = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox432_2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox432_2.Checked)
            {
                checkBox432.Checked = false;
                Properties.Settings.Default.my432 = 2;
            }
            else
            {
                if (checkBox432.Checked)
                    Properties.Settings.Default.my432 = 1;
                else
                    Properties.Settings.Default.my432 = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox903_2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox903_2.Checked)
            {
                checkBox903.Checked = false;
                Properties.Settings.Default.my903 = 2;
            }
            else
            {
                if (checkBox903.Checked)
                    Properties.Settings.Default.my903 = 1;
                else
                    Properties.Settings.Default.my903 = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox1296_2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1296_2.Checked)
            {
                checkBox1296.Checked = false;
                Properties.Settings.Default.my1296 = 2;
            }
            else
            {
                if (checkBox1296.Checked)
                    Properties.Settings.Default.my1296 = 1;
                else
                    Properties.Settings.Default.my1296 = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox2G_2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2G_2.Checked)
            {
                checkBox2G.Checked = false;
                Properties.Settings.Default.my2G = 2;
            }
            else
            {
                if (checkBox2G.Checked)
                    Properties.Settings.Default.my2G = 1;
                else
                    Properties.Settings.Default.my2G = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox3G_2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3G_2.Checked)
            {
                checkBox3G.Checked = false;
                Properties.Settings.Default.my3G = 2;
            }
            else
            {
                if (checkBox3G.Checked)
                    Properties.Settings.Default.my3G = 1;
                else
                    Properties.Settings.Default.my3G = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox5G_2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox5G_2.Checked)
            {
                checkBox5G.Checked = false;
                Properties.Settings.Default.my5G = 2;
            }
            else
            {
                if (checkBox5G.Checked)
                    Properties.Settings.Default.my5G = 1;
                else
                    Properties.Settings.Default.my5G = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox10G_2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox10G_2.Checked)
            {
                checkBox10G.Checked = false;
                Properties.Settings.Default.my10G = 2;
            }
            else
            {
                if (checkBox10G.Checked)
                    Properties.Settings.Default.my10G = 1;
                else
                    Properties.Settings.Default.my10G = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void checkBox24G_2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox24G_2.Checked)
            {
                checkBox24G.Checked = false;
                Properties.Settings.Default.my24G = 2;
            }
            else
            {
                if (checkBox24G.Checked)
                    Properties.Settings.Default.my24G = 1;
                else
                    Properties.Settings.Default.my24G = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        private void Light_2_CheckedChanged(object sender, EventArgs e)
        {
            if (Light_2.Checked)
            {
                Light.Checked = false;
                Properties.Settings.Default.mylight = 2;
            }
            else
            {
                if (Light.Checked)
                    Properties.Settings.Default.mylight = 1;
                else
                    Properties.Settings.Default.mylight = 0;
            }
            Properties.Settings.Default.Save();
            bandschanged();
        }

        /// <summary>
        /// When the non-standard N1MM option is on, the file chooser button and the file name box
        /// are shown; otherwise both are hidden.
        /// </summary>
        private void nonStandardN1MM_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.nonStandardN1MM = nonStandardN1MM.Checked;
            Properties.Settings.Default.Save();
            if (nonStandardN1MM.Checked)
            {
                button1.Visible = true;
                N1MMFileBox.Visible = true;
            }
            else
            {
                button1.Visible = false;
                N1MMFileBox.Visible = false;
            }
        }

        /// <summary>
        /// Non-standard mode shows the file chooser and hides the download button; standard mode
        /// does the reverse.
        /// </summary>
        private void nonStandardPackRats_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.nonStandardPackRats = nonStandardPackRats.Checked;
            Properties.Settings.Default.Save();
            if (nonStandardPackRats.Checked)
            {
                SelectFileBut.Visible = true;
                FileBox.Visible = true;
                updateButton.Visible = false;
            } else
            {
                SelectFileBut.Visible = false;
                FileBox.Visible = false;
                updateButton.Visible = true;
            }
        }

        /// <summary>
        /// With the standard location, nothing is picked. The file name is fixed and the location
        /// is the parent's user path. This name keeps a leading backslash, while a picked file gets
        /// a bare name from SafeFileName.
        /// </summary>
        private void SelectFileBut_Click(object sender, EventArgs e)
        {
            if (!nonStandardPackRats.Checked)
            {
                string temp = "\\" + "PackRatsToLookForFromWebDatabase.txt";
                Properties.Settings.Default.PackRatsFileLocation = frm.userFilePath;
                Properties.Settings.Default.PackRatsFileName = temp;
                Properties.Settings.Default.Save();
                Console.WriteLine("Standard PackRats file location is {0}", Properties.Settings.Default.PackRatsFileLocation);
                Console.WriteLine("Standard PackRats file name is {0}", Properties.Settings.Default.PackRatsFileName);
            }
            else
            {
                System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                openFileDialog1.InitialDirectory = Properties.Settings.Default.PackRatsFileLocation;
                openFileDialog1.FileName = Properties.Settings.Default.PackRatsFileName;
                openFileDialog1.RestoreDirectory = true;
                // The settings and FileBox change only when OK is chosen. Cancelling leaves them
                // as they were.
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK && !(openFileDialog1.FileName == "openFileDialog1"))
                {
                    Properties.Settings.Default.PackRatsFileLocation = System.IO.Path.GetDirectoryName(openFileDialog1.FileName);
                    Properties.Settings.Default.PackRatsFileName = openFileDialog1.SafeFileName;
                    Properties.Settings.Default.Save();
                    FileBox.Text = openFileDialog1.SafeFileName;
                    Console.WriteLine("Non-Standard PackRats file location is {0}", Properties.Settings.Default.PackRatsFileLocation);
                    Console.WriteLine("Non-Standard PackRats file name is {0}", Properties.Settings.Default.PackRatsFileName);
                }
            }
            Console.WriteLine("Pack Rats To Look For file is {0}", FileBox.Text);
        }

        /// <summary>
        /// In standard mode the database name is read from N1MM Logger.ini under the Personal
        /// folder. Otherwise the user picks the file.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (!nonStandardN1MM.Checked)
            {
                N1MMFileBox.Visible = false;
                string n1mmdbname = "";
                String N1MMInifile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\N1MM Logger+\\N1MM Logger.ini";

                try
                {
                    int i = System.IO.File.ReadAllLines(N1MMInifile).Length;
                    string logLine;
                    // Every line is scanned and each later match overwrites the earlier one, so
                    // the last "DXLog Name=" line wins. If no line matches, an empty name is
                    // saved.
                    for (int l = 0; l < i; l++)
                    {
                        logLine = (System.IO.File.ReadLines(N1MMInifile).Skip(l).Take(1).First());
                        if (logLine.Contains("DXLog Name="))
                        {
                            // Keeps everything after the first '='. For example, "DXLog
                            // Name=contest.s3db" gives "contest.s3db". Contains also matches the
                            // key in the middle of a line.
                            logLine = logLine.Substring(logLine.IndexOf("=") + 1);
                            n1mmdbname = logLine;
                            Console.WriteLine("DataBaseName is {0}", logLine);
                        }
                    }

                    Properties.Settings.Default.N1MMFileLocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString() + "\\N1MM Logger+\\Databases\\";
                    Properties.Settings.Default.N1MMFileName = n1mmdbname;
                    Properties.Settings.Default.Save();
                    Console.WriteLine("Standard N1MM file location is {0}", Properties.Settings.Default.N1MMFileLocation);
                    Console.WriteLine("Standard N1MM file name is {0}", Properties.Settings.Default.N1MMFileName);
                }
                catch
                {
                    // Any failure while reading or saving lands here, and whatever settings were
                    // already stored are not overwritten.
                    System.Windows.Forms.MessageBox.Show("Unable to find N1MM Logger.ini file " + N1MMInifile, "PackRatFinder");
                }
            }
            else
            {
                System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                openFileDialog1.InitialDirectory = Properties.Settings.Default.N1MMFileLocation;
                openFileDialog1.FileName = Properties.Settings.Default.N1MMFileName;
                openFileDialog1.RestoreDirectory = true;
                // As with the PackRats file, the settings and the name box change only when OK is
                // chosen.
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK && !(openFileDialog1.FileName == "openFileDialog1"))
                {
                    Properties.Settings.Default.N1MMFileLocation = System.IO.Path.GetDirectoryName(openFileDialog1.FileName);
                    Properties.Settings.Default.N1MMFileName = openFileDialog1.SafeFileName;
                    Properties.Settings.Default.Save();
                    N1MMFileBox.Text = openFileDialog1.SafeFileName;
                    Console.WriteLine("Non-Standard N1MM file location is {0}", Properties.Settings.Default.N1MMFileLocation);
                    Console.WriteLine("Non-Standard N1MM file name is {0}", Properties.Settings.Default.N1MMFileName);
                }
            }
        }

        /// <summary>
        /// Runs on every keystroke, keeping the static field, the setting and the box equal.
        /// </summary>
        private void rotorNameBox_TextChanged(object sender, EventArgs e)
        {
            rotorName = rotorNameBox.Text;
            Properties.Settings.Default.rotorName = rotorName;
            Properties.Settings.Default.Save();
        }

        private void updateButton_Click(object sender, EventArgs e)
        {
            frm.downloadPackRatsFile();
        }

        private void cntlrotorNameBox_TextChanged(object sender, EventArgs e)
        {
            cntlrotorName = cntlrotorNameBox.Text;
            Properties.Settings.Default.cntlrotorName = cntlrotorName;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The date is saved before the parent rereads the PackRats file. Each step through the
        /// picker saves the date and rereads the file.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.cutDate = dateTimePicker1.Value;
            Properties.Settings.Default.Save();
            frm.ReadPackRatsFile();
        }

        /// <summary>
        /// Input must be longer than two characters and is matched upper-case. After the list box
        /// is rebound, the whole exclude list is rewritten to its file.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e)
        {
            if (addRemoveBox.Text.Length > 2 && frm.excludeList.Contains(addRemoveBox.Text.ToUpper()))
            {
                frm.excludeList.Remove(addRemoveBox.Text.ToUpper());
                listBox1.DataSource = null;
                listBox1.Items.Clear();
                listBox1.DataSource = frm.excludeList.ToArray();
                System.IO.File.WriteAllLines(frm.excludeListPath, frm.excludeList);

                if (frm.excludeList != null && frm.excludeList.Count > 0)
                {
                    for (int i = 0; i < frm.excludeList.Count; i++)
                    {
                        Console.WriteLine(frm.excludeList[i]);
                    }
                    Console.WriteLine("");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Either callsign too short or callsign was not in exclude list");
            }
        }

        /// <summary>
        /// Input must be longer than two characters. Duplicates are rejected by an upper-case
        /// match, so the list and its file hold each callsign once, in upper case.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            if (addRemoveBox.Text.Length > 2 && !frm.excludeList.Contains(addRemoveBox.Text.ToUpper()))
            {
                frm.excludeList.Add(addRemoveBox.Text.ToUpper());
                
                listBox1.DataSource = null;
                listBox1.Items.Clear();
                listBox1.DataSource = frm.excludeList.ToArray();
                System.IO.File.WriteAllLines(frm.excludeListPath, frm.excludeList);

                Console.WriteLine("Added {0} to excludeList", addRemoveBox.Text);
                for (int i = 0; i < frm.excludeList.Count; i++)
                {
                    Console.WriteLine(frm.excludeList[i]);
                }
                Console.WriteLine("");

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Either callsign too short or callsign already in exclude list");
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FileBox = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox50 = new System.Windows.Forms.CheckBox();
            this.checkBox144 = new System.Windows.Forms.CheckBox();
            this.checkBox222 = new System.Windows.Forms.CheckBox();
            this.checkBox432 = new System.Windows.Forms.CheckBox();
            this.checkBox903 = new System.Windows.Forms.CheckBox();
            this.checkBox1296 = new System.Windows.Forms.CheckBox();
            this.checkBox2G = new System.Windows.Forms.CheckBox();
            this.checkBox3G = new System.Windows.Forms.CheckBox();
            this.checkBox5G = new System.Windows.Forms.CheckBox();
            this.checkBox10G = new System.Windows.Forms.CheckBox();
            this.checkBox24G = new System.Windows.Forms.CheckBox();
            this.Light = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mypointsBox = new System.Windows.Forms.TextBox();
            this.N1MMFileBox = new System.Windows.Forms.TextBox();
            this.ContestNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SO2RBox = new System.Windows.Forms.CheckBox();
            this.checkBox50_2 = new System.Windows.Forms.CheckBox();
            this.checkBox144_2 = new System.Windows.Forms.CheckBox();
            this.checkBox222_2 = new System.Windows.Forms.CheckBox();
            this.checkBox432_2 = new System.Windows.Forms.CheckBox();
            this.checkBox903_2 = new System.Windows.Forms.CheckBox();
            this.checkBox1296_2 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox2G_2 = new System.Windows.Forms.CheckBox();
            this.checkBox3G_2 = new System.Windows.Forms.CheckBox();
            this.checkBox5G_2 = new System.Windows.Forms.CheckBox();
            this.checkBox10G_2 = new System.Windows.Forms.CheckBox();
            this.checkBox24G_2 = new System.Windows.Forms.CheckBox();
            this.Light_2 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nonStandardN1MM = new System.Windows.Forms.CheckBox();
            this.nonStandardPackRats = new System.Windows.Forms.CheckBox();
            this.SelectFileBut = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.rotorNameBox = new System.Windows.Forms.TextBox();
            this.updateButton = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.cntlrotorNameBox = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.removeButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.addRemoveBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // FileBox
            // 
            this.FileBox.Location = new System.Drawing.Point(40, 50);
            this.FileBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.FileBox.Name = "FileBox";
            this.FileBox.ReadOnly = true;
            this.FileBox.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.FileBox.Size = new System.Drawing.Size(223, 20);
            this.FileBox.TabIndex = 77;
            this.FileBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(35, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 24);
            this.label1.TabIndex = 78;
            this.label1.Text = "My Bands";
            // 
            // checkBox50
            // 
            this.checkBox50.AutoSize = true;
            this.checkBox50.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox50.Location = new System.Drawing.Point(17, 115);
            this.checkBox50.Name = "checkBox50";
            this.checkBox50.Size = new System.Drawing.Size(38, 17);
            this.checkBox50.TabIndex = 79;
            this.checkBox50.Text = "50";
            this.checkBox50.UseVisualStyleBackColor = true;
            this.checkBox50.CheckedChanged += new System.EventHandler(this.checkBox50_CheckedChanged);
            // 
            // checkBox144
            // 
            this.checkBox144.AutoSize = true;
            this.checkBox144.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox144.Location = new System.Drawing.Point(11, 140);
            this.checkBox144.Name = "checkBox144";
            this.checkBox144.Size = new System.Drawing.Size(44, 17);
            this.checkBox144.TabIndex = 80;
            this.checkBox144.Text = "144";
            this.checkBox144.UseVisualStyleBackColor = true;
            this.checkBox144.CheckedChanged += new System.EventHandler(this.checkBox144_CheckedChanged);
            // 
            // checkBox222
            // 
            this.checkBox222.AutoSize = true;
            this.checkBox222.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox222.Location = new System.Drawing.Point(11, 165);
            this.checkBox222.Name = "checkBox222";
            this.checkBox222.Size = new System.Drawing.Size(44, 17);
            this.checkBox222.TabIndex = 81;
            this.checkBox222.Text = "222";
            this.checkBox222.UseVisualStyleBackColor = true;
            this.checkBox222.CheckedChanged += new System.EventHandler(this.checkBox222_CheckedChanged);
            // 
            // checkBox432
            // 
            this.checkBox432.AutoSize = true;
            this.checkBox432.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox432.Location = new System.Drawing.Point(11, 190);
            this.checkBox432.Name = "checkBox432";
            this.checkBox432.Size = new System.Drawing.Size(44, 17);
            this.checkBox432.TabIndex = 82;
            this.checkBox432.Text = "432";
            this.checkBox432.UseVisualStyleBackColor = true;
            this.checkBox432.CheckedChanged += new System.EventHandler(this.checkBox432_CheckedChanged);
            // 
            // checkBox903
            // 
            this.checkBox903.AutoSize = true;
            this.checkBox903.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox903.Location = new System.Drawing.Point(11, 215);
            this.checkBox903.Name = "checkBox903";
            this.checkBox903.Size = new System.Drawing.Size(44, 17);
            this.checkBox903.TabIndex = 83;
            this.checkBox903.Text = "903";
            this.checkBox903.UseVisualStyleBackColor = true;
            this.checkBox903.CheckedChanged += new System.EventHandler(this.checkBox903_CheckedChanged);
            // 
            // checkBox1296
            // 
            this.checkBox1296.AutoSize = true;
            this.checkBox1296.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1296.Location = new System.Drawing.Point(5, 240);
            this.checkBox1296.Name = "checkBox1296";
            this.checkBox1296.Size = new System.Drawing.Size(50, 17);
            this.checkBox1296.TabIndex = 84;
            this.checkBox1296.Text = "1296";
            this.checkBox1296.UseVisualStyleBackColor = true;
            this.checkBox1296.CheckedChanged += new System.EventHandler(this.checkBox1296_CheckedChanged);
            // 
            // checkBox2G
            // 
            this.checkBox2G.AutoSize = true;
            this.checkBox2G.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox2G.Location = new System.Drawing.Point(93, 115);
            this.checkBox2G.Name = "checkBox2G";
            this.checkBox2G.Size = new System.Drawing.Size(40, 17);
            this.checkBox2G.TabIndex = 85;
            this.checkBox2G.Text = "2G";
            this.checkBox2G.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox2G.UseVisualStyleBackColor = true;
            this.checkBox2G.CheckedChanged += new System.EventHandler(this.checkBox2G_CheckedChanged);
            // 
            // checkBox3G
            // 
            this.checkBox3G.AutoSize = true;
            this.checkBox3G.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox3G.Location = new System.Drawing.Point(93, 140);
            this.checkBox3G.Name = "checkBox3G";
            this.checkBox3G.Size = new System.Drawing.Size(40, 17);
            this.checkBox3G.TabIndex = 86;
            this.checkBox3G.Text = "3G";
            this.checkBox3G.UseVisualStyleBackColor = true;
            this.checkBox3G.CheckedChanged += new System.EventHandler(this.checkBox3G_CheckedChanged);
            // 
            // checkBox5G
            // 
            this.checkBox5G.AutoSize = true;
            this.checkBox5G.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox5G.Location = new System.Drawing.Point(93, 165);
            this.checkBox5G.Name = "checkBox5G";
            this.checkBox5G.Size = new System.Drawing.Size(40, 17);
            this.checkBox5G.TabIndex = 87;
            this.checkBox5G.Text = "5G";
            this.checkBox5G.UseVisualStyleBackColor = true;
            this.checkBox5G.CheckedChanged += new System.EventHandler(this.checkBox5G_CheckedChanged);
            // 
            // checkBox10G
            // 
            this.checkBox10G.AutoSize = true;
            this.checkBox10G.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox10G.Location = new System.Drawing.Point(87, 190);
            this.checkBox10G.Name = "checkBox10G";
            this.checkBox10G.Size = new System.Drawing.Size(46, 17);
            this.checkBox10G.TabIndex = 88;
            this.checkBox10G.Text = "10G";
            this.checkBox10G.UseVisualStyleBackColor = true;
            this.checkBox10G.CheckedChanged += new System.EventHandler(this.checkBox10G_CheckedChanged);
            // 
            // checkBox24G
            // 
            this.checkBox24G.AutoSize = true;
            this.checkBox24G.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox24G.Location = new System.Drawing.Point(87, 215);
            this.checkBox24G.Name = "checkBox24G";
            this.checkBox24G.Size = new System.Drawing.Size(46, 17);
            this.checkBox24G.TabIndex = 89;
            this.checkBox24G.Text = "24G";
            this.checkBox24G.UseVisualStyleBackColor = true;
            this.checkBox24G.CheckedChanged += new System.EventHandler(this.checkBox24G_CheckedChanged);
            // 
            // Light
            // 
            this.Light.AutoSize = true;
            this.Light.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Light.Location = new System.Drawing.Point(84, 240);
            this.Light.Name = "Light";
            this.Light.Size = new System.Drawing.Size(49, 17);
            this.Light.TabIndex = 90;
            this.Light.Text = "Light";
            this.Light.UseVisualStyleBackColor = true;
            this.Light.CheckedChanged += new System.EventHandler(this.Light_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(197, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 24);
            this.label2.TabIndex = 91;
            this.label2.Text = "My Call";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(187, 95);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 92;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(184, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 24);
            this.label3.TabIndex = 93;
            this.label3.Text = "My Points";
            // 
            // mypointsBox
            // 
            this.mypointsBox.Location = new System.Drawing.Point(184, 144);
            this.mypointsBox.Name = "mypointsBox";
            this.mypointsBox.ReadOnly = true;
            this.mypointsBox.Size = new System.Drawing.Size(100, 20);
            this.mypointsBox.TabIndex = 94;
            this.mypointsBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // N1MMFileBox
            // 
            this.N1MMFileBox.Location = new System.Drawing.Point(40, 328);
            this.N1MMFileBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.N1MMFileBox.Name = "N1MMFileBox";
            this.N1MMFileBox.ReadOnly = true;
            this.N1MMFileBox.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.N1MMFileBox.Size = new System.Drawing.Size(223, 20);
            this.N1MMFileBox.TabIndex = 96;
            this.N1MMFileBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ContestNumber
            // 
            this.ContestNumber.Location = new System.Drawing.Point(184, 205);
            this.ContestNumber.Name = "ContestNumber";
            this.ContestNumber.Size = new System.Drawing.Size(100, 20);
            this.ContestNumber.TabIndex = 97;
            this.ContestNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ContestNumber.TextChanged += new System.EventHandler(this.ContestNumber_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(177, 176);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 26);
            this.label4.TabIndex = 98;
            this.label4.Text = "N1MM Contest \r\nNumber (if known)";
            // 
            // SO2RBox
            // 
            this.SO2RBox.AutoSize = true;
            this.SO2RBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SO2RBox.Location = new System.Drawing.Point(184, 239);
            this.SO2RBox.Name = "SO2RBox";
            this.SO2RBox.Size = new System.Drawing.Size(85, 17);
            this.SO2RBox.TabIndex = 99;
            this.SO2RBox.Text = "Using SO2R";
            this.SO2RBox.UseVisualStyleBackColor = true;
            this.SO2RBox.CheckedChanged += new System.EventHandler(this.usingSO2RBox_CheckedChanged);
            // 
            // checkBox50_2
            // 
            this.checkBox50_2.AutoSize = true;
            this.checkBox50_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox50_2.Location = new System.Drawing.Point(61, 116);
            this.checkBox50_2.Name = "checkBox50_2";
            this.checkBox50_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox50_2.TabIndex = 100;
            this.checkBox50_2.UseVisualStyleBackColor = true;
            this.checkBox50_2.CheckedChanged += new System.EventHandler(this.checkBox50_2_CheckedChanged);
            // 
            // checkBox144_2
            // 
            this.checkBox144_2.AutoSize = true;
            this.checkBox144_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox144_2.Location = new System.Drawing.Point(61, 141);
            this.checkBox144_2.Name = "checkBox144_2";
            this.checkBox144_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox144_2.TabIndex = 101;
            this.checkBox144_2.UseVisualStyleBackColor = true;
            this.checkBox144_2.CheckedChanged += new System.EventHandler(this.checkBox144_2_CheckedChanged);
            // 
            // checkBox222_2
            // 
            this.checkBox222_2.AutoSize = true;
            this.checkBox222_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox222_2.Location = new System.Drawing.Point(61, 166);
            this.checkBox222_2.Name = "checkBox222_2";
            this.checkBox222_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox222_2.TabIndex = 102;
            this.checkBox222_2.UseVisualStyleBackColor = true;
            this.checkBox222_2.CheckedChanged += new System.EventHandler(this.checkBox222_2_CheckedChanged);
            // 
            // checkBox432_2
            // 
            this.checkBox432_2.AutoSize = true;
            this.checkBox432_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox432_2.Location = new System.Drawing.Point(61, 191);
            this.checkBox432_2.Name = "checkBox432_2";
            this.checkBox432_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox432_2.TabIndex = 103;
            this.checkBox432_2.UseVisualStyleBackColor = true;
            this.checkBox432_2.CheckedChanged += new System.EventHandler(this.checkBox432_2_CheckedChanged);
            // 
            // checkBox903_2
            // 
            this.checkBox903_2.AutoSize = true;
            this.checkBox903_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox903_2.Location = new System.Drawing.Point(61, 216);
            this.checkBox903_2.Name = "checkBox903_2";
            this.checkBox903_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox903_2.TabIndex = 104;
            this.checkBox903_2.UseVisualStyleBackColor = true;
            this.checkBox903_2.CheckedChanged += new System.EventHandler(this.checkBox903_2_CheckedChanged);
            // 
            // checkBox1296_2
            // 
            this.checkBox1296_2.AutoSize = true;
            this.checkBox1296_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1296_2.Location = new System.Drawing.Point(61, 241);
            this.checkBox1296_2.Name = "checkBox1296_2";
            this.checkBox1296_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox1296_2.TabIndex = 105;
            this.checkBox1296_2.UseVisualStyleBackColor = true;
            this.checkBox1296_2.CheckedChanged += new System.EventHandler(this.checkBox1296_2_CheckedChanged);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(84, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(2, 140);
            this.label5.TabIndex = 106;
            // 
            // checkBox2G_2
            // 
            this.checkBox2G_2.AutoSize = true;
            this.checkBox2G_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox2G_2.Location = new System.Drawing.Point(139, 116);
            this.checkBox2G_2.Name = "checkBox2G_2";
            this.checkBox2G_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2G_2.TabIndex = 107;
            this.checkBox2G_2.UseVisualStyleBackColor = true;
            this.checkBox2G_2.CheckedChanged += new System.EventHandler(this.checkBox2G_2_CheckedChanged);
            // 
            // checkBox3G_2
            // 
            this.checkBox3G_2.AutoSize = true;
            this.checkBox3G_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox3G_2.Location = new System.Drawing.Point(139, 141);
            this.checkBox3G_2.Name = "checkBox3G_2";
            this.checkBox3G_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox3G_2.TabIndex = 108;
            this.checkBox3G_2.UseVisualStyleBackColor = true;
            this.checkBox3G_2.CheckedChanged += new System.EventHandler(this.checkBox3G_2_CheckedChanged);
            // 
            // checkBox5G_2
            // 
            this.checkBox5G_2.AutoSize = true;
            this.checkBox5G_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox5G_2.Location = new System.Drawing.Point(139, 166);
            this.checkBox5G_2.Name = "checkBox5G_2";
            this.checkBox5G_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox5G_2.TabIndex = 109;
            this.checkBox5G_2.UseVisualStyleBackColor = true;
            this.checkBox5G_2.CheckedChanged += new System.EventHandler(this.checkBox5G_2_CheckedChanged);
            // 
            // checkBox10G_2
            // 
            this.checkBox10G_2.AutoSize = true;
            this.checkBox10G_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox10G_2.Location = new System.Drawing.Point(139, 191);
            this.checkBox10G_2.Name = "checkBox10G_2";
            this.checkBox10G_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox10G_2.TabIndex = 110;
            this.checkBox10G_2.UseVisualStyleBackColor = true;
            this.checkBox10G_2.CheckedChanged += new System.EventHandler(this.checkBox10G_2_CheckedChanged);
            // 
            // checkBox24G_2
            // 
            this.checkBox24G_2.AutoSize = true;
            this.checkBox24G_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox24G_2.Location = new System.Drawing.Point(139, 216);
            this.checkBox24G_2.Name = "checkBox24G_2";
            this.checkBox24G_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox24G_2.TabIndex = 111;
            this.checkBox24G_2.UseVisualStyleBackColor = true;
            this.checkBox24G_2.CheckedChanged += new System.EventHandler(this.checkBox24G_2_CheckedChanged);
            // 
            // Light_2
            // 
            this.Light_2.AutoSize = true;
            this.Light_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Light_2.Location = new System.Drawing.Point(139, 241);
            this.Light_2.Name = "Light_2";
            this.Light_2.Size = new System.Drawing.Size(15, 14);
            this.Light_2.TabIndex = 112;
            this.Light_2.UseVisualStyleBackColor = true;
            this.Light_2.CheckedChanged += new System.EventHandler(this.Light_2_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 113;
            this.label6.Text = "Radio 1    2";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(81, 97);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 13);
            this.label7.TabIndex = 114;
            this.label7.Text = "Radio 1    2";
            // 
            // nonStandardN1MM
            // 
            this.nonStandardN1MM.AutoSize = true;
            this.nonStandardN1MM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nonStandardN1MM.Location = new System.Drawing.Point(28, 266);
            this.nonStandardN1MM.Name = "nonStandardN1MM";
            this.nonStandardN1MM.Size = new System.Drawing.Size(212, 17);
            this.nonStandardN1MM.TabIndex = 115;
            this.nonStandardN1MM.Text = "Use Non-Standard N1MM File Location";
            this.nonStandardN1MM.UseVisualStyleBackColor = true;
            this.nonStandardN1MM.CheckedChanged += new System.EventHandler(this.nonStandardN1MM_CheckedChanged);
            // 
            // nonStandardPackRats
            // 
            this.nonStandardPackRats.AutoSize = true;
            this.nonStandardPackRats.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nonStandardPackRats.Location = new System.Drawing.Point(18, 5);
            this.nonStandardPackRats.Name = "nonStandardPackRats";
            this.nonStandardPackRats.Size = new System.Drawing.Size(227, 17);
            this.nonStandardPackRats.TabIndex = 116;
            this.nonStandardPackRats.Text = "Use Non-Standard PackRats File Location";
            this.nonStandardPackRats.UseVisualStyleBackColor = true;
            this.nonStandardPackRats.CheckedChanged += new System.EventHandler(this.nonStandardPackRats_CheckedChanged);
            // 
            // SelectFileBut
            // 
            this.SelectFileBut.Location = new System.Drawing.Point(42, 23);
            this.SelectFileBut.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.SelectFileBut.Name = "SelectFileBut";
            this.SelectFileBut.Size = new System.Drawing.Size(222, 23);
            this.SelectFileBut.TabIndex = 117;
            this.SelectFileBut.Text = "Select PackRats File Name/Location";
            this.SelectFileBut.UseVisualStyleBackColor = true;
            this.SelectFileBut.Click += new System.EventHandler(this.SelectFileBut_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(40, 285);
            this.button1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(222, 37);
            this.button1.TabIndex = 118;
            this.button1.Text = "Select Non-Standard N1MM File Name/Location";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(39, 366);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 13);
            this.label8.TabIndex = 119;
            this.label8.Text = "N1MM Rotor Name";
            // 
            // rotorNameBox
            // 
            this.rotorNameBox.Location = new System.Drawing.Point(145, 366);
            this.rotorNameBox.Name = "rotorNameBox";
            this.rotorNameBox.Size = new System.Drawing.Size(139, 20);
            this.rotorNameBox.TabIndex = 120;
            this.toolTip1.SetToolTip(this.rotorNameBox, "Left-Click on Azimuth Grid will move\r\nthis rotor to Azimuth Grid value.");
            this.rotorNameBox.TextChanged += new System.EventHandler(this.rotorNameBox_TextChanged);
            // 
            // updateButton
            // 
            this.updateButton.Location = new System.Drawing.Point(71, 25);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(143, 23);
            this.updateButton.TabIndex = 121;
            this.updateButton.Text = "Update PackRats File";
            this.updateButton.UseVisualStyleBackColor = true;
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 400);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(117, 13);
            this.label9.TabIndex = 122;
            this.label9.Text = "N1MM Ctrl-Rotor Name";
            // 
            // cntlrotorNameBox
            // 
            this.cntlrotorNameBox.Location = new System.Drawing.Point(145, 397);
            this.cntlrotorNameBox.Name = "cntlrotorNameBox";
            this.cntlrotorNameBox.Size = new System.Drawing.Size(139, 20);
            this.cntlrotorNameBox.TabIndex = 123;
            this.toolTip1.SetToolTip(this.cntlrotorNameBox, "Ctrl-Click on Azimuth Grid will move\r\nthis rotor to Azimuth Grid value.");
            this.cntlrotorNameBox.TextChanged += new System.EventHandler(this.cntlrotorNameBox_TextChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(52, 433);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 20);
            this.dateTimePicker1.TabIndex = 124;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(68, 482);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(159, 13);
            this.label10.TabIndex = 125;
            this.label10.Text = "Type Callsign to Add or Remove";
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(25, 511);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(69, 23);
            this.removeButton.TabIndex = 126;
            this.removeButton.Text = "REMOVE";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(215, 511);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(47, 23);
            this.addButton.TabIndex = 127;
            this.addButton.Text = "ADD";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // addRemoveBox
            // 
            this.addRemoveBox.Location = new System.Drawing.Point(104, 511);
            this.addRemoveBox.Name = "addRemoveBox";
            this.addRemoveBox.Size = new System.Drawing.Size(100, 20);
            this.addRemoveBox.TabIndex = 128;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(126, 545);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 13);
            this.label11.TabIndex = 129;
            this.label11.Text = "Exclude List";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(104, 561);
            this.listBox1.Name = "listBox1";
            this.listBox1.ScrollAlwaysVisible = true;
            this.listBox1.Size = new System.Drawing.Size(120, 134);
            this.listBox1.TabIndex = 130;
            // 
            // SetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 725);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.addRemoveBox);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.cntlrotorNameBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.updateButton);
            this.Controls.Add(this.rotorNameBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.SelectFileBut);
            this.Controls.Add(this.nonStandardPackRats);
            this.Controls.Add(this.nonStandardN1MM);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Light_2);
            this.Controls.Add(this.checkBox24G_2);
            this.Controls.Add(this.checkBox10G_2);
            this.Controls.Add(this.checkBox5G_2);
            this.Controls.Add(this.checkBox3G_2);
            this.Controls.Add(this.checkBox2G_2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.checkBox1296_2);
            this.Controls.Add(this.checkBox903_2);
            this.Controls.Add(this.checkBox432_2);
            this.Controls.Add(this.checkBox222_2);
            this.Controls.Add(this.checkBox144_2);
            this.Controls.Add(this.checkBox50_2);
            this.Controls.Add(this.SO2RBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ContestNumber);
            this.Controls.Add(this.N1MMFileBox);
            this.Controls.Add(this.mypointsBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Light);
            this.Controls.Add(this.checkBox24G);
            this.Controls.Add(this.checkBox10G);
            this.Controls.Add(this.checkBox5G);
            this.Controls.Add(this.checkBox3G);
            this.Controls.Add(this.checkBox2G);
            this.Controls.Add(this.checkBox1296);
            this.Controls.Add(this.checkBox903);
            this.Controls.Add(this.checkBox432);
            this.Controls.Add(this.checkBox222);
            this.Controls.Add(this.checkBox144);
            this.Controls.Add(this.checkBox50);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FileBox);
            this.Name = "SetupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SetupForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Static, so the value outlives this form and is shared by every instance. It is set from
        /// the setting on construction and on each edit of its box.
        /// </summary>
        public static string rotorName;
        public static string cntlrotorName;
        private Form1 frm;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.TextBox FileBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox50;
        private System.Windows.Forms.CheckBox checkBox144;
        private System.Windows.Forms.CheckBox checkBox222;
        private System.Windows.Forms.CheckBox checkBox432;
        private System.Windows.Forms.CheckBox checkBox903;
        private System.Windows.Forms.CheckBox checkBox1296;
        private System.Windows.Forms.CheckBox checkBox2G;
        private System.Windows.Forms.CheckBox checkBox3G;
        private System.Windows.Forms.CheckBox checkBox5G;
        private System.Windows.Forms.CheckBox checkBox10G;
        private System.Windows.Forms.CheckBox checkBox24G;
        private System.Windows.Forms.CheckBox Light;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox mypointsBox;
        public System.Windows.Forms.TextBox N1MMFileBox;
        private System.Windows.Forms.TextBox ContestNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox SO2RBox;
        private System.Windows.Forms.CheckBox checkBox50_2;
        private System.Windows.Forms.CheckBox checkBox144_2;
        private System.Windows.Forms.CheckBox checkBox222_2;
        private System.Windows.Forms.CheckBox checkBox432_2;
        private System.Windows.Forms.CheckBox checkBox903_2;
        private System.Windows.Forms.CheckBox checkBox1296_2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox2G_2;
        private System.Windows.Forms.CheckBox checkBox3G_2;
        private System.Windows.Forms.CheckBox checkBox5G_2;
        private System.Windows.Forms.CheckBox checkBox10G_2;
        private System.Windows.Forms.CheckBox checkBox24G_2;
        private System.Windows.Forms.CheckBox Light_2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.CheckBox nonStandardN1MM;
        public System.Windows.Forms.CheckBox nonStandardPackRats;
        private System.Windows.Forms.Button SelectFileBut;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox rotorNameBox;
        private System.Windows.Forms.Button updateButton;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox cntlrotorNameBox;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.TextBox addRemoveBox;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.ListBox listBox1;
    }
}
