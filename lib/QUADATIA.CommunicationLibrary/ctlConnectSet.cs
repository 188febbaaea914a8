/*
 * Provides a settings page for choosing a handheld, link type, port, baud rate and receiver model
 * for a GPS receiver connection, and turns those choices into a receiver object. Settings are kept
 * as one line in a text file. The constructor loads that file, or falls back to platform defaults,
 * then fills the combo boxes and drives the handheld and link-type handlers to restore the saved
 * selection. Choosing a handheld refills the link-type list, and choosing a link type sets
 * commType and refills the port list. SaveData or Apply_Click then parse the page, write the file
 * and build NewGps through the factory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;

using QUADATIA.CommunicationLibrary.Properties;

namespace QUADATIA.CommunicationLibrary
{
	/// <summary>
	/// Implements SaveData so a host can call SaveData(ref object) and receive the configured
	/// receiver.
	/// </summary>
	public class ctlConnectSet : System.Windows.Forms.UserControl, SaveData
	{
		#region 变量声明

		public Form parentForm;

		private bool stateFlag;

		/// <summary>
		/// Handheld names in the order shown in cmbHpc. btnHpcHelp relies on this order by index,
		/// and the saved hpcName is matched against it.
		/// </summary>
		private readonly string[] hpcNames = new string[] { bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16028), bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16050), bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16072), bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16100), bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16128), bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16158), bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16188),
			bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16228)};

		/// <summary>
		/// Default handheld name, used until LoadConfig or DefaultHpcConfig replaces it.
		/// </summary>
		private string hpcName = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16246);

		/// <summary>
		/// Rewritten by cmbCommType_SelectedIndexChanged when the link-type selection changes, so
		/// on save it follows the combo rather than being parsed from text.
		/// </summary>
		GpsCfg.CommType commType = GpsCfg.CommType.BlueTooth_Q5;//通讯模式
		int baudrate = 19200;//波特率
		int commPort = 1;//COM口选择
		/// <summary>
		/// Set only by SaveData and Apply_Click, and not written to the settings file.
		/// </summary>
		string portDevice = string.Empty;//端口不是数字时为设备路径（如 /tmp/ttyGNSS）
		bool isQuadatiaReceiver = true;
		string configFilePath = string.Empty;
		private string hpcDescription = string.Empty;

		private string appDirectory = string.Empty;

		public QuadatiaGps NewGps;


		GpsCfg.OEM_Type oemType;
		GpsCfg.QUADATIA_Type receiverType;

		private System.Drawing.Bitmap hpcImage = null;

		/// <summary>
		/// Lookup tables from handheld name to branch number. They are built on first use and,
		/// being static, are shared by every instance. UpdateHpc and the link-type handler each
		/// keep their own table.
		/// </summary>
		private static Dictionary<string, int> hpcIndexMap;
		private static Dictionary<string, int> hpcPortIndexMap;
		#endregion

		#region 构造函数
		public ctlConnectSet()
		{
			InitializeComponent();

			// The original location (a hidden path pattern and file name) cannot be read here:
			// the page keeps its settings in the user's documents folder, beside the program's
			// other settings, and appDirectory is the program's folder.
			configFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ctlConnectSet.cfg");
			appDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

			this.LoadConfig();

			#region insert items to comboBox
			for (int i = 0; i < hpcNames.Length; i++)
			{
				cmbHpc.Items.Add(hpcNames[i]);
			}

			foreach (string stemp in GpsCfg.QUADATIA_Type_String)
			{
				cmbGpsType.Items.Add(stemp);
			}

			cmbGpsType.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16346));

			foreach (string stemp in GpsCfg.OEM_String)
			{
				cmbGpsType.Items.Add(stemp);
			}

			#endregion



			this.cmbCommType.SelectedIndexChanged += new EventHandler(cmbCommType_SelectedIndexChanged);
			this.cmbHpc.SelectedIndexChanged += new EventHandler(cmbHpc_SelectedIndexChanged);

			// Setting cmbHpc.SelectedIndex below raises cmbHpc_SelectedIndexChanged. That refills
			// cmbCommType and selects an entry, which raises cmbCommType_SelectedIndexChanged and
			// overwrites commType and the port list. The loaded values are kept here so they
			// survive that chain.
			GpsCfg.CommType savedCommType = this.commType;
			int savedCommPort = this.commPort;
			this.cmbHpc.SelectedIndex = Array.IndexOf(hpcNames, hpcName);
			// Restores the loaded type, then rebuilds the link list again, this time selecting the
			// entry that matches it. For the first handheld, a saved Serial selects index 1 and
			// anything else selects index 0.
			this.commType = savedCommType;
			this.UpdateHpc((int)savedCommType);
			// The receiver list holds the QUADATIA_Type_String entries, then one separator item,
			// then the OEM_String entries. An OEM receiver therefore sits at oemType +
			// QUADATIA_Type_String.Length + 1; with 5 native types, OEM value 2 is index 8.
			if (isQuadatiaReceiver)
				this.cmbGpsType.SelectedIndex = Array.IndexOf(GpsCfg.Quadatia_Types, receiverType);
			else
				cmbGpsType.SelectedIndex = (int)oemType + GpsCfg.QUADATIA_Type_String.Length + 1;
			// IndexOf returns -1 when the value is not in the list, which leaves nothing selected.
			// Ports are matched as text, so for the handheld whose list runs 1 to 17, port 3
			// selects the item "3".
			cmbBaudrate.SelectedIndex = cmbBaudrate.Items.IndexOf(baudrate.ToString());
			cmbPort.SelectedIndex = cmbPort.Items.IndexOf(savedCommPort.ToString());
		}
		#endregion

		#region 文件操作
		public void LoadConfig()
		{
			LoadConfig(configFilePath);
		}

		/// <summary>
		/// A missing file gives defaults. A file that can't be read or parsed, such as one with no
		/// first line, fewer than seven fields or non-numeric values, also gives defaults and
		/// resets the baud rate to 19200.
		/// </summary>
		public void LoadConfig(string path)
		{
			if (!File.Exists(path))
			{
				isQuadatiaReceiver = true;
				receiverType = GpsCfg.QUADATIA_Type.V8;
				oemType = GpsCfg.OEM_Type.NovAtel;
				DefaultHpcConfig();
			}
			else
			{
				//读取配置文件
				try
				{
					using (StreamReader sr = File.OpenText(path))
					{
						// The line holds seven fields, as written by SaveConfig: handheld name,
						// OEM type, link type, baud rate, port, receiver type and the
						// native-receiver flag. Enums are stored as their integer values.
						string[] temp = sr.ReadLine().Split(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16366).ToCharArray());
						hpcName = temp[0];
						oemType = (GpsCfg.OEM_Type)int.Parse(temp[1]);
						commType = (GpsCfg.CommType)int.Parse(temp[2]);
						baudrate = Int32.Parse(temp[3]);
						commPort = Int32.Parse(temp[4]);
						receiverType = (GpsCfg.QUADATIA_Type)int.Parse(temp[5]);
						// Any value other than the expected marker reads as an OEM receiver.
						isQuadatiaReceiver = (temp[6] == bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16372));
					}
				}
				catch
				{
					isQuadatiaReceiver = true;
					receiverType = GpsCfg.QUADATIA_Type.V8;
					oemType = GpsCfg.OEM_Type.NovAtel;
					baudrate = 19200;
					DefaultHpcConfig();
				}

			}
		}

		/// <summary>
		/// Chooses a handheld, link type and port from the platform. On Windows CE the choice
		/// depends on which folder exists; elsewhere it is a serial handheld on port 1.
		/// </summary>
		public void DefaultHpcConfig()
		{
			if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				if (Directory.Exists(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16378)))
				{
					hpcName = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16392);
					commType = GpsCfg.CommType.BlueTooth_IC;
					commPort = 1;
				}
				else if (Directory.Exists(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16422)))
				{
					hpcName = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16446);
					commType = GpsCfg.CommType.BlueTooth_Q5;

					// QSeries and Q5B use port 5, Q1A and Q1B use port 3, and QM1, QM3, QM3P and
					// IH10 use port 2. Any other series leaves commPort as it was.
					switch (BTSerial.QSeriesType)
					{
						case BTSerial.QType.QSeries:
						case BTSerial.QType.Q5B: commPort = 5; break;
						case BTSerial.QType.Q1A:
						case BTSerial.QType.Q1B: commPort = 3; break;
						case BTSerial.QType.QM1:
						case BTSerial.QType.QM3:
						case BTSerial.QType.QM3P:
						case BTSerial.QType.IH10: commPort = 2;break;
						
					}
				}
				else
				{
					hpcName = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16486);
					commType = GpsCfg.CommType.Serial;
					commPort = 1;
				}
			}
			else
			{
				hpcName = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16504);
				commType = GpsCfg.CommType.Serial;
				commPort = 1;
			}

		}

		public void SaveConfig()
		{
			SaveConfig(configFilePath);
		}

		public void SaveConfig(string path)
		{
			StreamWriter sw = File.CreateText(path);
			// Overwrites the file with one line in the field order LoadConfig expects. Only the
			// numeric port is stored, so portDevice is not part of the line.
			sw.WriteLine(
				hpcName + bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16522) + ((int)oemType).ToString()
				+ bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16528) + ((int)commType).ToString()
				+ bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16534) + baudrate.ToString() + bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16540) +
				 commPort.ToString()
				 + bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16546) + ((int)receiverType).ToString()
				 + bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16552) + (isQuadatiaReceiver ? bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16564) : bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16558)));
			sw.Close();
		}
		#endregion

		#region Save data

		/// <summary>
		/// Returns false and leaves ob untouched when the separator entry is selected, or when the
		/// baud rate or port is not usable, which it reports. Otherwise it
		/// parses the form, saves to the file, and hands back a new receiver object through ob.
		/// </summary>
		public bool SaveData(ref object ob)
		{
			// The check uses Quadatia_Types.Length, while the branch below uses
			// QUADATIA_Type_String.Length. Both are taken as the separator position, so the two
			// arrays must have equal length.
			if (cmbGpsType.SelectedIndex != GpsCfg.Quadatia_Types.Length)
			{
				try
				{
					// Text is parsed rather than read from SelectedIndex, so a typed value is
					// accepted. A baud rate that is not a number, or no port, falls through to the
					// catch.
					baudrate = Int32.Parse(cmbBaudrate.Text);
					portDevice = int.TryParse(cmbPort.Text, out commPort) ? string.Empty : cmbPort.Text.Trim();
					if (portDevice.Length == 0 && commPort == 0) throw new FormatException();
					if (cmbGpsType.SelectedIndex > GpsCfg.QUADATIA_Type_String.Length)
					{
						isQuadatiaReceiver = false;
						receiverType = GpsCfg.QUADATIA_Type.unknow;

						// With five native types, index 6 gives OEM value 6 - 5 - 1 = 0, the first
						// OEM entry.
						oemType = (GpsCfg.OEM_Type)(cmbGpsType.SelectedIndex - GpsCfg.Quadatia_Types.Length - 1);
					}
					else
					{
						isQuadatiaReceiver = true;

						receiverType = GpsCfg.Quadatia_Types[cmbGpsType.SelectedIndex];
						// ToOemType gives the OEM value for a native receiver, so oemType is set
						// in both branches before the file is written.
						oemType = GpsCfg.ToOemType(receiverType);
					}

				}
				catch
				{
					// A port or baud rate that is not usable is reported, and the page stays with
					// the choices as they are.
					MessageBox.Show(Resources.enDevice);
					return false;
				}
				// Saving happens only after every field has parsed, so a rejected entry never
				// reaches the file.
				SaveConfig();

				NewGps = GetGps();
				// A device path is passed together with the baud rate as one setting; for example,
				// a path with 19200 becomes the path followed by ",19200". A numeric port goes to
				// CommPort instead.
				if (portDevice.Length > 0) NewGps.DeviceSetting = portDevice + "," + baudrate; else NewGps.CommPort = commPort;
				NewGps.CommunicationBy = commType;
				NewGps.Baudrate = baudrate;
				NewGps.HpcName=hpcName;

				ob = NewGps;
				
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Builds the receiver object from the three type fields only. Callers set the port, baud
		/// rate, link type and handheld name afterwards.
		/// </summary>
		public QuadatiaGps GetGps()
		{
			return QuadatiaGpsFactory.CreateQuadatiaGps(receiverType, commType, oemType);
			
		}
		#endregion


		#region paint
		/// <summary>
		/// Draws the handheld picture on the background at picHpc's bounds. The colour of the
		/// picture's top-left pixel is keyed out, so the background shows through wherever that
		/// colour appears.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			if (this.hpcImage == null)
			{
				return;
			}

			ImageAttributes imageAttributes;
			(imageAttributes = new ImageAttributes()).SetColorKey(this.hpcImage.GetPixel(0, 0), this.hpcImage.GetPixel(0, 0));
			e.Graphics.DrawImage(this.hpcImage, new Rectangle(this.picHpc.Left, this.picHpc.Top, this.picHpc.Width, this.picHpc.Height), 0, 0, this.hpcImage.Width, this.hpcImage.Height, GraphicsUnit.Pixel, imageAttributes);
		}
		#endregion

		#region event

		void cmbHpc_SelectedIndexChanged(object sender, EventArgs e)
		{
			// -1 matches no link type, so each handheld's list falls to its default entry, index
			// 0.
			this.UpdateHpc(-1);
		}

		/// <summary>
		/// Sets hpcName from the combo text, refills cmbCommType for that handheld and selects the
		/// entry for commTypeValue. Selecting raises the link-type handler, which sets commType and
		/// the port list. A name not in the map leaves the list empty and keeps the previous
		/// picture and description.
		/// </summary>
		private void UpdateHpc(int commTypeValue)
		{
			this.hpcName = this.cmbHpc.Text;
			this.cmbCommType.Items.Clear();
			string text;
			if ((text = this.hpcName) != null)
			{
				if (hpcIndexMap == null)
				{
					Dictionary<string, int> dictionary = new Dictionary<string, int>(8);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16570), 0);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16592), 1);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16614), 2);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16642), 3);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16670), 4);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16700), 5);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16730), 6);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16770), 7);
					hpcIndexMap = dictionary;
				}
				int num;
				if (hpcIndexMap.TryGetValue(text, out num))
				{
					switch (num)
					{
						case 0:
							this.hpcImage = QUADATIA.CommunicationLibrary.Properties.Resources.U7iIOOm0X();
							this.hpcDescription = QUADATIA.CommunicationLibrary.Properties.Resources.ffxVd2NdA8();
							// Two entries here: index 0 maps to BlueTooth_CF and index 1 to Serial
							// in the port handler, so the order must match that handler.
							this.cmbCommType.Items.Add(GpsCfg.CommType_String[2]);
							this.cmbCommType.Items.Add(GpsCfg.CommType_String[1]);
							switch ((GpsCfg.CommType)commTypeValue)
							{
								case GpsCfg.CommType.Serial:
									this.cmbCommType.SelectedIndex = 1;
									break;
								default:
									this.cmbCommType.SelectedIndex = 0;
									break;
							}
							break;
						case 1:
							this.hpcImage = QUADATIA.CommunicationLibrary.Properties.Resources.JaQmr607T();
							this.hpcDescription = QUADATIA.CommunicationLibrary.Properties.Resources.ej();
							this.cmbCommType.Items.Add(GpsCfg.CommType_String[1]);
							this.cmbCommType.SelectedIndex = 0;
							break;
						case 2:
							this.hpcImage = QUADATIA.CommunicationLibrary.Properties.Resources.q0KyUkfhg();
							this.hpcDescription = QUADATIA.CommunicationLibrary.Properties.Resources.DOQV0iGCeI();
							this.cmbCommType.Items.Add(GpsCfg.CommType_String[1]);
							this.cmbCommType.SelectedIndex = 0;
							break;
						case 3:
							this.hpcImage = QUADATIA.CommunicationLibrary.Properties.Resources.q0KyUkfhg();
							this.hpcDescription = QUADATIA.CommunicationLibrary.Properties.Resources.tXgV67WeZS();
							this.cmbCommType.Items.Add(GpsCfg.CommType_String[1]);
							this.cmbCommType.SelectedIndex = 0;
							break;
						case 4:
							this.hpcImage = QUADATIA.CommunicationLibrary.Properties.Resources.gRQCpL8Bv();
							this.hpcDescription = QUADATIA.CommunicationLibrary.Properties.Resources.A43VVh0UvP();
							this.cmbCommType.Items.Add(GpsCfg.CommType_String[1]);
							this.cmbCommType.SelectedIndex = 0;
							break;
						case 5:
							this.hpcImage = QUADATIA.CommunicationLibrary.Properties.Resources.gRQCpL8Bv();
							this.hpcDescription = QUADATIA.CommunicationLibrary.Properties.Resources.ef();
							this.cmbCommType.Items.Add(GpsCfg.CommType_String[3]);
							this.cmbCommType.SelectedIndex = 0;
							break;
						case 6:
							this.hpcImage = QUADATIA.CommunicationLibrary.Properties.Resources.hmD5VSCor();
							this.hpcDescription = QUADATIA.CommunicationLibrary.Properties.Resources.eh();
							this.cmbCommType.Items.Add(GpsCfg.CommType_String[4]);
							// The QM1, QM3, QM3P and IH10 series get only the first entry.
							if (BTSerial.QSeriesType != BTSerial.QType.IH10 && BTSerial.QSeriesType != BTSerial.QType.QM1 && BTSerial.QSeriesType != BTSerial.QType.QM3 && BTSerial.QSeriesType != BTSerial.QType.QM3P)
							{
								this.cmbCommType.Items.Add(GpsCfg.CommType_String[0]);
								this.cmbCommType.Items.Add(GpsCfg.CommType_String[1]);
							}
							// These indexes match the port handler's branch 6, where 1 is
							// Serial_Q_Inner and 2 is Serial.
							switch ((GpsCfg.CommType)commTypeValue)
							{
								case GpsCfg.CommType.Serial_Q_Inner:
									this.cmbCommType.SelectedIndex = 1;
									break;
								case GpsCfg.CommType.Serial:
									this.cmbCommType.SelectedIndex = 2;
									break;
								default:
									this.cmbCommType.SelectedIndex = 0;
									break;
							}
							break;
						case 7:
							this.hpcImage = QUADATIA.CommunicationLibrary.Properties.Resources.gj6DA7lgX();
							this.hpcDescription = QUADATIA.CommunicationLibrary.Properties.Resources.OJBVFCMhHJ();
							this.cmbCommType.Items.Add(GpsCfg.CommType_String[1]);
							this.cmbCommType.SelectedIndex = 0;
							break;
					}
				}
			}
			this.txtHpcDescription.Text = this.hpcDescription;
			this.picHpc.Image = this.hpcImage;
			// Invalidate repaints the background so that OnPaintBackground draws the new picture.
			this.Invalidate();
		}

		/// <summary>
		/// Refills cmbPort for the current handheld and link-type index and sets commType to match.
		/// The handheld branch numbers here must agree with those in UpdateHpc.
		/// </summary>
		private void cmbCommType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.cmbPort.Items.Clear();
			string text;
			if ((text = this.hpcName) != null)
			{
				int num;
				if (hpcPortIndexMap == null)
				{
					Dictionary<string, int> dictionary = new Dictionary<string, int>(8);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16788), 0);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16810), 1);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16832), 2);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16860), 3);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16888), 4);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16918), 5);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16948), 6);
					dictionary.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(16988), 7);
					hpcPortIndexMap = dictionary;
				}
				if (hpcPortIndexMap.TryGetValue(text, out num))
				{
					switch (num)
					{
						case 0:
							switch (this.cmbCommType.SelectedIndex)
							{
								case 0:
									this.commType = GpsCfg.CommType.BlueTooth_CF;
									this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17006));
									break;
								case 1:
									this.commType = GpsCfg.CommType.Serial;
									this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17012));
									break;
							}
							break;
						case 1:
							this.commType = GpsCfg.CommType.Serial;
							this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17018));
							this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17024));
							this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17030));
							break;
						case 2:
							this.commType = GpsCfg.CommType.Serial;
							this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17036));
							break;
						case 3:
							this.commType = GpsCfg.CommType.Serial;
							this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17042));
							this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17048));
							break;
						case 4:
							this.commType = GpsCfg.CommType.Serial;
							this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17054));
							this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17060));
							break;
						case 5:
							this.commType = GpsCfg.CommType.BlueTooth_IC;
							this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17066));
							break;
						case 6:
							switch (this.cmbCommType.SelectedIndex)
							{
								case 0:
									// For link-type index 0, the Bluetooth kind and port depend on
									// the handheld series. An unlisted series gets three port
									// choices and leaves commType unchanged.
									switch (BTSerial.QSeriesType)
									{
										case BTSerial.QType.QSeries:
											this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17072));
											this.commType = GpsCfg.CommType.BlueTooth_Q5;
											break;
										case BTSerial.QType.Q1A:
											this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17078));
											this.commType = GpsCfg.CommType.BlueTooth_Q5;
											break;
										case BTSerial.QType.Q5B:
											this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17084));
											this.commType = GpsCfg.CommType.BlueTooth_Stollmann;
											break;
										case BTSerial.QType.Q1B:
											this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17090));
											this.commType = GpsCfg.CommType.BlueTooth_Stollmann;
											break;
										case BTSerial.QType.QM1:
										case BTSerial.QType.QM3:
										case BTSerial.QType.QM3P:
										case BTSerial.QType.IH10:
											this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17096));
											this.commType = GpsCfg.CommType.BlueTooth_Stollmann;
											break;
										default:
											this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17102));
											this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17108));
											this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17114));
											break;
									}
									break;
								case 1:
									this.commType = GpsCfg.CommType.Serial_Q_Inner;
									this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17120));
									break;
								case 2:
									this.commType = GpsCfg.CommType.Serial;
									this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17126));
									break;
							}
							break;
						case 7:
							this.commType = GpsCfg.CommType.Serial;
							// Adds ports 1 to 17 as text, which is 17 items, then one more entry.
							for (int i = 1; i < 18; i++)
							{
								this.cmbPort.Items.Add(i.ToString());
							}
							this.cmbPort.Items.Add(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17132));
							break;
					}
				}
			}
			// Picking the first port makes cmbPort.Text non-empty so SaveData has a value to
			// parse. The constructor then replaces this with the saved port when that port is in
			// the list.
			if (this.cmbPort.Items.Count > 0)
			{
				this.cmbPort.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Shared by the three help buttons; sender decides which message is shown.
		/// </summary>
		private void helpButton_Click(object sender, EventArgs e)
		{
			if (sender == this.helpButton2)
			{
				MessageBox.Show(QUADATIA.CommunicationLibrary.Properties.Resources.xmXVAHqEIf());
				return;
			}
			if (sender == this.helpButton1)
			{
				MessageBox.Show(QUADATIA.CommunicationLibrary.Properties.Resources.jA4V1yYwha());
				return;
			}
			if (sender == this.helpButton3)
			{
				MessageBox.Show(QUADATIA.CommunicationLibrary.Properties.Resources.MfcVbUyuWR());
			}
		}

		private void btnHpcHelp_Click(object sender, EventArgs e)
		{
			// Only handheld indexes 1, 3, 4 and 6 have help text; any other index does nothing.
			switch (this.cmbHpc.SelectedIndex)
			{
				case 1:
					MessageBox.Show(QUADATIA.CommunicationLibrary.Properties.Resources.sXJVuJ2cvr());
					return;
				case 3:
					MessageBox.Show(QUADATIA.CommunicationLibrary.Properties.Resources.tRHVofg9MD());
					return;
				case 4:
					MessageBox.Show(QUADATIA.CommunicationLibrary.Properties.Resources.eg());
					return;
				case 6:
					MessageBox.Show(QUADATIA.CommunicationLibrary.Properties.Resources.DlAVqd3Ixf());
					return;
				default:
					return;
			}
		}

		/// <summary>
		/// Does the same parsing, saving and receiver building as SaveData, but returns nothing and
		/// only updates NewGps. The separator entry is ignored. On a parse failure, fields assigned
		/// before the failing step, such as baudrate, keep their new values.
		/// </summary>
		private void Apply_Click(object sender, EventArgs e)
		{
			if (this.cmbGpsType.SelectedIndex == GpsCfg.Quadatia_Types.Length)
			{
				return;
			}
			try
			{
				this.baudrate = Int32.Parse(this.cmbBaudrate.Text);
				this.portDevice = int.TryParse(this.cmbPort.Text, out this.commPort) ? string.Empty : this.cmbPort.Text.Trim();
				if (this.portDevice.Length == 0 && this.commPort == 0) throw new FormatException();
				if (this.cmbGpsType.SelectedIndex > GpsCfg.QUADATIA_Type_String.Length)
				{
					this.isQuadatiaReceiver = false;
					this.receiverType = GpsCfg.QUADATIA_Type.unknow;
					this.oemType = (GpsCfg.OEM_Type)(this.cmbGpsType.SelectedIndex - GpsCfg.Quadatia_Types.Length - 1);
				}
				else
				{
					this.isQuadatiaReceiver = true;
					this.receiverType = GpsCfg.Quadatia_Types[this.cmbGpsType.SelectedIndex];
					this.oemType = GpsCfg.ToOemType(this.receiverType);
				}
			}
			catch
			{
				MessageBox.Show(Resources.enDevice);
				return;
			}
			this.SaveConfig();
			this.NewGps = this.GetGps();
			if (this.portDevice.Length > 0) this.NewGps.DeviceSetting = this.portDevice + "," + this.baudrate; else this.NewGps.CommPort = this.commPort;
			this.NewGps.CommunicationBy = this.commType;
			this.NewGps.Baudrate = this.baudrate;
			this.NewGps.HpcName = this.hpcName;
		}
		#endregion
		

		#region 设计器生成

		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlConnectSet));
			this.helpButton1 = new System.Windows.Forms.Button();
			this.helpButton2 = new System.Windows.Forms.Button();
			this.helpButton3 = new System.Windows.Forms.Button();
			this.cmbGpsType = new System.Windows.Forms.ComboBox();
			this.btnHpcHelp = new System.Windows.Forms.Button();
			this.cmbCommType = new System.Windows.Forms.ComboBox();
			this.cmbBaudrate = new System.Windows.Forms.ComboBox();
			this.cmbPort = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtHpcDescription = new System.Windows.Forms.TextBox();
			this.picHpc = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbHpc = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// helpButton1
			// 
			resources.ApplyResources(this.helpButton1, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17138));
			this.helpButton1.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17162);
			this.helpButton1.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// helpButton2
			// 
			resources.ApplyResources(this.helpButton2, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17186));
			this.helpButton2.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17220);
			this.helpButton2.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// helpButton3
			// 
			resources.ApplyResources(this.helpButton3, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17254));
			this.helpButton3.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17288);
			this.helpButton3.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// cmbGpsType
			// 
			resources.ApplyResources(this.cmbGpsType, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17322));
			this.cmbGpsType.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17336);
			// 
			// btnHpcHelp
			// 
			resources.ApplyResources(this.btnHpcHelp, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17350));
			this.btnHpcHelp.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17376);
			this.btnHpcHelp.Click += new System.EventHandler(this.btnHpcHelp_Click);
			// 
			// cmbCommType
			// 
			resources.ApplyResources(this.cmbCommType, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17402));
			this.cmbCommType.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17432);
			// 
			// cmbBaudrate
			// 
			this.cmbBaudrate.Items.Add(resources.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17462)));
			this.cmbBaudrate.Items.Add(resources.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17498)));
			this.cmbBaudrate.Items.Add(resources.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17536)));
			this.cmbBaudrate.Items.Add(resources.GetString(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17574)));
			resources.ApplyResources(this.cmbBaudrate, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17612));
			this.cmbBaudrate.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17636);
			// 
			// cmbPort
			// 
			resources.ApplyResources(this.cmbPort, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17660));
			this.cmbPort.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17676);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17692));
			this.label1.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17708);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17724));
			this.label2.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17740);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17756));
			this.label3.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17772);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17788));
			this.label4.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17804);
			// 
			// txtHpcDescription
			// 
			resources.ApplyResources(this.txtHpcDescription, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17820));
			this.txtHpcDescription.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17850);
			this.txtHpcDescription.ReadOnly = true;
			// 
			// picHpc
			// 
			resources.ApplyResources(this.picHpc, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17880));
			this.picHpc.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17900);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17920));
			this.label5.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17936);
			// 
			// cmbHpc
			// 
			resources.ApplyResources(this.cmbHpc, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17952));
			this.cmbHpc.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17966);
			// 
			// ctlConnectSet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.helpButton1);
			this.Controls.Add(this.helpButton2);
			this.Controls.Add(this.helpButton3);
			this.Controls.Add(this.cmbGpsType);
			this.Controls.Add(this.btnHpcHelp);
			this.Controls.Add(this.cmbCommType);
			this.Controls.Add(this.cmbBaudrate);
			this.Controls.Add(this.cmbPort);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtHpcDescription);
			this.Controls.Add(this.picHpc);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.cmbHpc);
			this.Name = bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(17980);
			resources.ApplyResources(this, bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(18010));
			this.ResumeLayout(false);
		}


		#endregion

		
		private System.Windows.Forms.Button helpButton1;
		private System.Windows.Forms.Button helpButton2;
		private System.Windows.Forms.Button helpButton3;
		private System.Windows.Forms.ComboBox cmbGpsType;
		private System.Windows.Forms.Button btnHpcHelp;
		private System.Windows.Forms.ComboBox cmbCommType;
		private System.Windows.Forms.ComboBox cmbBaudrate;
		private System.Windows.Forms.ComboBox cmbPort;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtHpcDescription;
		private System.Windows.Forms.PictureBox picHpc;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmbHpc;
		#endregion

	}
}
