/*
 * Builds the connection settings dialog and produces the configured QuadatiaGps object. The
 * constructor reads a seven-line settings file, or falls back to defaults found by probing the
 * device, and fills the handheld, link, port, baud and receiver lists. Choosing a handheld in
 * reList rebuilds comList through FillCommTypes, and choosing a link in comList sets
 * CommunicationBy and refills portList. okBtn_Click parses the choices, saves them, and builds
 * NewGps through the factory. When a saved file loads, the constructor runs okBtn_Click itself, so
 * the caller can use the result without showing the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using QUADATIA.CommunicationLibrary.Properties;

namespace QUADATIA.CommunicationLibrary
{
	public class FrmConnectSet : Form
	{
		private bool m_FirstActive;
		/// <summary>
		/// The order of this array is also the order of reList, and Introduce_Click picks its
		/// message by that index, so reordering it changes which text each entry shows.
		/// </summary>
		private readonly string[] receivers=new string[]{"网络移动站","通用手簿","星通手簿","中海达手簿","华星手簿","蓝博手簿","客户定制","快星手簿"};
		/// <summary>
		/// Used as the key of the switches in FillCommTypes and comList_SelectedIndexChanged, so it
		/// must equal one of the receivers entries to get link and port choices.
		/// </summary>
		private string hpcName="通用手簿";
		private GpsCfg.OEM_Type oem;
		private GpsCfg.CommType CommunicationBy=GpsCfg.CommType.BlueTooth_Q5;
		private int baudrate=19200;
		private int commPort=1;
		private string portDevice=string.Empty;
		/// <summary>
		/// When true, the receiver is taken from rover; when false, from oem with rover set to
		/// unknow.
		/// </summary>
		private bool isOtherQUADATIA=true;
		private GpsCfg.QUADATIA_Type rover;
		private string path=string.Empty;
		private Bitmap pictureFile;
		private string description=string.Empty,appDirectory=string.Empty;
		public Form parentForm;

		public QuadatiaGps NewGps;
		#region UI:
		private IContainer components;
		private ComboBox reList;
		private Label label1;
		private PictureBox pictureBox;
		private TextBox txb_Description;
		private Label label2;
		private Label label3;
		private Label label4;
		private Button okBtn;
		private Button otherBtn;
		private ComboBox portList;
		private ComboBox baudList;
		private ComboBox comList;
		private Button introduceBtn;
		private Button CheckUp;
		private Button Export;
		private Label label5;
		private ComboBox roverList;
		private Button AboutDevice;
		private Label label6;
		private Label label7;
		#endregion

		/// <summary>
		/// Set to false after a successful load or a successful OK, and to true when no file exists
		/// or the input is rejected.
		/// </summary>
		public bool isShowDialog=true;

		public FrmConnectSet(Form pForm)
		{
			InitializeComponent();

			parentForm=pForm;

			//读取HPC名称
			// The settings file is kept in the user's "My Documents" folder; appDirectory is the
			// folder of the program.
			path=Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),"unCfg.xml");
			appDirectory=Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			LoadConfig();

			for(int i=0;i<this.receivers.Length;i++)
			{
						reList.Items.Add(receivers[i]);
			}
			foreach(string item in GpsCfg.QUADATIA_Type_String)
			{
				roverList.Items.Add(item);
			}
			roverList.Items.Add("依  CFG 配置");
			foreach(string item in GpsCfg.OEM_String)
			{
				roverList.Items.Add(item);
			}

			// Both handlers are attached before any index is set below, so the selections made
			// here fill the dependent lists the same way a user's click would.
			comList.SelectedIndexChanged+=new EventHandler(comList_SelectedIndexChanged);
			reList.SelectedIndexChanged+=new EventHandler(reList_SelectedIndexChanged);
			// Selecting reList runs FillCommTypes(-1), and that comList change overwrites
			// CommunicationBy. Both the loaded link type and port are therefore saved first and
			// restored afterwards.
			GpsCfg.CommType old=CommunicationBy;
			int oldport=commPort;

			// If the loaded name is not in receivers, IndexOf gives -1 and no handheld is
			// selected.
			reList.SelectedIndex=Array.IndexOf(receivers,hpcName);
			CommunicationBy=old;
			FillCommTypes((int)old);
			
			//RoverOption
			if (isOtherQUADATIA)
			{
				// roverList holds the QUADATIA_Type_String entries first, then the "依  CFG 配置"
				// item, then the OEM_String entries.
				roverList.SelectedIndex = Array.IndexOf(GpsCfg.Quadatia_Types, rover);
			}
			else
			{
				// Example: if QUADATIA_Type_String has 5 entries, oem value 2 maps to index 2 + 5
				// + 1 = 8, which skips the CFG item at index 5.
				roverList.SelectedIndex = (int)oem + GpsCfg.QUADATIA_Type_String.Length + 1;
			}
			
			// The baud items come from resources in InitializeComponent; a saved rate not among
			// them gives -1 and leaves no selection.
			baudList.SelectedIndex=baudList.Items.IndexOf(baudrate.ToString());
			portList.SelectedIndex=portList.Items.IndexOf(oldport.ToString());
			// A device name read from the file replaces the numeric port text, so okBtn_Click sees
			// it as a device rather than a number.
			if (portDevice.Length>0) portList.Text=portDevice;

			if (!isShowDialog)
			{
				// Applies the loaded settings at once, so NewGps and DialogResult are set before
				// the form is ever shown.
				okBtn_Click(new object(),new EventArgs());
			}
		}

        /// <summary>
        /// With a parent, the dialog takes the parent's position and size so that it covers it. On
        /// desktop systems it is hidden while the border changes and then restored to its earlier
        /// visibility.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            if (parentForm != null)
            {
                if (System.Environment.OSVersion.Platform == System.PlatformID.WinCE)
                {
                    this.FormBorderStyle =System.Windows.Forms.FormBorderStyle.None;
                    this.ControlBox = false;
                }
                else
                {
                    bool isVisibl=this.Visible;
                    this.Visible = false;
                    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                    this.ControlBox = true;

                    this.MaximizeBox = false;
                    this.MinimizeBox = true;
                    this.Visible = isVisibl;
                }
                this.Location = parentForm.Location;
                this.Size = parentForm.Size;
            }
            base.OnLoad(e);
        }

		protected override void OnActivated(EventArgs e)
		{
			// Hides the parent on the first activation only; later activations leave it alone.
			if (!m_FirstActive)
			{
				m_FirstActive = true;
				parentForm.Hide();
			}
			base.OnActivated(e);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if (parentForm!=null)
			{
				// Moves the parent to where the dialog was, so the user finds it in the same
				// place.
				parentForm.Location = this.Location;
				parentForm.Show();
			}
			base.OnClosing(e);
		}

		public void LoadConfig()
		{
			LoadConfig(path);
		}
		/// <summary>
		/// The file holds one value per line: handheld name, oem number, link type number, baud,
		/// port number or device text, rover number, and a receiver tag. A missing file loads
		/// defaults and asks for the dialog. A bad number or fewer than seven lines throws, and the
		/// catch loads defaults.
		/// </summary>
		public void LoadConfig(string path)
		{
			if (!File.Exists(path))
			{
				isOtherQUADATIA=true;
				rover=GpsCfg.QUADATIA_Type.V8;
				oem=GpsCfg.OEM_Type.NovAtel;
				DefaultHpcConfig();
				isShowDialog=true;
				return;
			}
			try
			{
				StreamReader sr=File.OpenText(path);
				string[] str=sr.ReadToEnd().Replace("\r","").Split('\n');
				hpcName=str[0];
				oem=(GpsCfg.OEM_Type)int.Parse(str[1]);
				CommunicationBy=(GpsCfg.CommType)int.Parse(str[2]);
				baudrate=int.Parse(str[3]);
				// When the fifth line is not a number, TryParse leaves commPort at 0 and the text
				// is kept as the device.
				portDevice=int.TryParse(str[4],out commPort)?string.Empty:str[4];
				rover=(GpsCfg.QUADATIA_Type)int.Parse(str[5]);
				// Matches the tag that SaveConfig writes when isOtherQUADATIA is true.
				isOtherQUADATIA=(str[6]=="ZHD接收机");
				sr.Close();
				isShowDialog=false;
			}
			catch
			{
				isOtherQUADATIA=true;
				rover=GpsCfg.QUADATIA_Type.V8;
				oem=GpsCfg.OEM_Type.NovAtel;
				baudrate=19200;
				DefaultHpcConfig();
			}
		}

		/// <summary>
		/// On Windows CE, the handheld is chosen by which application folder exists. For the "星通手簿"
		/// case the port number depends on BTSerial.QSeriesType, and a type not listed keeps the
		/// current commPort. Other platforms get a generic serial link on port 1.
		/// </summary>
		public void DefaultHpcConfig()
		{
			if (System.Environment.OSVersion.Platform==System.PlatformID.WinCE)
			{
				if (Directory.Exists(@"/Storage Card/Application/MapInfoPE/images"))
				{
					hpcName="蓝博手簿";
					CommunicationBy=GpsCfg.CommType.BlueTooth_IC;
					commPort=1;
				}
				else if (Directory.Exists(@"/Portable Device/Application/ZHDIC"))
				{
					hpcName="星通手簿";
					CommunicationBy=GpsCfg.CommType.BlueTooth_Q5;
					switch(BTSerial.QSeriesType)
					{
						case BTSerial.QType.QSeries:
						case BTSerial.QType.Q5B:
							commPort=5;
							break;
						case BTSerial.QType.Q1A:
						case BTSerial.QType.Q1B:
							commPort=3;
							break;
						case BTSerial.QType.QM1:
						case BTSerial.QType.QM3:
						case BTSerial.QType.QM3P:
						case BTSerial.QType.IH10:
							commPort=2;
							break;
					}
				}
				else
				{
					hpcName="通用手簿";
					CommunicationBy=GpsCfg.CommType.Serial;
					commPort=1;
				}
			}
			else
			{
				hpcName="通用手簿";
				CommunicationBy=GpsCfg.CommType.Serial;
				commPort=1;
			}
		}

		public void SaveConfig()
		{
			SaveConfig(path);
		}
		public void SaveConfig(string path)
		{
			StreamWriter sw=File.CreateText(path);
			// Writes the same seven-line order that LoadConfig reads. The port line holds the
			// device text when there is one, so LoadConfig's TryParse splits it back the same way.
			sw.WriteLine(hpcName+"\n"+((int)oem)+"\n"+((int)CommunicationBy)+"\n"+baudrate
				+"\n"+(portDevice.Length>0?portDevice:commPort.ToString())+"\n"+((int)rover)+"\n"+(isOtherQUADATIA?"ZHD接收机":"OEM接收机"));
			sw.Close();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (pictureFile == null)
			{
				return;
			}
			ImageAttributes imgAttr = new ImageAttributes();
			//设置图像的背景色或是要处理为透明的颜色
			imgAttr.SetColorKey(pictureFile.GetPixel(0,0), pictureFile.GetPixel(0,0));
			//绘制经过处理的图像
			e.Graphics.DrawImage(
				pictureFile,
				new Rectangle(pictureBox.Left,pictureBox.Top,pictureBox.Width,pictureBox.Height),
				0,
				0,
				pictureFile.Width,
				pictureFile.Height,
				GraphicsUnit.Pixel,
				imgAttr);
		}

		private void reList_SelectedIndexChanged(object sender, EventArgs e)
		{
			FillCommTypes(-1);
		}
		/// <summary>
		/// old is a link type to preselect, or -1 after a user change, which falls to the default
		/// case and selects the first entry. Entry order matters because
		/// comList_SelectedIndexChanged maps the index back to a link type. For "通用手簿", index 0 is
		/// entry [2] and index 1 is entry [1]. Setting SelectedIndex fires that handler, which sets
		/// CommunicationBy and portList.
		/// </summary>
		private void FillCommTypes(int old)
		{
			hpcName=reList.Text;
			comList.Items.Clear();
			switch(hpcName)
			{
				case "通用手簿":
					pictureFile=Resources.general_ce;
					description=Resources.generalCE;
					comList.Items.Add(GpsCfg.CommType_String[2]);
					comList.Items.Add(GpsCfg.CommType_String[1]);

					switch((GpsCfg.CommType)old)
					{
						case GpsCfg.CommType.Serial:
							comList.SelectedIndex=1;
							break;
						case GpsCfg.CommType.BlueTooth_CF:
						default:
							comList.SelectedIndex=0;
							break;
					}
					break;
				case "华星手簿":
					pictureFile=Resources.winmate;
					description=Resources.winmateExM470;
					comList.Items.Add(GpsCfg.CommType_String[1]);
					comList.SelectedIndex=0;
					break;
				case "中海达手簿":
					pictureFile=Resources.general_win8;
					description=Resources.generalWin8_1;
					comList.Items.Add(GpsCfg.CommType_String[1]);
					comList.SelectedIndex=0;
					break;
				case "蓝博手簿":
					pictureFile=Resources.general_win8;
					description=Resources.generalWin7;
					comList.Items.Add(GpsCfg.CommType_String[1]);
					comList.SelectedIndex=0;
					break;
				case "客户定制":
					pictureFile=Resources.zk20_4_c3;
					description=Resources.cus0_4_1;
					comList.Items.Add(GpsCfg.CommType_String[1]);
					comList.SelectedIndex=0;
					break;
				case "快星手簿":
					pictureFile=Resources.zk20_4_c3;
					description=Resources.cusX20;
					comList.Items.Add(GpsCfg.CommType_String[3]);
					comList.SelectedIndex=0;
					break;
				case "星通手簿":
					pictureFile=Resources.winmate_75;
					description=Resources.winmateE75;
					comList.Items.Add(GpsCfg.CommType_String[4]);
					// On these QSeriesType values only the Bluetooth entry is offered.
					if (BTSerial.QSeriesType!=BTSerial.QType.IH10
						&& BTSerial.QSeriesType!=BTSerial.QType.QM1
						&& BTSerial.QSeriesType!=BTSerial.QType.QM3
						&& BTSerial.QSeriesType!=BTSerial.QType.QM3P)
					{
						comList.Items.Add(GpsCfg.CommType_String[0]);
						comList.Items.Add(GpsCfg.CommType_String[1]);
					}
					switch((GpsCfg.CommType)old)
					{
						case GpsCfg.CommType.Serial_Q_Inner:
							comList.SelectedIndex=1;
							break;
						case GpsCfg.CommType.Serial:
							comList.SelectedIndex=2;
							break;
						case GpsCfg.CommType.BlueTooth_Q5:
						default:
							comList.SelectedIndex=0;
							break;
					}
					break;
				case "网络移动站":
					pictureFile=Resources.network_rover;
					description=Resources.g10_net;
					comList.Items.Add(GpsCfg.CommType_String[1]);
					comList.SelectedIndex=0;
					break;
				default:
					break;
			}

			txb_Description.Text=description;
			pictureBox.Image=pictureFile;
			// Repaints so that OnPaintBackground draws the new picture.
			this.Invalidate();
		}
		/// <summary>
		/// Maps the chosen handheld and comList index to CommunicationBy and fills portList with
		/// its choices, then selects the first one. A case that adds nothing leaves CommunicationBy
		/// unchanged and portList empty.
		/// </summary>
		private void comList_SelectedIndexChanged(object sender, EventArgs e)
		{
			portList.Items.Clear();
			switch(hpcName)
			{
				case "通用手簿":
				switch(comList.SelectedIndex)
				{
					case 0://BlueTooth_CF
						CommunicationBy=GpsCfg.CommType.BlueTooth_CF;
						portList.Items.Add("38400");
						break;
					case 1://Serial
						CommunicationBy=GpsCfg.CommType.Serial;
						portList.Items.Add("115200");
						break;
					default:
						break;
				}
				break;
				case "华星手簿":
					CommunicationBy=GpsCfg.CommType.Serial;
					portList.Items.Add("115200");
					portList.Items.Add("57600");
					portList.Items.Add("38400");
					break;
				case "中海达手簿":
					CommunicationBy=GpsCfg.CommType.Serial;
					portList.Items.Add("230400");
					break;
				case "蓝博手簿":
					CommunicationBy=GpsCfg.CommType.Serial;
					portList.Items.Add("460800");
					portList.Items.Add("230400");
					break;
				case "客户定制":
					CommunicationBy=GpsCfg.CommType.Serial;
					portList.Items.Add("115200");
					portList.Items.Add("57600");
					break;
				case "快星手簿":
					CommunicationBy=GpsCfg.CommType.BlueTooth_IC;
					portList.Items.Add("460800");
					break;
				case "星通手簿":
					switch(comList.SelectedIndex)
					{
						case 0:
							switch(BTSerial.QSeriesType)
							{
								case BTSerial.QType.QSeries:
								portList.Items.Add("230400");
								CommunicationBy=GpsCfg.CommType.BlueTooth_Q5;
								break;
								case BTSerial.QType.Q1A:
								portList.Items.Add("460800");
								CommunicationBy=GpsCfg.CommType.BlueTooth_Q5;
								break;
								case BTSerial.QType.Q5B:
								portList.Items.Add("921600");
								CommunicationBy=GpsCfg.CommType.BlueTooth_Stollmann;
								break;
								case BTSerial.QType.Q1B:
								portList.Items.Add("460800");
								CommunicationBy=GpsCfg.CommType.BlueTooth_Stollmann;
								break;
								case BTSerial.QType.QM1:
								case BTSerial.QType.QM3:
								case BTSerial.QType.QM3P:
								case BTSerial.QType.IH10:
								portList.Items.Add("460800");
								CommunicationBy=GpsCfg.CommType.BlueTooth_Stollmann;
								break;
								default:
								portList.Items.Add("230400");
								portList.Items.Add("115200");
								portList.Items.Add("57600");
								break;
							}
							break;
						case 1:
							CommunicationBy=GpsCfg.CommType.Serial_Q_Inner;
							portList.Items.Add("19200");
							break;
						case 2:
							CommunicationBy=GpsCfg.CommType.Serial;
							portList.Items.Add("230400");
							break;
						default:
							break;
					}
					break;
				case "网络移动站":
					CommunicationBy=GpsCfg.CommType.Serial;
					// Adds ports 1 to 17. The last, non-numeric entry is not a number, so
					// okBtn_Click keeps it as device text.
					for(int i=1;i<18;i++)
					{
						portList.Items.Add(i.ToString());
					}
					portList.Items.Add("智能端口");
				break;
				default:
					break;
			}
			if (portList.Items.Count>0) portList.SelectedIndex=0;
		}

		private void okBtn_Click(object sender, EventArgs e)
		{
			// An index equal to Quadatia_Types.Length is treated as the CFG item, and the click
			// does nothing.
			if (roverList.SelectedIndex == GpsCfg.Quadatia_Types.Length)
			{
				return;//依Cfg
			}

			try
			{
				baudrate = int.Parse(baudList.Text);
				// A port that is not a number is a device path, such as /tmp/ttyGNSS.
				portDevice = int.TryParse(portList.Text, out commPort) ? string.Empty : portList.Text.Trim();
				// A port that parses to 0 with no device text is rejected like a parse error.
				if (portDevice.Length == 0 && commPort == 0) throw new FormatException();

				if (roverList.SelectedIndex > GpsCfg.QUADATIA_Type_String.Length)
				{
					isOtherQUADATIA=false;
					rover = GpsCfg.QUADATIA_Type.unknow;
					// Example: with 5 QUADATIA types, index 6 gives oem 0 and index 8 gives oem 2.
					oem=(GpsCfg.OEM_Type)(roverList.SelectedIndex-GpsCfg.Quadatia_Types.Length-1);
				}
				else
				{
					isOtherQUADATIA=true;
					rover = GpsCfg.Quadatia_Types[roverList.SelectedIndex];
					oem=GpsCfg.ToOemType(rover);
				}

				isShowDialog=false;
			}
			catch
			{
				// A port or baud rate that is not usable is reported, and the dialog stays open
				// with the choices as they are.
				isShowDialog=true;
				MessageBox.Show(Resources.enDevice);
				return;
			}
			// Saves only after parsing succeeds, so a rejected entry never overwrites the file.
			SaveConfig();
			NewGps=GetGps();
			// A device is passed as "device,baud", for example "/tmp/ttyGNSS,115200"; otherwise
			// only the numeric port is set.
			if (portDevice.Length>0) NewGps.DeviceSetting=portDevice+","+baudrate; else NewGps.CommPort=commPort;
			NewGps.CommunicationBy=CommunicationBy;
			NewGps.Baudrate=baudrate;
			NewGps.HpcName=hpcName;

			// Ends a modal dialog. When called from the constructor, it only records the result
			// for the caller to read.
			DialogResult=DialogResult.OK;
		}

		private void otherBtn_Click(object sender, EventArgs e)
		{
			DialogResult=DialogResult.Cancel;
		}
		/// <summary>
		/// Uses the rover, CommunicationBy and oem fields as they stand, so call it after they are
		/// loaded or set by okBtn_Click.
		/// </summary>
		public QuadatiaGps GetGps()//建立GPS实体
		{
			return QuadatiaGpsFactory.CreateQuadatiaGps(rover,CommunicationBy,oem);
		}

		/// <summary>
		/// Shared by three buttons; the sender picks which resource text is shown.
		/// </summary>
		private void StartUp_Click(object sender, EventArgs e)
		{
			if (sender==Export)
			{
				MessageBox.Show(Resources.annotateDriver);
			}
			else if (sender==AboutDevice)
			{
				MessageBox.Show(Resources.introDevice);
			}
			else if (sender==CheckUp)
			{
				MessageBox.Show(Resources.enDevice);
			}
		}

		private void Introduce_Click(object sender, EventArgs e)
		{
			// The indexes follow receivers: 1 is "通用手簿", 3 "中海达手簿", 4 "华星手簿" and 6 "客户定制". Other
			// entries show nothing.
			switch(reList.SelectedIndex)
			{
				case 1:
					MessageBox.Show(Resources.annotateMobileYungye);
					break;
				case 3:
					MessageBox.Show(Resources.netRTK);
					break;
				case 4:
					MessageBox.Show(Resources.startup_);
					break;
				case 6:
					MessageBox.Show(Resources.startupQuadatiaSCG1);
					break;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the controls from the form's resources and wires the button handlers. The
		/// baudList items loaded here are the only rates the constructor can select.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmConnectSet));
			this.reList = new ComboBox();
			this.label1 = new Label();
			this.pictureBox = new PictureBox();
			this.txb_Description = new TextBox();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.okBtn = new Button();
			this.otherBtn = new Button();
			this.portList = new ComboBox();
			this.baudList = new ComboBox();
			this.comList = new ComboBox();
			this.introduceBtn = new Button();
			this.CheckUp = new Button();
			this.Export = new Button();
			this.label5 = new Label();
			this.roverList = new ComboBox();
			this.AboutDevice = new Button();
			this.label6 = new Label();
			this.label7 = new Label();
			this.SuspendLayout();
			// 
			// reList
			// 
			resources.ApplyResources(this.reList, "reList");
			this.reList.Name = "reList";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// pictureBox
			// 
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.Name = "pictureBox";
			// 
			// txb_Description
			// 
			resources.ApplyResources(this.txb_Description, "txb_Description");
			this.txb_Description.Name = "txb_Description";
			this.txb_Description.ReadOnly = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// okBtn
			// 
			resources.ApplyResources(this.okBtn, "okBtn");
			this.okBtn.Name = "okBtn";
			this.okBtn.Click += new EventHandler(this.okBtn_Click);
			// 
			// otherBtn
			// 
			resources.ApplyResources(this.otherBtn, "otherBtn");
			this.otherBtn.Name = "otherBtn";
			this.otherBtn.Click += new EventHandler(this.otherBtn_Click);
			// 
			// portList
			// 
			resources.ApplyResources(this.portList, "portList");
			this.portList.Name = "portList";
			// 
			// baudList
			// 
			this.baudList.Items.Add(resources.GetString("baudList.Items"));
			this.baudList.Items.Add(resources.GetString("baudList.Items1"));
			this.baudList.Items.Add(resources.GetString("baudList.Items2"));
			this.baudList.Items.Add(resources.GetString("baudList.Items3"));
			resources.ApplyResources(this.baudList, "baudList");
			this.baudList.Name = "baudList";
			// 
			// comList
			// 
			resources.ApplyResources(this.comList, "comList");
			this.comList.Name = "comList";
			// 
			// introduceBtn
			// 
			resources.ApplyResources(this.introduceBtn, "introduceBtn");
			this.introduceBtn.Name = "introduceBtn";
			this.introduceBtn.Click += new EventHandler(this.Introduce_Click);
			// 
			// CheckUp
			// 
			resources.ApplyResources(this.CheckUp, "CheckUp");
			this.CheckUp.Name = "CheckUp";
			this.CheckUp.Click += new EventHandler(this.StartUp_Click);
			// 
			// Export
			// 
			resources.ApplyResources(this.Export, "Export");
			this.Export.Name = "Export";
			this.Export.Click += new EventHandler(this.StartUp_Click);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// roverList
			// 
			resources.ApplyResources(this.roverList, "roverList");
			this.roverList.Name = "roverList";
			// 
			// AboutDevice
			// 
			resources.ApplyResources(this.AboutDevice, "AboutDevice");
			this.AboutDevice.Name = "AboutDevice";
			this.AboutDevice.Click += new EventHandler(this.StartUp_Click);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.ForeColor = Color.Black;
			this.label6.Name = "label6";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// FrmConnectSet
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.label6);
			this.Controls.Add(this.AboutDevice);
			this.Controls.Add(this.Export);
			this.Controls.Add(this.CheckUp);
			this.Controls.Add(this.roverList);
			this.Controls.Add(this.introduceBtn);
			this.Controls.Add(this.comList);
			this.Controls.Add(this.baudList);
			this.Controls.Add(this.portList);
			this.Controls.Add(this.otherBtn);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txb_Description);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.reList);
			this.Controls.Add(this.label7);
			this.FormBorderStyle = FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmConnectSet";
			this.ResumeLayout(false);
		}
	}
}
