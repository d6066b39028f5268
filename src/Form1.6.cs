using Gavaghan.Geodesy;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PackRatFinder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One shared static list of club stations, visible to every form without passing a
        /// reference.
        /// </summary>
        public static List<PackRats> PackRatList = new List<PackRats>();
        public static bool closeflag = false;
        public static bool firstN1MM = true;
        public static bool firstModified = true;
        /// <summary>
        /// Column counts kept as an old and new pair so a change can be detected.
        /// </summary>
        public static int oldnumcol = 0;
        public static int newnumcol = 0;
    }
}
