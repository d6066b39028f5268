/*
 * Opens SetupForm on the shared window's UI thread, fills its controls and calls its private
 * button handlers. It then checks that closing the form saved the settings and the exclude list
 * and rebuilt the target list. The cancel test answers the file dialogs with Cancel instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PackRatFinder.Properties;
using Xunit;

namespace PackRatFinder.Tests
{
    [Collection("main window")]
    public class SetupTests
    {
        private readonly MainWindowFixture app;

        public SetupTests(MainWindowFixture app)
        {
            this.app = app;
            app.Reload();
        }

        [Fact]
        public void SetupSavesItsSettingsAndExcludeListAndRebuildsTheGridOnClose()
        {
            app.Ui(() =>
            {
                var setup = new SetupForm(app.Form);
                setup.Show();
                Control.ControlCollection c = setup.Controls;
                // The call goes in lower case; the exclude file later holds it upper-cased.
                c["addRemoveBox"].Text = "n3xpr";
                typeof(SetupForm).GetMethod("addButton_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(setup, new object[] { null, EventArgs.Empty });
                c["rotorNameBox"].Text = "Beam";
                c["cntlrotorNameBox"].Text = "Dish";
                c["ContestNumber"].Text = "7";
                ((CheckBox)c["checkBox222"]).Checked = true;
                Assert.Equal("18", c["mypointsBox"].Text);
                // doExclude is set before Close, so the rebuild on closing leaves the excluded
                // call out.
                Settings.Default.doExclude = true;
                setup.Close();
            });
            Assert.Equal(new[] { "N3XPR" }, File.ReadAllLines(app.Form.excludeListPath));
            Assert.Equal("Beam", Settings.Default.rotorName);
            Assert.Equal("Dish", Settings.Default.cntlrotorName);
            Assert.Equal(7, Settings.Default.ContestNumber);
            Assert.Equal(1, Settings.Default.my222);
            Assert.DoesNotContain("N3XPR", Form1.PackRatList.Select(p => p.Call));
            // Column 8 is the 222 band, shown now that my222 is 1.
            Assert.True(app.Ui(() => app.Form.dataGridView1.Columns[8].Visible));

            app.Ui(() =>
            {
                var setup = new SetupForm(app.Form);
                setup.Show();
                setup.Controls["addRemoveBox"].Text = "N3XPR";
                typeof(SetupForm).GetMethod("removeButton_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(setup, new object[] { null, EventArgs.Empty });
                setup.Close();
            });
            // Removing the call empties the file, and the rebuild brings N3XPR back.
            Assert.Empty(File.ReadAllLines(app.Form.excludeListPath));
            Assert.Contains("N3XPR", Form1.PackRatList.Select(p => p.Call));
        }

        [Fact]
        public void CancellingAFileChoiceKeepsTheChosenFiles()
        {
            foreach (string button in new[] { "SelectFileBut", "button1" })
            {
                // Answering closes each DialogForm with Cancel while the click handler waits on
                // it.
                app.Answering(DialogResult.Cancel, () =>
                {
                    var setup = new SetupForm(app.Form);
                    setup.Show();
                    typeof(SetupForm).GetMethod(button + "_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(setup, new object[] { null, EventArgs.Empty });
                    Form1.closeflag = true;     // closes without rebuilding the grid
                    setup.Close();
                    Form1.closeflag = false;
                }, "DialogForm");
                // The cancelled choice leaves each location at the fixture folder.
                Assert.Equal(app.Folder, button == "button1" ? Settings.Default.N1MMFileLocation : Settings.Default.PackRatsFileLocation);
            }
        }
    }
}
