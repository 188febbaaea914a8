/*
 * Opens one of three library controls in a modal frame: each public method passes _open a fixed
 * type code and a resource caption, and _open builds the control, shows the frame and disposes it
 * after it closes.
 */
using System.Windows.Forms;
using ElviTor.Properties;

namespace ElviTor
{
	public static class PointsLibLauncher
	{
		public static void OpenStorePointsLib(Control boss)
		{
			_open(0, Resources.NtROOBOot7(), boss);
		}
		
		public static void OpenControlPointsLib(Control boss)
		{
			_open(1, Resources.amt(), boss);
		}
			
		public static void OpenStakePointsLib(Control boss)
		{
			_open(2, Resources.FmIAUkE3so(), boss);
		}
		
		private static void _open(int libType, string caption, Control boss)
		{
			
			Cursor.Current = Cursors.WaitCursor;
			
			Control wnd;
			switch (libType)
			{
				case 0: wnd = new ctl_Project_StoreLib(); break;
				case 1: wnd = new ctl_Project_ControlLib(); break;
				case 2: wnd = new ctl_Project_StakeLib(); break;
				default: return;
			}
			
			frmFrame frm= new frmFrame(wnd);
			frm.Caption = caption;
			
			// Reset before ShowDialog, so the wait cursor covers only construction.
			Cursor.Current = Cursors.Default;
			
			frm.Boss = boss;
			
			frm.ShowDialog();
			
			frm.Dispose();
			
		}
		
	}
}
