/*
 * String label tables and a collection of PowerPoint records kept in a .pt text file. SaveFile
 * writes a header of the file ID and PowerPoint.Version, then one ToString line per point.
 * LoadFile checks that header, rebuilds the collection through PowerPoint.TryParse, then advances
 * the numbering counters in Document.MySet so new point names continue after the last loaded ones.
 * AppendFile adds one line to an existing file, and WriteBaiheFile exports the points in a
 * separate comma-separated layout chosen by each point's PtType_BH.
 */
using System;
using QUADATIA.Data;
using System.IO;
using ElviTor;


namespace ElviTor
{
	#region PowerPointString

	/// <summary>
	/// Each array is read by position; string_SpanObject, string_PoleStyle and string_SpanLines
	/// hold their none or unknown label at index 0.
	/// </summary>
	public static class PowerPointString
	{
		/// <summary>
		/// Index n from 1 to 24 labels n measurement rounds, so the array holds 25 entries.
		/// </summary>
		public static readonly string[] string_SpanObject = 
		{
			"无"		,
			"单测回"	, 
			"双测回"	, 
			"三测回"	,
			"四测回"	, 
			"五测回"	, 
			"六测回"	, 
			"七测回"	, 
			"八测回"	,
			"九测回"	, 
			"十测回"	, 
			"十一测回"	, 
			"十二测回"	, 
			"十三测回"	, 
			"十四测回"	, 
			"十五测回"	, 
			"十六测回"	, 
			"十七测回"	, 
			"十八测回"	, 
			"十九测回"	, 
			"二十测回"	, 
			"二十一测回"	,
			"二十二测回"	,
			"二十三测回"	,
			"二十四测回"	
		};
		public static readonly string[] string_PoleStyle = 
		{
			"未知",
			"方形喇叭口圆锥形钢杆", 
			"椭圆形钢杆", 
			"L型铁塔", 
			"T型铁塔",
			"Π钢筋混凝土结构",
			"Π钢筋混凝土结构地下直埋（L1）",
			"Π钢筋混凝土结构地下直埋（L2）",
			"Π钢筋混凝土结构地下直埋（L3）",
			"Π钢筋混凝土结构地下直埋（L4）",
			"Π钢筋混凝土结构地下直埋（L5）",
			"Π钢筋混凝土结构地下直埋（L6）",
			"方形喇叭口圆锥形钢筋砼（J1）",
			"方形喇叭口圆锥形钢筋砼（J2）", 
			"方形喇叭口圆锥形钢筋砼（J3）", 
			"方形喇叭口圆锥形钢筋砼（J4）", 
			"内包工字型砼（J5）", 
			"内包工字型砼（J6）", 
			"内包工字型砼（J7）", 
			"内包工字型砼（J8）", 
			"内包工字型砼（J9）", 
			"内包工字型砼（J10）", 
			"内包工字型砼（J11）", 
			"内覆f型钢筋砼（J12）", 
			"内覆f型钢筋砼（J13）", 
			"内覆f型钢筋砼（J14）", 
			"内覆f型钢筋砼（J15）", 
			"内覆f型钢筋砼（J16）", 
			"内覆f型钢筋砼（J17）", 
			"外覆y型钢筋砼（J18）", 
			"外覆y型钢筋砼（J19）", 
			"外覆y型钢筋砼（J20）", 
			"外覆y型钢筋砼（J21）", 
			"外覆y型钢筋砼（J22）", 
			"实心倒圆锥形钢筋砼（J23）",
			"实心倒圆锥形钢筋砼（J24）",
			"实心倒圆锥形钢筋砼（J25）",
			"实心倒圆锥形钢筋砼（J26）",
			"实心倒圆锥形钢筋砼（J27）"
		};
		public static readonly string[] string_PointType = 
		{	
			"点", 
			"电杆", 
			"拉线", 
			"光交箱", 
			"分线箱",
			"分支箱",
			"变压器", 
			"设备箱", 
			"别墅型户外分界箱"
		};

		public static readonly string[] string_SpanLines =
		{
			"未知出线",
			"A12-24(2)",
			"A12-48(2)",
			"A12-72(2)",
			"A24-24(2)",
			"A24-48(2)",
			"A24-72(2)",
			"A24-96(2)",
			"A48-24(2)",
			"A48-48(2)",
			"A48-72(2)",
			"A48-96(2)",
			"R24-24(2)",
			"R24-48(2)",
			"R24-72(2)",
			"R24-96(2)",
			"R48-24(2)",
			"R48-48(2)",
			"R48-72(2)",
			"R48-96(2)",
			"R72-24(2)",
			"R72-48(2)",
			"R72-72(2)",
			"R72-96(2)",
			"R96-24(2)",
			"R96-48(2)",
			"R96-72(2)",
			"R96-96(2)",
			"R120-24(2)",
			"R120-48(2)",
			"R120-72(2)",
			"R120-96(2)",
			"R120-120(2)"
		};
	}

	#endregion

	public class PowerPointCollection : QUADATIA.Data.DataCollection<PowerPoint>
	{
		#region 构造函数

		public PowerPointCollection()
			: base(PowerPoint.fileIDString, PowerPoint.Version) { }

		#endregion

		#region 属性

		public override string DefaultFileName
		{
			get { return PowerPoint.DefaultFilePath + ExtName; }
		}

		public override string ExtName
		{
			get { return ".pt"; }
		}

		#endregion

		#region 方法

		/// <summary>
		/// Overwrites FileFullPath. The header is fileIDString, a comma, the version and a trailing
		/// comma, and LoadFile's regex needs that trailing comma to find the version. Returns true
		/// whenever no exception is thrown.
		/// </summary>
		public override bool SaveFile()
		{
			StreamWriter writer = File.CreateText(FileFullPath);

			writer.WriteLine(fileIDString + "," + PowerPoint.Version.ToString() + ",");

			foreach (PowerPoint p in this)
			{
				writer.WriteLine(p.ToString());
			}

			writer.Close();
			return true;
		}

		/// <summary>
		/// Writes one line per point to path and skips points whose PtType_BH matches no case. Each
		/// property is divided by 1000.0, and a non-negative one gets a leading '/': 2500 becomes
		/// '/' followed by 2.5, while -1 becomes -0.001 with no slash. Any exception returns false
		/// and may leave a partly written file.
		/// </summary>
		public bool WriteBaiheFile(string path)
		{
			try
			{
				using (StreamWriter writer = File.CreateText(path))
				{
					foreach (PowerPoint pt in this)
					{
						switch (pt.PtType_BH)
						{
							case PointType_Baihe.PT_Poling:
							case PointType_Baihe.PT_Point:
								writer.WriteLine(string.Format(
									"{0},{1},{2},{3},{4},,,,,,,,,",
									pt.PointName, pt.Xyh.x, pt.Xyh.y, pt.Xyh.h, 
										pt.BaiheItem.Code));
								break;
							case PointType_Baihe.PT_AirWire:
							case PointType_Baihe.PT_UnderGround:
							case PointType_Baihe.PT_TreeWall:
							case PointType_Baihe.PT_SlopePit:
							case PointType_Baihe.PT_Pond:
								writer.WriteLine(string.Format(
									"{0},{1},{2},{3},{4},{5}{6},,{7}{8},,,,,,",
									pt.PointName, pt.Xyh.x, pt.Xyh.y, pt.Xyh.h, 
									pt.BaiheItem.Code,
									pt.Properties[0] < 0 ? "" : "/",
									pt.Properties[0] / 1000.0,
									pt.Properties[1] < 0 ? "" : "/",
									pt.Properties[1] / 1000.0));
								break;
							// Road, Revies and Building lines put Properties[2] before [0] and
							// [1]. Revies writes [0] without the slash test, and Building adds
							// [3], also without it.
							case PointType_Baihe.PT_Road:
								writer.WriteLine(string.Format(
									"{0},{1},{2},{3},{4},{5}{6},,{7}{8},,{9}{10},,,,",
									pt.PointName, pt.Xyh.x, pt.Xyh.y, pt.Xyh.h, 
									pt.BaiheItem.Code,
									pt.Properties[2] < 0 ? "" : "/",
									pt.Properties[2] / 1000.0,
									pt.Properties[0] < 0 ? "" : "/",
									pt.Properties[0] / 1000.0,
									pt.Properties[1] < 0 ? "" : "/",
									pt.Properties[1] / 1000.0));
								break;
							case PointType_Baihe.PT_Revies:
								writer.WriteLine(string.Format(
									"{0},{1},{2},{3},{4},{5}{6},,,{7},{8}{9},,,",
									pt.PointName, pt.Xyh.x, pt.Xyh.y, pt.Xyh.h, 
									pt.BaiheItem.Code,
									pt.Properties[2] < 0 ? "" : "/",
									pt.Properties[2] / 1000.0,
									pt.Properties[0] / 1000.0,
									pt.Properties[1] < 0 ? "" : "/",
									pt.Properties[1] / 1000.0));
								break;
							case PointType_Baihe.PT_Building:
								writer.WriteLine(string.Format(
									"{0},{1},{2},{3},{4},{5}{6},,{7}{8},,{9},{10}{11},,",
									pt.PointName, pt.Xyh.x, pt.Xyh.y, pt.Xyh.h, 
									pt.BaiheItem.Code,
									pt.Properties[2] < 0 ? "" : "/",
									pt.Properties[2] / 1000.0,
									pt.Properties[0] < 0 ? "" : "/",
									pt.Properties[0] / 1000.0,
									pt.Properties[3] / 1000.0,
									pt.Properties[1] < 0 ? "" : "/",
									pt.Properties[1] / 1000.0));
								break;
						}
					}
				}
			}
			catch { return false; }
			return true;
		}

		/// <summary>
		/// Returns false without loading when the file is missing, is empty, has no matching header
		/// or has a different version. Only a complete read returns true.
		/// </summary>
		public override bool LoadFile()
		{
			if (!System.IO.File.Exists(FileFullPath))
			{
				// Switches to the default file before saving, so the new file holds the header
				// plus the collection's current contents.
				FileName = DefaultFileName;
				SaveFile();
				return false;
			}

			StreamReader reader = File.OpenText(FileFullPath);
			if (reader.Peek() == -1)
			{
				reader.Close();
				return false;
			}

			//文件版本
			string str = reader.ReadLine();
			// The lookbehind and lookahead take the digits between fileIDString plus a comma and
			// the next comma. For a header '<id>,2,' written by SaveFile, this yields 2.
			System.Text.RegularExpressions.Match mh = 
				System.Text.RegularExpressions.Regex.Match(str,
				"(?<=" + fileIDString + ",)[0-9]*?(?=,)");
			int fileVersion = 0;
			if (mh.Success)
			{
				fileVersion = int.Parse(mh.Value);
				if (fileVersion != PowerPoint.Version)
				{
					System.Windows.Forms.MessageBox.Show(
						"文件版本和程序版本不匹配！");
					reader.Close();
					// The collection is not cleared on this path, so the points already in memory
					// stay as they were.
					version = PowerPoint.Version;
					return false;
				}
			}
			else
			{
				reader.Close();
				return false;
			}

			// Cleared only after the header passes, so a rejected file never empties the
			// collection.
			this.Clear();
			//数据格式	
			PowerPoint hdPoint;
			//读取最后一个坐标点的名、序号
			PowerPoint lastPoint = null;
			PowerPoint aimPoint = null;
			PowerPoint dirPoint = null;
			PowerPoint gpsPoint = null;
			// Lines that TryParse rejects are skipped. Each match overwrites its variable, so the
			// last point of each kind in file order wins.
			while (reader.Peek() != -1)
			{
				str = reader.ReadLine();
				if (PowerPoint.TryParse(fileVersion, str, out hdPoint))
				{
					this.Add(hdPoint);
					// Uses the program's version, which equals fileVersion here because a mismatch
					// returned earlier.
					if (PowerPoint.Version == 1)
					{
						if (hdPoint.PointType == PointType.PT_JD)
							lastPoint = hdPoint;
						else if (hdPoint.PointType == PointType.PT_Z)
							aimPoint = hdPoint;
						else if (hdPoint.PointType == PointType.PT_DirectPt)
							dirPoint = hdPoint;
						else if (hdPoint.IsFromGPS)
							gpsPoint = hdPoint;
					}
					else if (PowerPoint.Version == 2)
					{
						// For version 2, Poling points with BaiheItem.Index 0 and 1 feed the J and
						// Z counters and every other point feeds the Other counter, so dirPoint
						// stays null.
						if (hdPoint.PtType_BH == PointType_Baihe.PT_Poling &&
							hdPoint.BaiheItem.Index == 0)
							lastPoint = hdPoint;
						else if (hdPoint.PtType_BH == PointType_Baihe.PT_Poling &&
							hdPoint.BaiheItem.Index == 1)
							aimPoint = hdPoint;
						else
							gpsPoint = hdPoint;
					}
				}
			}
			reader.Close();

			//载入最后记录的点名和自动加号的状态
			if (lastPoint != null)
			{
				// ParseName fills PointJID and PointJName from the last J point's name. An empty
				// name part falls back to 'J', and the ID is incremented so the next point follows
				// the loaded one; the Z and F blocks do the same with 'Z' and 'F'.
				Document.ParseName(lastPoint.PointName, out Document.MySet.PointJID,
					out Document.MySet.PointJName);
				if (Document.MySet.PointJName.Length == 0)
					Document.MySet.PointJName = "J";
				Document.MySet.PointJID++;
			}
			if (aimPoint != null)
			{
				Document.ParseName(aimPoint.PointName, out Document.MySet.PointZID,
					out Document.MySet.PointZName);
				if (Document.MySet.PointZName.Length == 0)
					Document.MySet.PointZName = "Z";
				Document.MySet.PointZID++;
			}
			if (dirPoint != null)
			{
				Document.ParseName(dirPoint.PointName, out Document.MySet.PointFID,
					out Document.MySet.PointFName);
				if (Document.MySet.PointFName.Length == 0)
					Document.MySet.PointFName = "F";
				Document.MySet.PointFID++;
			}
			if (gpsPoint != null)
			{
				// Unlike the J, Z and F counters, PointOtherName gets no default when it comes
				// back empty.
				Document.ParseName(gpsPoint.PointName, out Document.MySet.PointOtherID,
					out Document.MySet.PointOtherName);
				Document.MySet.PointOtherID++;
			}

			return true;
		}

		/// <summary>
		/// Writes p's line to the end of the file without a header and without adding p to the
		/// collection. LoadFile accepts the file only if it already begins with a header from
		/// SaveFile.
		/// </summary>
		public override bool AppendFile(PowerPoint p)
		{
			StreamWriter writer = File.AppendText(FileFullPath);
			writer.WriteLine(p.ToString());
			writer.Close();
			return true;
		}

		/// <summary>
		/// Both CSV overrides return false without touching any file.
		/// </summary>
		public override bool ImportCsvFile(string filePath)
		{
			return false;
		}

		public override bool ExportCsvFile(string filePath)
		{
			return false;
		}

		#endregion
	}
}
