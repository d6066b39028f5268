/*
 * Suspends and resumes repainting of a Windows Forms control by sending WM_SETREDRAW to its window
 * handle, so a batch of changes shows as one repaint.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PackRatFinder {
  //https://stackoverflow.com/questions/487661/how-do-i-suspend-painting-for-a-control-and-its-children
  class DrawingControl {
    private const int WM_SETREDRAW = 11;

    [DllImport("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

    public static void SuspendDrawing(Control parent)
    {
      SendMessage(parent.Handle, WM_SETREDRAW, false, 0);
    }

    public static void ResumeDrawing(Control parent)
    {
      Properties.Settings.Default.WindowSize = parent.Size;
      SendMessage(parent.Handle, WM_SETREDRAW, true, 0);
      // Re-enabling redraw does not repaint by itself, so Refresh draws the changes made while
      // suspended.
      parent.Refresh();
    }
  }
}
