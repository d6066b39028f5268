using System.Windows.Forms;

namespace PackRatFinder
{
    // The N1MM+ and web server parts, filled in by their own issues.
    public partial class Form1
    {
        private void getNetData() { }
        private void SendManSpots() { }
    }
}
