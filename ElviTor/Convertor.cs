using static ElviTor.Document;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using QUADATIA.CoordLib;
using QUADATIA.CoordSetCE;
using QUADATIA.Data;
using QUADATIA.Win32;
#pragma warning disable 109
namespace ElviTor
{
    public class Convertor
    {
        public string GeoPath;
        public string SysPath;
        public string ProjectPath;
        public string[] Countrys;
        public QUADATIADatumPar PanDatumPar = new QUADATIADatumPar();
        public QUADATIATempPar PanTemPar = new QUADATIATempPar();
        public EncryptContext EC = new EncryptContext();
        public string _DatumName;
        public string DatumName
        {
            get
            {
                return _DatumName;
            }
            set
            {
                // Every change is also recorded as EnvironmentSet.LastDatumName.
                _DatumName = value;
                EnvironmentSet.LastDatumName = value;
            }
        }

        public Convertor()
        {
            PanDatumPar = new QUADATIADatumPar();
            PanTemPar = new QUADATIATempPar();
        }

        /// <summary>
        /// Routes through the licensed library whenever EC.IsUsing is set; otherwise it uses the
        /// project datum and the ellipsoid table. Both paths write the results into x, y and h.
        /// </summary>
        public void BLH2xyh(double B, double L, double H, ref double x, ref double y, ref double h)
        {
            if (EC.IsUsing)
            {
                EC.blh2xyh(B, L, H, ref x, ref y, ref h);
                return;
            }
            Coord.BLHtoxyh(PanDatumPar, PanTemPar, B, L, H, ref x, ref y, ref h);
        }
        public void BLH2xyh(BLH blhIn, ref XYH xyhOut)
        {
            if (EC.IsUsing)
            {
                EC.blh2xyh(blhIn.B, blhIn.L, blhIn.H, ref xyhOut.x, ref xyhOut.y, ref xyhOut.h);
                return;
            }
            Coord.BLHtoxyh(PanDatumPar, PanTemPar, blhIn.B, blhIn.L, blhIn.H, ref xyhOut.x, ref xyhOut.y, ref xyhOut.h);
        }
        public void xyh2BLH(double x, double y, double h, ref double B, ref double L, ref double H)
        {
            if (EC.IsUsing)
            {
                EC.xyh2blh(x, y, h, ref B, ref L, ref H);
                return;
            }
            Coord.xyhtoBLH(PanDatumPar, PanTemPar, x, y, h, ref B, ref L, ref H);
        }
        public void xyh2BLH(XYH xyhIn, ref BLH blhOut)
        {
            if (EC.IsUsing)
            {
                EC.xyh2blh(xyhIn.x, xyhIn.y, xyhIn.h, ref blhOut.B, ref blhOut.L, ref blhOut.H);
                return;
            }
            Coord.xyhtoBLH(PanDatumPar, PanTemPar, xyhIn.x, xyhIn.y, xyhIn.h, ref blhOut.B, ref blhOut.L, ref blhOut.H);
        }
        public void Btox(double B, double L, ref double H, ref double x, ref double y)
        {
            // Uses the semi-major axis and flattening of the SouceEllips entry, the same as xtoB.
            Coord.Btox((Coord.ProjectionEnum)PanDatumPar.ProjModel, PanTemPar.pEllipser[PanDatumPar.SouceEllips].A, PanTemPar.pEllipser[PanDatumPar.SouceEllips].F, PanDatumPar.PPs, B, L, ref H, ref x, ref y, PanDatumPar.PPs.North, PanDatumPar.PPs.Eath);
        }
        public void xtoB(double x, double y, ref double B, ref double L)
        {
            // The height passed in is 0, and the height that comes back is thrown away, so only B
            // and L reach the caller.
            double H = 0;
            Coord.xtoB((Coord.ProjectionEnum)PanDatumPar.ProjModel, PanTemPar.pEllipser[PanDatumPar.SouceEllips].A, PanTemPar.pEllipser[PanDatumPar.SouceEllips].F, PanDatumPar.PPs, x, y, 0, ref B, ref L, ref H, PanDatumPar.PPs.North, PanDatumPar.PPs.Eath);
        }
        public void BtoX(BLH blh, ref XYZ xyz)
        {
            // SouceEllips indexes pEllipser, so LoadCountrysnEllipsoids must have filled the table
            // before any of these calls.
            Coord.BtoX(PanTemPar.pEllipser[PanDatumPar.SouceEllips].A, PanTemPar.pEllipser[PanDatumPar.SouceEllips].F, blh.B, blh.L, blh.H, ref xyz.X, ref xyz.Y, ref xyz.Z);
        }
        public void BtoX(double B, double L, double H, ref double X, ref double Y, ref double Z)
        {
            Coord.BtoX(PanTemPar.pEllipser[PanDatumPar.SouceEllips].A, PanTemPar.pEllipser[PanDatumPar.SouceEllips].F, B, L, H, ref X, ref Y, ref Z);
        }
        public void XtoB(XYZ xyz, ref BLH blh)
        {
            Coord.XtoB(PanTemPar.pEllipser[PanDatumPar.SouceEllips].A, PanTemPar.pEllipser[PanDatumPar.SouceEllips].F, xyz.X, xyz.Y, xyz.Z, ref blh.B, ref blh.L, ref blh.H);
        }
        public void XtoB(double X, double Y, double Z, ref double B, ref double L, ref double H)
        {
            Coord.XtoB(PanTemPar.pEllipser[PanDatumPar.SouceEllips].A, PanTemPar.pEllipser[PanDatumPar.SouceEllips].F, X, Y, Z, ref B, ref L, ref H);
        }
        public void BtoxAtLocal(double B, double L, ref double H, ref double x, ref double y)
        {
            Coord.Btox((Coord.ProjectionEnum)PanDatumPar.ProjModel, PanTemPar.pEllipser[PanDatumPar.LocalEllips].A, PanTemPar.pEllipser[PanDatumPar.LocalEllips].F, PanDatumPar.PPs, B, L, ref H, ref x, ref y, PanDatumPar.PPs.North, PanDatumPar.PPs.Eath);
        }
        public void xtoBAtLocal(double x, double y, ref double B, ref double L)
        {
            // Same as xtoB, but uses the LocalEllips entry. The height is fixed at 0 and its
            // result is thrown away.
            double H = 0;
            Coord.xtoB((Coord.ProjectionEnum)PanDatumPar.ProjModel, PanTemPar.pEllipser[PanDatumPar.LocalEllips].A, PanTemPar.pEllipser[PanDatumPar.LocalEllips].F, PanDatumPar.PPs, x, y, 0, ref B, ref L, ref H, PanDatumPar.PPs.North, PanDatumPar.PPs.Eath);
        }
        public void BtoXAtLocal(BLH blh, ref XYZ xyz)
        {
            Coord.BtoX(PanTemPar.pEllipser[PanDatumPar.LocalEllips].A, PanTemPar.pEllipser[PanDatumPar.LocalEllips].F, blh.B, blh.L, blh.H, ref xyz.X, ref xyz.Y, ref xyz.Z);
        }
        public void BtoXAtLocal(double B, double L, double H, ref double X, ref double Y, ref double Z)
        {
            Coord.BtoX(PanTemPar.pEllipser[PanDatumPar.LocalEllips].A, PanTemPar.pEllipser[PanDatumPar.LocalEllips].F, B, L, H, ref X, ref Y, ref Z);
        }
        public void XtoBAtLocal(XYZ xyz, ref BLH blh)
        {
            Coord.XtoB(PanTemPar.pEllipser[PanDatumPar.LocalEllips].A, PanTemPar.pEllipser[PanDatumPar.LocalEllips].F, xyz.X, xyz.Y, xyz.Z, ref blh.B, ref blh.L, ref blh.H);
        }
        public void XtoBAtLocal(double X, double Y, double Z, ref double B, ref double L, ref double H)
        {
            Coord.XtoB(PanTemPar.pEllipser[PanDatumPar.LocalEllips].A, PanTemPar.pEllipser[PanDatumPar.LocalEllips].F, X, Y, Z, ref B, ref L, ref H);
        }
        /// <summary>
        /// Loads the ellipsoid table from SysPath\Param\Ellip.dat. It always returns true.
        /// </summary>
        public bool LoadCountrysnEllipsoids()
        {
            string EllipsePath = SysPath + "\\Param\\Ellip.dat";
            PanTemPar.pEllipser = DatumReader.ReadEllipses(EllipsePath);
            return true;
        }

        /// <summary>
        /// The ellipsoid table is read first so the datum reader can look up ellipsoids. If the
        /// project datum cannot be read, this falls back to a default QUADATIADatumPar and returns
        /// false.
        /// </summary>
        public bool Load()
        {
            bool boolR = true;
            LoadCountrysnEllipsoids();
            PanDatumPar = DatumReader.ReadProjectDatumPar(ProjectPath, ProjectPath, DatumName, ref boolR);
            if (boolR == false)
            {
                PanDatumPar = new QUADATIADatumPar();
                return false;
            }
            return true;
        }
        public bool LoadTrimbleDC(string dcpath)
        {
            bool boolR = true;
            LoadCountrysnEllipsoids();
            PanDatumPar = DatumReader.ReadDC2Datum(dcpath, PanTemPar);
            if (boolR == false)
            {
                PanDatumPar = new QUADATIADatumPar();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Opens the datum editor on a clone of PanDatumPar. The live datum only changes if the
        /// user confirms with OK, so cancelling or an exception leaves it as it was. Any exception
        /// is logged and not thrown again.
        /// </summary>
        public void Set(Control boss)
        {
            if (boss == null) { return; }
            try
            {
                var pFrm = new QUADATIA.CoordSetCE.CoordSetCE();
                pFrm.DatumName = DatumName;
                pFrm.SysPath = SysPath;
                pFrm.GeoPath = ProjectPath;
                pFrm.ProjPath = ProjectPath;
                pFrm.ArrayCountry = Countrys;
                pFrm.tempPar = PanTemPar;
                pFrm.datumPar = (QUADATIA.CoordLib.QUADATIADatumPar)PanDatumPar.Clone();
                pFrm.InitControl();
                pFrm.ShowDatum();
                // Saves the datum the dialog has just shown before it is displayed.
                pFrm.SaveDatumWithoutCheck();
                var Frm = new frmFrame(pFrm);
                Frm.Boss = boss;
                Frm.Caption = Properties.Resources.tHodcJW7F4();
                Frm.btOK.Visible = true;
                Frm.btCancel.Visible = false;
                Frm.btOK.Left = 215;
                if (Frm.ShowDialog() == DialogResult.OK)
                {
                    // The point library is updated before the new parameters are taken over from
                    // the dialog.
                    frmProject.UpdatePointLib();
                    PanTemPar = pFrm.tempPar;
                    PanDatumPar = pFrm.datumPar;
                    DatumName = pFrm.DatumName;
                }
            }
            catch (Exception ex)
            {
                EnvironmentSet.AppendLog(ex);
            }
        }
    }
#if ROAD_EDITION_COPY
    // ElviTor/EncryptContext.cs is the built copy of EncryptContext.
    /// <summary>
    /// Holds activation state and dispatches conversions to one external library, picked from the
    /// file name given to Load.
    /// </summary>
    public class EncryptContext : IDisposable
    {
        public double quadatia_L0;
        public int Quadatia_UsingType;
        public int Quadatia_IdCount;
        public string FilePath;
        public string ActiveCode;
        public string GpsID;
        public string HpcID;
        public EncryptContext.EncryptType EncryptWith
        {
            get
            {
                return _EncryptWith;
            }
            set
            {
                _EncryptWith = value;
            }
        }
        public bool IsUsing
        {
            get
            {
                return _IsUsing;
            }
            set
            {
                _IsUsing = value;
            }
        }
        public int[] Quadatia_IdList1024 = new int[1024];
        public List<string> QuadatiaTypeList = new List<string>();
        private bool _IsUsing;
        public DateTime Datetime_End;
        public DateTime Datetime_Now;
        private EncryptContext.EncryptType _EncryptWith;
        public EncryptContext.NextStatus Next;
        public EncryptContext.LimitStruct south_limit = new EncryptContext.LimitStruct();

        [DllImport("Initedll.dll", EntryPoint = "InitAllegrocx")]
		public static extern int InitAllegrocx();
		[DllImport("GeoidModalLib", EntryPoint = "BLHtoxyh")]
		public static extern void south_blh2xyh(EncryptContext.LimitStruct fact, double dB, double dL, double dH, ref double dx, ref double dy, ref double dh, ref long lerror);
		[DllImport("GeoidModalLib.dll", EntryPoint = "SetActiveCode")]
		public static extern void south_SetActiveCode(string code);
		[DllImport("GeoidModalLib.dll", EntryPoint = "ReadPublicData")]
		public static extern bool south_ReadPublicData(string geofilepath);
		[DllImport("GeoidModalLib.dll", EntryPoint = "ErrorMessage")]
		public static extern string south_ErrorMessage(int errorcode);
		[DllImport("KernelConvert.dll", EntryPoint = "InitDll")]
		private static extern bool krnCvtInit(byte[] pHDId, byte[] pGPSId, ref int pLeftDays, ref int pNowDays, ref int pEndYear);
		[DllImport("KernelConvert.dll", EntryPoint = "GetIDList")]
		private static extern void krnCvtGetIDList(int[] pIDList, ref int pCount);
		[DllImport("KernelConvert.dll", EntryPoint = "GetIDExplain")]
		private static extern bool krnGetIDTypeExplain(int pIDType, byte[] pExplainStr);
		[DllImport("KernelConvert.dll", EntryPoint = "BLH2xyh")]
		private static extern bool krnCvtBLHtoXYH(int pProjType, double pL0, double pB, double pL, double pH, ref double pX, ref double pY, ref double pUNKNOWN);
		[DllImport("KernelConvert.dll", EntryPoint = "xyh2BLH")]
		private static extern bool krnCvtXYHtoBLH(int pProjType, double pL0, double pX, double pY, double pUNKNOWN, ref double pB, ref double pL, ref double pH);

		/// <summary>
		/// Picks the library type by the end of the file name, ignoring case. Any other name sets
		/// NONE, shows a message and returns false. On success the context is not in use yet, and
		/// Next moves to Active.
		/// </summary>
		public bool Load(string dll_path)
		{
			if (dll_path.EndsWith(d.xUktaDd27RGLjXoDOh.alk(47250), StringComparison.OrdinalIgnoreCase))
			{
				this.EncryptWith = EncryptContext.EncryptType.QUADATIA;
				this.QuadatiaTypeList.Clear();
			}
			else if (dll_path.EndsWith(d.xUktaDd27RGLjXoDOh.alk(47262), StringComparison.OrdinalIgnoreCase))
			{
				this.EncryptWith = EncryptContext.EncryptType.SOUTH;
			}
			else
			{
				this.EncryptWith = EncryptContext.EncryptType.NONE;
				MessageBox.Show(d.xUktaDd27RGLjXoDOh.alk(47274));
				return false;
			}
            // Loading a file always turns the external conversion off, even if it was on before.
            this._IsUsing = false;
			this.Next = EncryptContext.NextStatus.Active;
			this.FilePath = dll_path;
			return true;
		}
		public bool Active(string gpsid, string hpcid, string activecode, int nowyear, int nowmonth, int nowday, ref int endyear, ref int endmonth, ref int endday)
		{
			// Refuses to activate until Load has run and the loaded file is still on disk.
			if (this.Next == EncryptContext.NextStatus.Load || !File.Exists(this.FilePath))
			{
				return false;
			}
			byte[] array = Encoding.ASCII.GetBytes(activecode);
			byte[] array2 = Encoding.ASCII.GetBytes(gpsid);
			switch (this.EncryptWith)
			{
			case EncryptContext.EncryptType.QUADATIA:
			{
				for (int i = 0; i < array2.Length; i++)
				{
					// Turns each ASCII digit into its numeric value by subtracting '0' (48). For
					// example, the text "307" becomes the bytes {3, 0, 7}.
					array2[i] -= 48;
				}
				bool flag = ElviTor.EncryptContext.krnCvtInit(array, array2, ref endyear, ref endmonth, ref endday);
				if (!flag)
				{
					uint lastError = QUADATIA.Win32.Win32API.GetLastError();
					MessageBox.Show(string.Concat(new string[]
					{
						"\u521d\u59cb\u5316\u5931\u8d25:",
						lastError.ToString(),
						"\n",
						endyear.ToString(),
						":",
						endmonth.ToString(),
						":",
						endday.ToString()
					}));
					return false;
				}
				this.QuadatiaTypeList.Clear();
				// Quadatia_IdList1024 has room for 1024 entries; the count comes back in Quadatia_IdCount.
				ElviTor.EncryptContext.krnCvtGetIDList(this.Quadatia_IdList1024, ref this.Quadatia_IdCount);
				for (int j = 0; j < this.Quadatia_IdCount; j++)
				{
					string text = string.Empty;
					byte[] array3 = new byte[255];
					ElviTor.EncryptContext.krnGetIDTypeExplain(this.Quadatia_IdList1024[j], array3);
					// Decodes the full 255-byte buffer, so any zero padding stays in the stored
					// text.
					text = Encoding.ASCII.GetString(array3, 0, 255);
					this.QuadatiaTypeList.Add(text);
				}
				try
				{
					// Dates that are not valid fall back to extremes: an end of MinValue and a now
					// of MaxValue.
					this.Datetime_End = new DateTime(endyear, endmonth, endday);
				}
				catch
				{
					this.Datetime_End = DateTime.MinValue;
				}
				try
				{
					this.Datetime_Now = new DateTime(nowyear, nowmonth, nowday);
				}
				catch
				{
					this.Datetime_Now = DateTime.MaxValue;
				}
				break;
			}
			case EncryptContext.EncryptType.SOUTH:
				if (!File.Exists(EnvironmentSet.ApplicationPath + d.xUktaDd27RGLjXoDOh.alk(47444)))
				{
					return false;
				}
				if (!File.Exists(EnvironmentSet.ApplicationPath + d.xUktaDd27RGLjXoDOh.alk(47472)))
				{
					return false;
				}
				if (ElviTor.EncryptContext.InitAllegrocx() != 0)
				{
					MessageBox.Show(d.xUktaDd27RGLjXoDOh.alk(47510));
					return false;
				}
				ElviTor.EncryptContext.south_SetActiveCode(activecode);
				string geofilepath = "";
				// Removes the last three characters of the loaded path (the extension) and adds
				// the data file suffix. For example, "a\\m.dll" becomes "a\\m." followed by that
				// suffix.
				string text2 = this.FilePath.Substring(0, this.FilePath.Length - 3);
				geofilepath = text2 + d.xUktaDd27RGLjXoDOh.alk(47648);
				if (!ElviTor.EncryptContext.south_ReadPublicData(geofilepath))
				{
					return false;
				}
				try
				{
					// A date that is not valid falls back to 1980-01-01 here, and that fallback is
					// also written back to the caller's ref values. A "now" that is not valid
					// falls back to the system clock.
					this.Datetime_End = new DateTime(endyear, endmonth, endday);
				}
				catch
				{
					endyear = 1980;
					endmonth = 1;
					endday = 1;
					this.Datetime_End = new DateTime(endyear, endmonth, endday);
				}
				try
				{
					this.Datetime_Now = new DateTime(nowyear, nowmonth, nowday);
				}
				catch
				{
					this.Datetime_Now = DateTime.Now;
				}
				this.south_limit = new EncryptContext.LimitStruct();
				// cReciverNumber and cRecordNumber hold 32 chars each. An ID longer than 32 chars
				// makes Array.Copy throw.
				Array.Copy(gpsid.ToCharArray(), this.south_limit.cReciverNumber, gpsid.Length);
				Array.Copy(hpcid.ToCharArray(), this.south_limit.cRecordNumber, hpcid.Length);
				this.south_limit.nCurYear = this.Datetime_Now.Year;
				this.south_limit.nCurMonth = this.Datetime_Now.Month;
				this.south_limit.nCurDay = this.Datetime_Now.Day;
				break;
			case EncryptContext.EncryptType.NONE:
			default:
				MessageBox.Show(d.xUktaDd27RGLjXoDOh.alk(47658));
				return false;
			}
			// The codes are kept only after activation has succeeded.
			this.ActiveCode = activecode;
			this.GpsID = gpsid;
			this.HpcID = hpcid;
			return true;
		}
		/// <summary>
		/// Takes B and L in radians and passes degrees to the library, converting with 180/π. For
		/// example, π/2 rad becomes 90°. With NONE, x, y and h are left unchanged.
		/// </summary>
		public void blh2xyh(double B, double L, double H, ref double x, ref double y, ref double h)
		{
			switch (this.EncryptWith)
			{
			case EncryptContext.EncryptType.QUADATIA:
				// quadatia_L0 is also held in radians and converted the same way.
				ElviTor.EncryptContext.krnCvtBLHtoXYH(this.Quadatia_UsingType, this.quadatia_L0 * 180.0 / 3.1415926535897931, B * 180.0 / 3.1415926535897931, L * 180.0 / 3.1415926535897931, H, ref x, ref y, ref h);
				return;
			case EncryptContext.EncryptType.SOUTH:
			{
				long num = 0;
				try
				{
					// Library error codes are turned into text. Any non-empty text is shown to the
					// user, and the call still returns normally.
					ElviTor.EncryptContext.south_blh2xyh(this.south_limit, B * 180.0 / 3.1415926535897931, L * 180.0 / 3.1415926535897931, H, ref x, ref y, ref h, ref num);
					string text = ElviTor.EncryptContext.south_ErrorMessage((int)num);
					if (text != string.Empty)
					{
						MessageBox.Show(d.xUktaDd27RGLjXoDOh.alk(47714) + text);
					}
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
				return;
			}
			default:
				return;
			}
		}
		/// <summary>
		/// Only QUADATIA supports the inverse conversion. For any other type, B, L and H come back
		/// unchanged.
		/// </summary>
		public void xyh2blh(double x, double y, double h, ref double B, ref double L, ref double H)
		{
			EncryptContext.EncryptType encryptWith = this.EncryptWith;
			if (encryptWith != EncryptContext.EncryptType.QUADATIA)
			{
				return;
			}
			ElviTor.EncryptContext.krnCvtXYHtoBLH(this.Quadatia_UsingType, this.quadatia_L0 * 180.0 / 3.1415926535897931, x, y, h, ref B, ref L, ref H);
			// The library returns degrees, which are converted back to radians to match the rest
			// of the code. For example, 90° becomes about 1.5708 rad.
			B = B * 3.1415926535897931 / 180.0;
			L = L * 3.1415926535897931 / 180.0;
		}
		public void Dispose()
		{
		}

		/// <summary>
		/// The current date and the two IDs handed to every SOUTH conversion call. It is filled in
		/// by Active.
		/// </summary>
		public class LimitStruct
		{
			public int nCurYear;
			public int nCurMonth;
			public int nCurDay;
			public char[] cRecordNumber = new char[32];
			public char[] cReciverNumber = new char[32];
		}

		public enum EncryptType
		{
			NONE = 0,
			QUADATIA = 1,
			SOUTH = 2,
		}

		/// <summary>
		/// The step the context is ready for. Load moves it to Active, and Active rejects a context
		/// still at Load.
		/// </summary>
		public enum NextStatus
		{
			Load = 0,
			Active = 1,
			Enable = 2,
		}
	}
#endif
}
