/*
 * Holds application-wide static state shared by the forms: scaled form and grid sizes, two grid
 * column references with a sort direction, lists of stored column widths and control bounds, and
 * two fixed reference dates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace PackRatFinder
{
	public class Globals
	{
		public static SizeF _formSize;
		public static float _fontsize;
		public static double _form_ratio_width, _form_ratio_height, _dgv_ratio_width;
		public static double _dgv_ratio_height;
		public static DataGridViewColumn newColumn, oldColumn;
		public static ListSortDirection direction;
		public static DateTime NeedDate = Convert.ToDateTime("1/1/1980 00:00:00");
		public static DateTime NoDate = Convert.ToDateTime("1/1/2000 00:00:00");
		public static List<int> _arr_dgv_column_widths = new List<int>();
		public static List<Rectangle> _arr_control_storage = new List<Rectangle>();
		public static int numOfVisColumns = 0;
	}
}
