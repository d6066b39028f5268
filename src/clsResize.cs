/*
 * Shrinks a form's controls when its client area drops below the size captured at construction,
 * and restores their stored bounds when it grows back. The constructor records the baseline size
 * and font in Globals. _get_initial_size must then record each named control's bounds and the grid
 * column widths. _resize matches controls to those bounds by position in the same traversal order.
 * _dgv_Column_Adjust resizes grid rows, headers and columns during both capture and resize,
 * sharing the ratios kept in Globals.
 */
namespace PackRatFinder
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class clsResize
    {
        private const int Hscrollbarwidth = 5;
        /// <summary>
        /// Passed to _dgv_Column_Adjust; when false, that method hides the grid's row headers.
        /// </summary>
        private bool showRowHeader;
        /// <summary>
        /// Row and header heights come from the last DataGridView visited in _get_initial_size and
        /// are the unscaled bases for later scaling.
        /// </summary>
        private double rowbaseheight = 1.0;
        private double columnheaderbaseheight = 1.0;

        private int control_size_x;
        private int control_size_y;
        private int control_pos_x;
        private int control_pos_y;
        /// <summary>
        /// Extra font multiplier chosen in _resize from the form's shape: 0.9, 0.85 or 1.
        /// </summary>
        private double ffactor = 1.0;
        private int intRowHeader;

        /// <summary>
        /// The client size and font size taken here are the baseline every later ratio divides by,
        /// so a zero width or height would give infinite or NaN ratios.
        /// </summary>
        public clsResize(Form _form_)
        {
            this.form = _form_;
            Globals._formSize = _form_.ClientSize;
            Globals._fontsize = _form_.Font.Size;
        }

        private Form form { get; set; }

        public void _get_initial_size()
        {
            // Clear the elements of the control storage
            Globals._arr_dgv_column_widths.RemoveAll(r => r != 0 || r == 0);
            Globals._arr_control_storage.Clear();

            // Bounds are appended in traversal order, so entry i matches the i-th control in
            // _resize only while the set and order of named controls stay the same.
            foreach (var c in _get_all_controls(this.form))
            {
                Globals._arr_control_storage.Add(c.Bounds);
                     if (c.GetType() == typeof(DataGridView))
                   {
                        this.columnheaderbaseheight = (c as DataGridView).ColumnHeadersHeight;
                        this.rowbaseheight = (c as DataGridView).RowTemplate.Height;
                        // The 18 below is a bit of a kluge because we don't know how many columns it might have;
                        // a grid with fewer columns has all of them stored.
                        for (int i = 0; i < Math.Min(18, ((DataGridView)c).Columns.Count); i++)
                        {
                            Globals._arr_dgv_column_widths.Add(((DataGridView)c).Columns[i].Width);
                        }
                        this. _dgv_Column_Adjust((DataGridView)c, this.showRowHeader);
                }

            }

        }

        /// <summary>
        /// Perform the resize action
        /// </summary>
        public void _resize()
        {
            // Both ratios start off the same.
            Globals._form_ratio_width = (double)this.form.ClientSize.Width / Globals._formSize.Width;
            Globals._form_ratio_height = (double)this.form.ClientSize.Height / Globals._formSize.Height;

            // We need different ratios for the DGV calculations because we want to Shrink it.
            Globals._dgv_ratio_width = (double)(this.form.ClientSize.Width - SystemInformation.VerticalScrollBarWidth) / Globals._formSize.Width;
            // Subtracting scrollbar sizes makes the grid ratios smaller than the form ratios.
            // Example: baseline width 800, client 600 and scrollbar 17 give 0.75 for the form and
            // about 0.729 for the grid.
            Globals._dgv_ratio_height = (double)(this.form.ClientSize.Height - SystemInformation.HorizontalScrollBarHeight) / Globals._formSize.Height;

            // Example: height ratio 1.1 with width ratio 0.8 picks 0.9; height 1.8 with width 0.8
            // fails the first test, but 1.8/0.8 = 2.25 picks 0.85; anything else keeps 1.
            if ((Globals._form_ratio_height < 1.2) && (Globals._form_ratio_width < 1))
            {
                this.ffactor = 0.9;
            }
            else if ((Globals._form_ratio_height / Globals._form_ratio_width) > 2)
            {
                this.ffactor = 0.85;
            }
            else
            {
                this.ffactor = 1;
            }

            IEnumerable<Control> controls = _get_all_controls(this.form);
            // Incremented before use, so the first non-null control reads stored entry 0.
            int i = -1;
            foreach (Control c in controls)
            {

                try
                {
                    if (c != null)
                    {
                        i++;

                        // Each axis is only ever scaled down: below 1 the stored width and X are
                        // multiplied (200 px at 0.75 becomes 150), otherwise the stored values are
                        // restored, so growing the form never enlarges a control.
                        if (Globals._form_ratio_width < 1)
                        {
                            this.control_size_x = Convert.ToInt32(Globals._arr_control_storage[i].Width * Globals._form_ratio_width);
                            this.control_pos_x = Convert.ToInt32(Globals._arr_control_storage[i].X * Globals._form_ratio_width);
                        }
                        else
                        {
                            this.control_size_x = Globals._arr_control_storage[i].Width;
                            this.control_pos_x = Globals._arr_control_storage[i].X;
                        }

                        if (Globals._form_ratio_height < 1)
                        {

                            this.control_size_y = Convert.ToInt32(Globals._arr_control_storage[i].Height * Globals._form_ratio_height);
                            this.control_pos_y = Convert.ToInt32(Globals._arr_control_storage[i].Y * Globals._form_ratio_height);
                        }
                        else
                        {
                            this.control_size_y = Globals._arr_control_storage[i].Height;
                            this.control_pos_y = Globals._arr_control_storage[i].Y;
                        }


                        Size size = new Size(this.control_size_x, this.control_size_y);
                        Point point = new Point(this.control_pos_x, this.control_pos_y);
                        c.Bounds = new Rectangle(point, size);
                        if (c.GetType() ==typeof(DataGridView))
                        {
                            this._dgv_Column_Adjust((DataGridView)c, this.showRowHeader);
                    }

                        // Fonts follow the smaller ratio. Example: baseline font 10 with ratios
                        // 0.8 and 0.9 gives ffactor 0.9, so 10 × 0.9 × 0.8 = 7.2 points.
                        if (!Properties.Settings.Default.size_is_locked)
                        {
                            // We usually will want to "lock" the font unless it's the DGV
                            if ((Globals._form_ratio_width < 1) || (Globals._form_ratio_height < 1))
                            {
                                if (c.Name != "dataGridView1")
                                {
                                    c.Font = new Font(c.Font.Name,
                                        (float)(Convert.ToDouble(Globals._fontsize) * this.ffactor * Math.Min(Globals._form_ratio_width, Globals._form_ratio_height)), c.Font.Style);
                                }
                                else
                                {
                                    // The control named dataGridView1 scales from the configured
                                    // dgvFontSize using the smaller grid ratios.
                                    c.Font = new Font(c.Font.Name,
                                        (float)(Convert.ToDouble(Properties.Settings.Default.dgvFontSize) * this.ffactor * Math.Min(Globals._dgv_ratio_width, Globals._dgv_ratio_height)), c.Font.Style);
                                }
                            }
                            else
                            {
                                // The grid goes back to its own configured size, the rest to the form's.
                                c.Font = new Font(c.Font.Name, (float)Convert.ToDouble(c.Name != "dataGridView1" ? Globals._fontsize : Properties.Settings.Default.dgvFontSize), c.Font.Style);
                            }
                        }
                        else
                        {
                            // Size Is Locked here.
                            if (c.Name != "dataGridView1")
                            {
                                // With size locked, only controls other than dataGridView1 get a
                                // new font; the grid keeps its current one.
                                if ((Globals._form_ratio_width < 1) || (Globals._form_ratio_height < 1))
                                {
                                    c.Font = new Font(c.Font.Name,
                                        (float)(Convert.ToDouble(Globals._fontsize) * this.ffactor * Math.Min(Globals._form_ratio_width, Globals._form_ratio_height)), c.Font.Style);
                                }
                                else
                                {
                                    c.Font = new Font(c.Font.Name, Globals._fontsize, c.Font.Style);
                                }
                            }
                        }
                    }


                }
                catch 
                {
                    // An exception while placing one control is logged and swallowed, and the loop
                    // goes on to the next control.
                    Console.WriteLine("Catch 1 in clsResize.cs public void _resize() Activated");
                }

            }
        }

        /// <summary>
        /// The ratios are recomputed here because _get_initial_size calls this before _resize has
        /// set them.
        /// </summary>
        private void _dgv_Column_Adjust(DataGridView dgv, bool _showRowHeader)
        {
            Globals._form_ratio_width = (double)this.form.ClientSize.Width / Globals._formSize.Width;
            Globals._form_ratio_height = (double)this.form.ClientSize.Height / Globals._formSize.Height;

            Globals._dgv_ratio_width = (double)(this.form.ClientSize.Width - SystemInformation.VerticalScrollBarWidth) / Globals._formSize.Width;
            Globals._dgv_ratio_height = (double)(this.form.ClientSize.Height - SystemInformation.HorizontalScrollBarHeight) / Globals._formSize.Height;

            if (_showRowHeader)
            {
                this.intRowHeader = dgv.RowHeadersWidth;
            }
            else
            {
                dgv.RowHeadersVisible = false;
            }

            // Row heights stay as they are when size is locked. Otherwise rows shrink by the grid
            // height ratio (a base of 22 at 0.7 gives 15) or return to the base height.
            if (!Properties.Settings.Default.size_is_locked && Globals._form_ratio_height < 1)
            {
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    r.Height = Convert.ToInt32(this.rowbaseheight * Globals._dgv_ratio_height);
                }
            }
            else if (!Properties.Settings.Default.size_is_locked && Globals._form_ratio_height >= 1)
            {
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    r.Height = Convert.ToInt32(this.rowbaseheight);
                }
            }

            // Baseline width times the width ratio equals the current client width, so the grid
            // spans the client area whether the form shrinks or grows.
            dgv.Width = Convert.ToInt32(Globals._formSize.Width * Globals._form_ratio_width);
            // Unlike most sizes here, the header height scales up as well as down.
            dgv.ColumnHeadersHeight = Convert.ToInt32(this.columnheaderbaseheight * Globals._form_ratio_height);

            for (int i = 0; i < Globals._arr_dgv_column_widths.Count; i++)
            {
                if (!Properties.Settings.Default.size_is_locked)
                {
                    if (Globals._form_ratio_width < 1)
                    {
                        // Example: a stored width of 100 at a grid ratio of 0.72875 becomes 73.
                        dgv.Columns[i].Width = Convert.ToInt32(Globals._arr_dgv_column_widths[i] * Globals._dgv_ratio_width);
                        
                        Console.WriteLine("In _dgv_column_adjust column {0} width is {1}", i, dgv.Columns[i].Width);
                    }
                    else
                    {
                        dgv.Columns[i].Width = Globals._arr_dgv_column_widths[i];
                    }
                }
            }

            if (Globals._form_ratio_height >= 1)
            {
                // Set only when the form is at least its baseline height: the current client
                // height less four horizontal scrollbar heights.
                dgv.Height = (Convert.ToInt32((Globals._formSize.Height * Globals._form_ratio_height) - 4 * SystemInformation.HorizontalScrollBarHeight));
            }
        }

        // This is the function(s) that returns all the controls of a given form.
        private static IEnumerable<Control> _get_all_controls(Control c)
        {
            // Recurses into every child, unnamed containers included, and lists all descendants
            // before c's direct children. The name filter drops unnamed controls but keeps their
            // named children.
            return c.Controls.Cast<Control>().SelectMany(item => _get_all_controls(item)).Concat(c.Controls.Cast<Control>()).Where(control => control.Name !=string.Empty);
        }
    }
}
