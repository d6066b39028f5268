using System.Windows.Forms;

namespace PackRatFinder
{
    // The N1MM+ and web server parts, filled in by their own issues.
    public partial class Form1
    {
        private void getNetData() { }
        private void SendManSpots() { }
        private void GetN1MMInput() { }
        private void GetN1MMRadio() { }
        private void rotorAz(string rotor, string azimuth) { }
        private void rotorStop() { }
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e) { }
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { }
    }
}
