/*
 * Runs the point-store screen. A map shows the corrected receiver position as a heading arrow over
 * an optional DXF background and point libraries, and a panel shows coordinate and RMS labels.
 * Buttons store single, averaged or automatically recorded points. Each GPS fix reaches
 * OnPositionData, which subtracts the regulation offsets, the antenna height and the truckpt
 * shifts, refreshes the labels, recentres the map and asks it to redraw, after which DrawDXF and
 * Draw paint as map handlers. Initialize creates the drawing resources that Release disposes.
 * IsWorking pauses drawing and position handling while dialogs change shared settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI.Controls;
namespace ElviTor
{
	public class ctlStorePoint : QUADATIA.UI.Controls.UserControlEx {
		/// <summary>
		/// Owns the QUADATIA buttons and the info panel, which are built with it, so disposing the
		/// container disposes them too.
		/// </summary>
		private Container components = null;
		protected override void Dispose(bool disposing) {
			// Release runs only on the disposing path and only when the container exists
			// (InitializeComponent creates it). This way the drawing resources and GPS
			// subscriptions are detached before the child components go away.
			if(disposing && components != null) {
                Release();
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region VS.NET产生的代码
		/// <summary>
		/// Each control's Name doubles as its resource key, so ApplyResources takes layout and text
		/// from entries prefixed with that key. Changing a Name without renaming its resource
		/// entries loses that control's layout.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlStorePoint));
            this.lblH = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.txtPointName = new System.Windows.Forms.TextBox();
            this.timerAutoRecord = new System.Windows.Forms.Timer();
            this.mapView = new QUADATIA.UI.Controls.MapCE();
            this.lblYRms = new System.Windows.Forms.Label();
            this.lblXRms = new System.Windows.Forms.Label();
            this.lblHRms = new System.Windows.Forms.Label();
            this.btnZoomIn = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnZoomOut = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnConfig = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnCenter = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnStore = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnAverage = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnAutoRecord = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnIndirect = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnPointsLib = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.imgFullView = new QUADATIA.UI.Controls.ImageButton();
            this.pnlInfo = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.imgBlh = new QUADATIA.UI.Controls.ImageButton();
            this.imgXyh = new QUADATIA.UI.Controls.ImageButton();
            this.btnDxf = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.pnlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblH
            // 
            resources.ApplyResources(this.lblH, "lyUHNY99IJnr6");
            this.lblH.Name = "lyUHNY99IJnr6";
            // 
            // lblX
            // 
            resources.ApplyResources(this.lblX, "lbUnR3s0frt5n");
            this.lblX.Name = "lbUnR3s0frt5n";
            // 
            // lblY
            // 
            resources.ApplyResources(this.lblY, "pnlUGr8Jd7XI22mz");
            this.lblY.Name = "pnlUGr8Jd7XI22mz";
            // 
            // txtPointName
            // 
            resources.ApplyResources(this.txtPointName, "tbZHrXrqTnDUPXdzk7");
            this.txtPointName.Name = "tbZHrXrqTnDUPXdzk7";
            // 
            // timerAutoRecord
            // 
            this.timerAutoRecord.Interval = 1000;
            this.timerAutoRecord.Tick += new System.EventHandler(this.OnAutoRecordTimerTick);
            // 
            // mapView
            // 
            resources.ApplyResources(this.mapView, "mapcePickinggxHAiIDkYg");
            this.mapView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mapView.Name = "mapcePickinggxHAiIDkYg";
            this.mapView.ScaleIndex = 28;
            // 
            // lblYRms
            // 
            resources.ApplyResources(this.lblYRms, "XyM7JijZXctgeuVq");
            this.lblYRms.Name = "XyM7JijZXctgeuVq";
            // 
            // lblXRms
            // 
            resources.ApplyResources(this.lblXRms, "rdkE6dqmIHMqxEzZ");
            this.lblXRms.Name = "rdkE6dqmIHMqxEzZ";
            // 
            // lblHRms
            // 
            resources.ApplyResources(this.lblHRms, "lbUGPiOtWmeyxt4yG");
            this.lblHRms.Name = "lbUGPiOtWmeyxt4yG";
            // 
            // btnZoomIn
            // 
            resources.ApplyResources(this.btnZoomIn, "zhdbPickingOUpg0cXMdEBv4a");
            this.btnZoomIn.AsSwitch = false;
            this.btnZoomIn.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zhdbPickingOUpg0cXMdEBv4a.ButtonBackground")));
            this.btnZoomIn.ButtonBorder = true;
            this.btnZoomIn.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnZoomIn.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnZoomIn.ButtonBorderWidth = 1;
            this.btnZoomIn.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnZoomIn.ButtonTransparanceBackground = false;
            this.btnZoomIn.Checked = false;
            this.btnZoomIn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnZoomIn.FlatApperance = false;
            this.btnZoomIn.ForeColor = System.Drawing.Color.Black;
            this.btnZoomIn.Name = "zhdbPickingOUpg0cXMdEBv4a";
            this.btnZoomIn.Click += new System.EventHandler(this.OnZoomInClick);
            // 
            // btnZoomOut
            // 
            resources.ApplyResources(this.btnZoomOut, "zhdbPickingBRC5iETJkKbMZ3");
            this.btnZoomOut.AsSwitch = false;
            this.btnZoomOut.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zhdbPickingBRC5iETJkKbMZ3.ButtonBackground")));
            this.btnZoomOut.ButtonBorder = true;
            this.btnZoomOut.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnZoomOut.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnZoomOut.ButtonBorderWidth = 1;
            this.btnZoomOut.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnZoomOut.ButtonTransparanceBackground = false;
            this.btnZoomOut.Checked = false;
            this.btnZoomOut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnZoomOut.FlatApperance = false;
            this.btnZoomOut.ForeColor = System.Drawing.Color.Black;
            this.btnZoomOut.Name = "zhdbPickingBRC5iETJkKbMZ3";
            this.btnZoomOut.Click += new System.EventHandler(this.OnZoomOutClick);
            // 
            // btnConfig
            // 
            resources.ApplyResources(this.btnConfig, "zhdbPickingy4QPT8foRi7Mm7p1");
            this.btnConfig.AsSwitch = false;
            this.btnConfig.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zhdbPickingy4QPT8foRi7Mm7p1.ButtonBackground")));
            this.btnConfig.ButtonBorder = true;
            this.btnConfig.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnConfig.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnConfig.ButtonBorderWidth = 1;
            this.btnConfig.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnConfig.ButtonTransparanceBackground = false;
            this.btnConfig.Checked = false;
            this.btnConfig.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConfig.FlatApperance = false;
            this.btnConfig.ForeColor = System.Drawing.Color.Black;
            this.btnConfig.Name = "zhdbPickingy4QPT8foRi7Mm7p1";
            this.btnConfig.Click += new System.EventHandler(this.OnConfigClick);
            // 
            // btnCenter
            // 
            resources.ApplyResources(this.btnCenter, "zhdbPickingcvrWyb5JW5L8");
            this.btnCenter.AsSwitch = false;
            this.btnCenter.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zhdbPickingcvrWyb5JW5L8.ButtonBackground")));
            this.btnCenter.ButtonBorder = true;
            this.btnCenter.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnCenter.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCenter.ButtonBorderWidth = 1;
            this.btnCenter.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCenter.ButtonTransparanceBackground = false;
            this.btnCenter.Checked = false;
            this.btnCenter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCenter.FlatApperance = false;
            this.btnCenter.ForeColor = System.Drawing.Color.Black;
            this.btnCenter.Name = "zhdbPickingcvrWyb5JW5L8";
            this.btnCenter.Click += new System.EventHandler(this.OnCenterClick);
            // 
            // btnStore
            // 
            resources.ApplyResources(this.btnStore, "zhdbPickingAOWqntTrix");
            this.btnStore.AsSwitch = false;
            this.btnStore.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zhdbPickingAOWqntTrix.ButtonBackground")));
            this.btnStore.ButtonBorder = true;
            this.btnStore.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnStore.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnStore.ButtonBorderWidth = 1;
            this.btnStore.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnStore.ButtonTransparanceBackground = false;
            this.btnStore.Checked = false;
            this.btnStore.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStore.FlatApperance = false;
            this.btnStore.ForeColor = System.Drawing.Color.Black;
            this.btnStore.Name = "zhdbPickingAOWqntTrix";
            this.btnStore.Click += new System.EventHandler(this.OnStoreClick);
            // 
            // btnAverage
            // 
            resources.ApplyResources(this.btnAverage, "cvsc0vjPC4pQZJ");
            this.btnAverage.AsSwitch = false;
            this.btnAverage.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("cvsc0vjPC4pQZJ.ButtonBackground")));
            this.btnAverage.ButtonBorder = true;
            this.btnAverage.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnAverage.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnAverage.ButtonBorderWidth = 1;
            this.btnAverage.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnAverage.ButtonTransparanceBackground = false;
            this.btnAverage.Checked = false;
            this.btnAverage.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAverage.FlatApperance = false;
            this.btnAverage.ForeColor = System.Drawing.Color.Black;
            this.btnAverage.Name = "cvsc0vjPC4pQZJ";
            this.btnAverage.Click += new System.EventHandler(this.OnAverageClick);
            // 
            // btnAutoRecord
            // 
            resources.ApplyResources(this.btnAutoRecord, "zhdbPickingtO1Ydyqc2Ds4");
            this.btnAutoRecord.AsSwitch = false;
            this.btnAutoRecord.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zhdbPickingtO1Ydyqc2Ds4.ButtonBackground")));
            this.btnAutoRecord.ButtonBorder = true;
            this.btnAutoRecord.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnAutoRecord.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnAutoRecord.ButtonBorderWidth = 1;
            this.btnAutoRecord.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnAutoRecord.ButtonTransparanceBackground = false;
            this.btnAutoRecord.Checked = false;
            this.btnAutoRecord.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAutoRecord.FlatApperance = false;
            this.btnAutoRecord.ForeColor = System.Drawing.Color.Black;
            this.btnAutoRecord.Name = "zhdbPickingtO1Ydyqc2Ds4";
            this.btnAutoRecord.Click += new System.EventHandler(this.OnAutoRecordClick);
            // 
            // btnIndirect
            // 
            resources.ApplyResources(this.btnIndirect, "zhdbPickingHJvCTbYl8l");
            this.btnIndirect.AsSwitch = false;
            this.btnIndirect.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zhdbPickingHJvCTbYl8l.ButtonBackground")));
            this.btnIndirect.ButtonBorder = true;
            this.btnIndirect.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnIndirect.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnIndirect.ButtonBorderWidth = 1;
            this.btnIndirect.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnIndirect.ButtonTransparanceBackground = false;
            this.btnIndirect.Checked = false;
            this.btnIndirect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIndirect.FlatApperance = false;
            this.btnIndirect.ForeColor = System.Drawing.Color.Black;
            this.btnIndirect.Name = "zhdbPickingHJvCTbYl8l";
            this.btnIndirect.Click += new System.EventHandler(this.OnIndirectClick);
            // 
            // btnPointsLib
            // 
            resources.ApplyResources(this.btnPointsLib, "zhdbPickingcBH9uhskzuZuu");
            this.btnPointsLib.AsSwitch = false;
            this.btnPointsLib.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zhdbPickingcBH9uhskzuZuu.ButtonBackground")));
            this.btnPointsLib.ButtonBorder = true;
            this.btnPointsLib.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnPointsLib.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnPointsLib.ButtonBorderWidth = 1;
            this.btnPointsLib.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnPointsLib.ButtonTransparanceBackground = false;
            this.btnPointsLib.Checked = false;
            this.btnPointsLib.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPointsLib.FlatApperance = false;
            this.btnPointsLib.ForeColor = System.Drawing.Color.Black;
            this.btnPointsLib.Name = "zhdbPickingcBH9uhskzuZuu";
            this.btnPointsLib.Click += new System.EventHandler(this.OnPointsLibClick);
            // 
            // imgFullView
            // 
            resources.ApplyResources(this.imgFullView, "imgWaAndDegree2y5orqH7k");
            this.imgFullView.BorderColor = System.Drawing.Color.Black;
            this.imgFullView.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Flat;
            this.imgFullView.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.imgFullView.ChangeCheckWhenClick = true;
            this.imgFullView.Checked = false;
            this.imgFullView.DrawFocusLine = true;
            this.imgFullView.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.imgFullView.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("imgWaAndDegree2y5orqH7k.ImageDisabled")));
            this.imgFullView.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("imgWaAndDegree2y5orqH7k.ImageEnabled")));
            this.imgFullView.ImageSize = new System.Drawing.Size(0, 0);
            this.imgFullView.IsCheckButton = false;
            this.imgFullView.MoveText = true;
            this.imgFullView.Name = "imgWaAndDegree2y5orqH7k";
            this.imgFullView.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imgFullView.Space = 2;
            this.imgFullView.TransparenceImage = false;
            this.imgFullView.Click += new System.EventHandler(this.OnFullViewClick);
            // 
            // pnlInfo
            // 
            resources.ApplyResources(this.pnlInfo, "pletPrt1QDJwEzh");
            this.pnlInfo.BoardColor = System.Drawing.Color.Black;
            this.pnlInfo.BoardLine = true;
            this.pnlInfo.Controls.Add(this.lblX);
            this.pnlInfo.Controls.Add(this.lblY);
            this.pnlInfo.Controls.Add(this.lblYRms);
            this.pnlInfo.Controls.Add(this.lblH);
            this.pnlInfo.Controls.Add(this.lblXRms);
            this.pnlInfo.Controls.Add(this.lblHRms);
            this.pnlInfo.Name = "pletPrt1QDJwEzh";
            // 
            // imgBlh
            // 
            resources.ApplyResources(this.imgBlh, "imgQNeZWIHJHxZVL1ca");
            this.imgBlh.BorderColor = System.Drawing.Color.Black;
            this.imgBlh.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Flat;
            this.imgBlh.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.imgBlh.ChangeCheckWhenClick = true;
            this.imgBlh.Checked = false;
            this.imgBlh.DrawFocusLine = false;
            this.imgBlh.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.imgBlh.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("imgQNeZWIHJHxZVL1ca.ImageDisabled")));
            this.imgBlh.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("imgQNeZWIHJHxZVL1ca.ImageEnabled")));
            this.imgBlh.ImageSize = new System.Drawing.Size(0, 0);
            this.imgBlh.IsCheckButton = true;
            this.imgBlh.MoveText = true;
            this.imgBlh.Name = "imgQNeZWIHJHxZVL1ca";
            this.imgBlh.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imgBlh.Space = 2;
            this.imgBlh.TransparenceImage = false;
            this.imgBlh.Click += new System.EventHandler(this.OnCoordFormatClick);
            // 
            // imgXyh
            // 
            resources.ApplyResources(this.imgXyh, "imgzE3sTMvDb4Hldkt0w");
            this.imgXyh.BorderColor = System.Drawing.Color.Black;
            this.imgXyh.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Flat;
            this.imgXyh.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.imgXyh.ChangeCheckWhenClick = true;
            this.imgXyh.Checked = true;
            this.imgXyh.DrawFocusLine = false;
            this.imgXyh.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.imgXyh.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("imgzE3sTMvDb4Hldkt0w.ImageDisabled")));
            this.imgXyh.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("imgzE3sTMvDb4Hldkt0w.ImageEnabled")));
            this.imgXyh.ImageSize = new System.Drawing.Size(0, 0);
            this.imgXyh.IsCheckButton = true;
            this.imgXyh.MoveText = true;
            this.imgXyh.Name = "imgzE3sTMvDb4Hldkt0w";
            this.imgXyh.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imgXyh.Space = 2;
            this.imgXyh.TransparenceImage = false;
            this.imgXyh.Click += new System.EventHandler(this.OnCoordFormatClick);
            // 
            // btnDxf
            // 
            resources.ApplyResources(this.btnDxf, "zhdbPickingoAHYg1PVCAcp");
            this.btnDxf.AsSwitch = false;
            this.btnDxf.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("zhdbPickingoAHYg1PVCAcp.ButtonBackground")));
            this.btnDxf.ButtonBorder = true;
            this.btnDxf.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnDxf.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnDxf.ButtonBorderWidth = 1;
            this.btnDxf.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnDxf.ButtonTransparanceBackground = false;
            this.btnDxf.Checked = false;
            this.btnDxf.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDxf.FlatApperance = false;
            this.btnDxf.ForeColor = System.Drawing.Color.Black;
            this.btnDxf.Name = "zhdbPickingoAHYg1PVCAcp";
            this.btnDxf.Click += new System.EventHandler(this.OnDxfClick);
            // 
            // ctlStorePoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnDxf);
            this.Controls.Add(this.imgXyh);
            this.Controls.Add(this.imgBlh);
            this.Controls.Add(this.imgFullView);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.btnCenter);
            this.Controls.Add(this.btnZoomOut);
            this.Controls.Add(this.btnZoomIn);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.btnStore);
            this.Controls.Add(this.btnPointsLib);
            this.Controls.Add(this.btnIndirect);
            this.Controls.Add(this.btnAutoRecord);
            this.Controls.Add(this.btnAverage);
            this.Controls.Add(this.mapView);
            this.Controls.Add(this.txtPointName);
            this.Name = "ctlStorePoint";
            this.pnlInfo.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region MyDef
		/// <summary>
		/// While false, Draw, DrawDXF and OnPositionData return at once. Initialize and the
		/// dialog-opening handlers clear it while they change shared state, then set it back to
		/// true.
		/// </summary>
		public bool IsWorking=true;
		#endregion MyDef
		
		#region private var
		private Label lblX;
		private Label lblY;
		private Label lblH;
		private Label lblXRms;
		private Label lblYRms;
		private Label lblHRms;
		private TextBox txtPointName;
		private QUADATIA.UI.Controls.MapCE mapView;
		private Timer timerAutoRecord;
		private QUADATIA.UI.Controls.QUADATIAButton btnZoomIn;
		private QUADATIA.UI.Controls.QUADATIAButton btnZoomOut;
		private QUADATIA.UI.Controls.QUADATIAButton btnConfig;
		private QUADATIA.UI.Controls.QUADATIAButton btnCenter;
		private QUADATIA.UI.Controls.QUADATIAButton btnStore;
		private QUADATIA.UI.Controls.QUADATIAButton btnAverage;
		private QUADATIA.UI.Controls.QUADATIAButton btnAutoRecord;
		private QUADATIA.UI.Controls.QUADATIAButton btnIndirect;
		private QUADATIA.UI.Controls.QUADATIAButton btnPointsLib;
		private QUADATIA.UI.Controls.ImageButton imgFullView;
		private QUADATIA.UI.Controls.PanelEx pnlInfo;
		private QUADATIA.UI.Controls.ImageButton imgBlh;
		private QUADATIA.UI.Controls.ImageButton imgXyh;
		private QUADATIA.UI.Controls.QUADATIAButton btnDxf;
		/// <summary>
		/// Last corrected geodetic position, written on the UI thread by OnPositionData. B and L
		/// are formatted with Dms for the BLH labels.
		/// </summary>
		private double currentB;
		private double currentL;
		private double currentH;
		/// <summary>
		/// Plane coordinates after BLH2XYh and the truckpt shift. Draw places the position arrow at
		/// currentX/currentY.
		/// </summary>
		private double currentX;
		private double currentY;
		private double currentZ;
		/// <summary>
		/// Client-pixel position of the current point, filled by ToClientPoint in each Draw call.
		/// </summary>
		private int screenX;
		private int screenY;
		/// <summary>
		/// Heading from the direction filter, robust or sensitive by setting. It is combined with
		/// Math.PI/2 and Math.Cos, so it is in radians.
		/// </summary>
		private double azimuth;
		/// <summary>
		/// Created in Initialize, disposed in Release, and shared between Draw and the DXF
		/// background drawing.
		/// </summary>
		private Pen pen;
		private Brush textBrush;
		private Brush greenBrush;
		private Font textFont;
		/// <summary>
		/// Axis-aligned survey-coordinate box that covers the visible screen. It is recomputed on
		/// each Draw and used to cull library points and the position arrow.
		/// </summary>
		private double viewMinX;
		private double viewMinY;
		private double viewMaxX;
		private double viewMaxY;
		/// <summary>
		/// True from a confirmed auto-record dialog until the next toggle or Release. The stop
		/// paths read Document.SurveySet.AutoMode again to decide whether to remove the event
		/// handler or stop the timer, so the mode at stop time picks which hook is undone.
		/// </summary>
		private bool isAutoRecording;
		#endregion private var

		#region constructor code
		/// <summary>
		/// Only builds the child controls; settings, subscriptions and drawing resources come later
		/// in Initialize.
		/// </summary>
		public ctlStorePoint() {
			InitializeComponent();
		}
		#endregion constructor code

		#region Initialize the Control
		/// <summary>
		/// Keeps drawing off until the resources and handlers below are in place. The order
		/// matters: resources before subscriptions, and IsWorking back on before the first position
		/// refresh.
		/// </summary>
		protected override void Initialize() {
			IsWorking=false;
			pen=new Pen(Color.Black);
			textBrush=new SolidBrush(Color.Black);
			greenBrush=new SolidBrush(Color.Green);
			textFont=new Font("Arial",10.0f, FontStyle.Regular);
			// Restores the map centre, scale factor and scale index that Release or OnDxfClick
			// saved into SurveySet.
			mapView.UpdateConvert(Document.SurveySet.CurrentX,Document.SurveySet.CurrentY,Document.SurveySet.CurrentScaleFactor);
            mapView.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
			// DrawDXF is subscribed before Draw. Multicast delegates run in subscription order, so
			// the DXF background paints first and the points and arrow land on top.
			if(Document.SurveySet.dxf.fPath!=null && Document.SurveySet.IsEnableDXFbg)
				mapView.PaintMapCE+=new QUADATIA.Data.DrawObjectHandler(DrawDXF);
			mapView.PaintMapCE+=new QUADATIA.Data.DrawObjectHandler(Draw);
			// Adds exactly one OnPositionData subscription; Release removes one.
			RegGps();
			if(Document.Gps.IsConnected) {
				// With the receiver connected, GPGSV and GST messages are merged into the
				// analyzer's requested logs through MixLog.
				QUADATIA.CommunicationLibrary.RequestLog[] logs = new QUADATIA.CommunicationLibrary.RequestLog[]  {
					new QUADATIA.CommunicationLibrary.RequestLog(QUADATIA.CommunicationLibrary.LogData.GPGSV,
						QUADATIA.CommunicationLibrary.LogType.Message,1,false),
					new QUADATIA.CommunicationLibrary.RequestLog(QUADATIA.CommunicationLibrary.LogData.GST,
						QUADATIA.CommunicationLibrary.LogType.Message,1,false)};
				Document.Analyzer.MixLog(logs);
			}
			// The point name is the family name followed by the current PointID, so family "P" and
			// ID 12 give "P12".
			txtPointName.Text=Document.SurveySet.PointFamilyName+Document.SurveySet.PointID.ToString();
			// Calls the format handler with the button that matches the saved BLHorXYH (0 selects
			// imgBlh). This sets the check states and labels before the first fix arrives.
			OnCoordFormatClick(Document.SurveySet.BLHorXYH==0 ? imgBlh : imgXyh,new System.EventArgs());
			// IsWorking must be true before the next call, or OnPositionData would return at once.
			IsWorking=true;
			// An empty GpsPoint fills the labels and triggers the first map draw without waiting
			// for a real fix.
			OnPositionData(new QUADATIA.CommunicationLibrary.GpsPoint());
		}
		#endregion Initialize the Control

		#region Release
		/// <summary>
		/// Undoes Initialize and any running auto-record, then saves the map centre and scale into
		/// SurveySet for the next Initialize. Removing DrawDXF when it was never added does
		/// nothing, because removing an absent delegate from an event has no effect.
		/// </summary>
		protected override void Release() {
			pen.Dispose();
			textBrush.Dispose();
			greenBrush.Dispose();
			textFont.Dispose();
			Document.GpsMsg.Position.GetNewData-=new QUADATIA.CommunicationLibrary.RealTimeData<QUADATIA.CommunicationLibrary.GpsPoint>.GetNewDataHandler(this.OnPositionData);
			mapView.PaintMapCE-=new QUADATIA.Data.DrawObjectHandler(Draw);
			mapView.PaintMapCE-=new QUADATIA.Data.DrawObjectHandler(DrawDXF);
			if(isAutoRecording) {
				switch(Document.SurveySet.AutoMode) {
					case 0:
					case 1:
						Document.GpsMsg.Position.GetNewData-=new QUADATIA.CommunicationLibrary.RealTimeData<QUADATIA.CommunicationLibrary.GpsPoint>.GetNewDataHandler(this.OnAutoRecordPosition);
						break;
					case 2:
						timerAutoRecord.Enabled=false;
						break;
				}
				// Resets the button image and flag so the screen starts idle next time.
				btnAutoRecord.ButtonBackground=Properties.Resources.AutoRecordIdle;
				isAutoRecording=false;
			}
			Document.SurveySet.CurrentX=mapView.PosConvertor.CenterX;
			Document.SurveySet.CurrentY=mapView.PosConvertor.CenterY;
			Document.SurveySet.CurrentScaleFactor=mapView.PosConvertor.Scale;
			Document.SurveySet.CurrentScaleIndex=mapView.ScaleIndex;
		}
		#endregion Release

		#region Accelerator
		/// <summary>
		/// Several keys share a handler. Store answers to Space, D3, F2 and Return; average to A
		/// and D2; auto-record to R and D1. Ctrl+Up/Down zoom, while the plain arrow keys pan the
		/// map.
		/// </summary>
		protected override void RegistAccelerator() {
			AddKey(btnAverage,Keys.A,new System.EventHandler(OnAverageClick),Properties.Resources.KeyAverage);
			AddKey(btnAutoRecord,Keys.R,new System.EventHandler(OnAutoRecordClick),Properties.Resources.KeyAutoRecord);
			AddKey(btnStore,Keys.Space,new System.EventHandler(OnStoreClick),Properties.Resources.KeyStore);
			AddKey(btnZoomIn,Keys.Up|Keys.Control,new System.EventHandler(OnZoomInClick),Properties.Resources.KeyZoomIn);
			AddKey(btnZoomOut,Keys.Down|Keys.Control,new System.EventHandler(OnZoomOutClick),Properties.Resources.KeyZoomOut);
			AddKey(mapView,Keys.Left,new System.EventHandler(mapView.ViewLeft),Properties.Resources.KeyViewLeft);
			AddKey(mapView,Keys.Right,new System.EventHandler(mapView.ViewRight),Properties.Resources.KeyViewRight);
			AddKey(mapView,Keys.Up,new System.EventHandler(mapView.ViewUp),Properties.Resources.KeyViewUp);
			AddKey(mapView,Keys.Down,new System.EventHandler(mapView.ViewDown),Properties.Resources.KeyViewDown);
			AddKey(btnAverage,Keys.D2,new System.EventHandler(OnAverageClick),Properties.Resources.KeyAverage);
			AddKey(btnAutoRecord,Keys.D1,new System.EventHandler(OnAutoRecordClick),Properties.Resources.KeyAutoRecord);
			AddKey(btnStore,Keys.D3,new System.EventHandler(OnStoreClick),Properties.Resources.KeyStore);
			AddKey(btnStore,Keys.F2,new System.EventHandler(OnStoreClick),Properties.Resources.KeyStore);
			AddKey(btnStore,Keys.Return,new System.EventHandler(OnStoreClick),Properties.Resources.KeyStore);
		}
		#endregion Accelerator

		#region Draw
		/// <summary>
		/// Paint handler for the map. It sets the map rotation, computes the visible box, draws the
		/// enabled point libraries, then draws the position cross and arrow and finally the working
		/// area.
		/// </summary>
		public void Draw(Graphics g,QUADATIA.Data.ScreenPointConvertor convertor) {
			if(!IsWorking) return;
			if(Document.SurveySet.IsRobustAzimuth)
				azimuth=Document.EnvironmentSet.DirectionFilter.GetRobustAzimuth();
			else
				azimuth=Document.EnvironmentSet.DirectionFilter.GetSensitiveAzimuth();
			// The map turns by minus the fixed azimuth, or minus the walking heading. Otherwise it
			// stays unrotated with a rotation of 0.
			if(Document.SurveySet.IsFixAzi)
				mapView.PosConvertor.Rotate=-Document.SurveySet.FixAzi;
			else if(Document.SurveySet.IsWalkingDirection)
				mapView.PosConvertor.Rotate=-azimuth;
			else
				mapView.PosConvertor.Rotate=0;
			// The four screen corners are converted back to survey coordinates, because under
			// rotation the visible area is a rotated rectangle.
			double x1=0,y1=0,x2=0,y2=0,x3=0,y3=0,x4=0,y4=0;
			int width=(int)mapView.PosConvertor.ParentWidth;
			int height=(int)mapView.PosConvertor.ParentHeight;
			convertor.ToSurveyPoint(0,0,ref x1,ref y1);
			convertor.ToSurveyPoint(width,0,ref x2,ref y2);
			convertor.ToSurveyPoint(0,height,ref x3,ref y3);
			convertor.ToSurveyPoint(width,height,ref x4,ref y4);
			// The min/max over all four corners gives an axis-aligned box covering that rectangle.
			// For example, corner x values 10, 20, 12 and 22 give viewMinX 10 and viewMaxX 22.
			viewMinX=Math.Min(Math.Min(x1,x2),Math.Min(x3,x4));
			viewMaxX=Math.Max(Math.Max(x1,x2),Math.Max(x3,x4));
			viewMinY=Math.Min(Math.Min(y1,y2),Math.Min(y3,y4));
			viewMaxY=Math.Max(Math.Max(y1,y2),Math.Max(y3,y4));
			// Each library block returns from the whole method when the receiver is neither
			// connected nor in demo mode. In that case the later libraries, the position marker
			// and the working area are not drawn either.
			if(Document.SurveySet.IsPrintStorePtLib) {
				if(!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo) return;
				Document.ProjectData.ListStore.Visable=Document.SurveySet.IsPrintStorePtLib;
				Document.ProjectData.ListStore.DrawDescription=Document.SurveySet.IsPringDescription;
				Document.ProjectData.ListStore.DrawPointName=Document.SurveySet.IsPrintName;
				Document.ProjectData.ListStore.Draw(g,convertor,viewMinX,viewMinY,viewMaxX,viewMaxY);
			}
			if(Document.SurveySet.IsPrintControlPtLib) {
				if(!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo) return;
				Document.ProjectData.ListControl.Visable=Document.SurveySet.IsPrintControlPtLib;
				Document.ProjectData.ListControl.DrawPointName=Document.SurveySet.IsPrintName;
				Document.ProjectData.ListControl.Draw(g,convertor,viewMinX,viewMinY,viewMaxX,viewMaxY);
			}
			if(Document.SurveySet.IsPrintStakePtLib) {
				if(!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo) return;
				Document.ProjectData.ListStake.Visable=Document.SurveySet.IsPrintStakePtLib;
				Document.ProjectData.ListStake.DrawPointName=Document.SurveySet.IsPrintName;
				Document.ProjectData.ListStake.Draw(g,convertor,viewMinX,viewMinY,viewMaxX,viewMaxY);
			}
			// When disconnected, only the libraries are drawn; the marker and the working area are
			// skipped.
			if(Document.Gps.Status==QUADATIA.CommunicationLibrary.QuadatiaGps.ConnectStatus.Disconnected) return;
			convertor.ToClientPoint(currentX,currentY,ref screenX,ref screenY);
			// The cross spans 2 pixels on each side of the current point, 5 pixels in all.
			if(IsInView(currentX,currentY,viewMinX,viewMinY,viewMaxX,viewMaxY)) {
				g.DrawLine(pen,screenX-2,screenY,screenX+2,screenY);
				g.DrawLine(pen,screenX,screenY-2,screenX,screenY+2);
				// The arrow shape is defined in local pixels pointing along +x. The tip is 17 px
				// ahead, the wings are at (-6, ±6) and the notch is at (-4, 0).
				double tipX=17,tipY=0,leftX=-6,leftY=-6,rightX=-6,rightY=6,backX=-4,backY=0;
				double angle;
				// Screen y grows downward, so -π/2 points the arrow up the screen. In walking mode
				// the map itself is rotated by the heading, so the arrow stays pointing up.
				// Otherwise the azimuth is offset by -π/2 and by any fixed rotation. For azimuth 0
				// and no fixed rotation the angle is -π/2: cos 0, sin -1, and the tip (17, 0)
				// moves to (screenX, screenY-17).
				if(Document.SurveySet.IsFixAzi)
					angle=azimuth-Math.PI/2-Document.SurveySet.FixAzi;
				else if(Document.SurveySet.IsWalkingDirection)
					angle=-Math.PI/2;
				else
					angle=azimuth-Math.PI/2;
				double cos=Math.Cos(angle),sin=Math.Sin(angle),t;
				// Standard 2D rotation followed by translation to the screen point. t holds the
				// original x, because x is overwritten before y is computed.
				t=tipX; tipX=t*cos-tipY*sin+screenX; tipY=t*sin+tipY*cos+screenY;
				t=leftX; leftX=t*cos-leftY*sin+screenX; leftY=t*sin+leftY*cos+screenY;
				t=rightX; rightX=t*cos-rightY*sin+screenX; rightY=t*sin+rightY*cos+screenY;
				t=backX; backX=t*cos-backY*sin+screenX; backY=t*sin+backY*cos+screenY;
				// The four lines form a chevron, running from the wings to the tip and from the
				// wings to the notch.
				g.DrawLine(pen,(int)leftX,(int)leftY,(int)tipX,(int)tipY);
				g.DrawLine(pen,(int)rightX,(int)rightY,(int)tipX,(int)tipY);
				g.DrawLine(pen,(int)leftX,(int)leftY,(int)backX,(int)backY);
				g.DrawLine(pen,(int)rightX,(int)rightY,(int)backX,(int)backY);
			}
			// The working area is drawn last, so it sits above the points and the arrow.
			Document.SurveySet.WorkingArea.DrawWorkArea(g,convertor);
		}
		#endregion Draw
		
		#region log Processor
		/// <summary>
		/// Handles GPS position events. The update runs through Invoke so that labels and the map
		/// change on the control's own thread. Any exception from Invoke, such as when the control
		/// has no window handle, is swallowed.
		/// </summary>
		internal void OnPositionData(QUADATIA.CommunicationLibrary.GpsPoint gp) {
			System.EventHandler evt=delegate(object sender,System.EventArgs e) {			
				// Correction chain: subtract the regulation offsets from the WGS84 B/L/H, subtract
				// the antenna height from H, convert to plane coordinates, then subtract the
				// truckpt shifts.
				currentB=gp.Blh84.B-Document.ProjectData.Regulate.Db;
				currentL=gp.Blh84.L-Document.ProjectData.Regulate.Dl;
				currentH=gp.Blh84.H-Document.ProjectData.Regulate.Dh;
				currentH-=Document.EnvironmentSet.AntCurrent.AntH;
				Document.BLH2XYh(currentB,currentL,currentH,ref currentX,ref currentY,ref currentZ);
				currentX-=Document.ProjectData.truckpt.Dx;
				currentY-=Document.ProjectData.truckpt.Dy;
				currentZ-=Document.ProjectData.truckpt.Dh;
				// May recentre the map on the new plane position, depending on the keep-focus and
				// auto-focus settings.
				AutoAdjustView(mapView.PosConvertor,currentX,currentY);
				// The else below pairs with this connection test, because the inner BLH/XYH test
				// has its own else. When not connected, the labels show fixed texts; when
				// connected, they show values: B/L in DMS or X/Y/Z with 4 decimals.
				if(!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo)
					if(Document.SurveySet.BLHorXYH==0) {
						lblX.Text=Document.StringSystem[154];
						lblY.Text=Document.StringSystem[155];
						lblH.Text=Document.StringSystem[156];
					}else {
						lblX.Text=Document.StringSystem[157];
						lblY.Text=Document.StringSystem[158];
						lblH.Text=Document.StringSystem[159];
					}
				else
					if(Document.SurveySet.BLHorXYH==0) {
					lblX.Text=Document.StringSystem[158]+Dms.ToString(currentB,Dms.StringType.TypeForm1,true,true);
					lblY.Text=Document.StringSystem[159]+Dms.ToString(currentL,Dms.StringType.TypeForm1,true,false);
					lblH.Text=Document.StringSystem[160]+currentH.ToString("f4");
					}else {
						lblX.Text=Document.StringSystem[161]+currentX.ToString("f4");
						lblY.Text=Document.StringSystem[162]+currentY.ToString("f4");
						lblH.Text=Document.StringSystem[163]+currentZ.ToString("f4");
					}
				// RMS values are shown with 3 decimals in every case, including the empty point
				// sent by Initialize.
				lblXRms.Text=Document.StringSystem[164]+gp.XRms.ToString("f3");
				lblYRms.Text=Document.StringSystem[165]+gp.YRms.ToString("f3");
				lblHRms.Text=Document.StringSystem[166]+gp.HRms.ToString("f3");
				// Asks the map to repaint, which runs DrawDXF and Draw.
				mapView.BeginDraw();
			};
			// Checked before marshalling, so no update is queued while a dialog has paused the
			// screen.
			if(!IsWorking) return;
			try{
				this.Invoke(evt);
			}catch {}
		}
		#endregion log Processor

		#region Public Functions
		#region toleranceCheck
		/// <summary>
		/// Fails if HRms exceeds the vertical tolerance, or if either X or Y RMS exceeds the
		/// horizontal tolerance. Values equal to a tolerance pass. For example, HRMSTolerance 0.05
		/// with XRms 0.03 and YRms 0.06 returns false. Position types are then compared by integer
		/// value, and any type above SolutionTolerance fails.
		/// </summary>
		public bool IsToleranceChecked() {
			if(Document.GpsMsg.Position.Data.HRms>Document.SurveySet.VRMSTolerance ||
				Document.GpsMsg.Position.Data.XRms>Document.SurveySet.HRMSTolerance ||
				Document.GpsMsg.Position.Data.YRms>Document.SurveySet.HRMSTolerance )
				return false;
			if((int)Document.GpsMsg.Position.Data.PositionType>(int)Document.SurveySet.SolutionTolerance) return false;
			return true;
		}
		#endregion toleranceCheck
		
		#region IsInScreen
		/// <summary>
		/// The bounds are inclusive. With bounds 0..10, px 10 is in view and px 10.1 is not.
		/// </summary>
		public bool IsInView(double px,double py,double minx,double miny,double maxx,double maxy) {
			if(px>maxx || px<minx || py<miny || py>maxy) return false;
			return true;
		}
		#endregion IsInScreen

		#region AutoAdjustView
		/// <summary>
		/// Used after zooming. It works only when auto-focus is on and the receiver is connected or
		/// in demo mode, and it recomputes the plane position from the latest fix. Writing
		/// RecordMsgPassedMillSeconds here marks the current message as used, so the auto-record
		/// handlers skip that same message.
		/// </summary>
		public void AutoAdjustView(QUADATIA.Data.ScreenPointConvertor convertor) {
			if(Document.SurveySet.IsAutoFocusCurrent) {
				if(!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo) return;
				double b=Document.GpsMsg.Position.Data.Blh84.B-Document.ProjectData.Regulate.Db;
				double l=Document.GpsMsg.Position.Data.Blh84.L-Document.ProjectData.Regulate.Dl;
				double h=Document.GpsMsg.Position.Data.Blh84.H-Document.ProjectData.Regulate.Dh;
				Document.SurveySet.RecordMsgPassedMillSeconds=Document.GpsMsg.Position.PassMiliSecond;
				double x=0,y=0,hh=0;
				Document.BLH2XYh(b,l,h,ref x,ref y,ref hh);
				x-=Document.ProjectData.truckpt.Dx;
				y-=Document.ProjectData.truckpt.Dy;
				hh-=Document.ProjectData.truckpt.Dh;
				// The x half-range uses ParentHeight and the y half-range uses ParentWidth, each
				// divided by Scale. For centre (1000, 2000), height 300, width 240 and scale 2,
				// the box is x 925..1075 and y 1940..2060.
				double minx=convertor.CenterX-0.5*convertor.ParentHeight/convertor.Scale;
				double miny=convertor.CenterY-0.5*convertor.ParentWidth/convertor.Scale;
				double maxx=convertor.CenterX+0.5*convertor.ParentHeight/convertor.Scale;
				double maxy=convertor.CenterY+0.5*convertor.ParentWidth/convertor.Scale;
				// The map recentres only when the position leaves the box, so it does not jump on
				// every small movement.
				if(!IsInView(x,y,minx,miny,maxx,maxy)) {
					mapView.PosConvertor.CenterX=x;
					mapView.PosConvertor.CenterY=y;
				}
			}
		}
		/// <summary>
		/// Keep-focus takes priority and centres on every fix. Otherwise auto-focus centres only
		/// when the position leaves the same height/width box used above. With neither setting on,
		/// the view is left unchanged.
		/// </summary>
		public void AutoAdjustView(QUADATIA.Data.ScreenPointConvertor convertor,double X,double Y) {
			if(Document.SurveySet.IsKeepFocusCurrent) {
				mapView.PosConvertor.CenterX=X;
				mapView.PosConvertor.CenterY=Y;
				return;
			}
			if(Document.SurveySet.IsAutoFocusCurrent) {
				double minx=convertor.CenterX-0.5*convertor.ParentHeight/convertor.Scale;
				double miny=convertor.CenterY-0.5*convertor.ParentWidth/convertor.Scale;
				double maxx=convertor.CenterX+0.5*convertor.ParentHeight/convertor.Scale;
				double maxy=convertor.CenterY+0.5*convertor.ParentWidth/convertor.Scale;
				if(!IsInView(X,Y,minx,miny,maxx,maxy)) {
					mapView.PosConvertor.CenterX=X;
					mapView.PosConvertor.CenterY=Y;
					}
			}
		}
		#endregion AutoAdjustView
		
		#region full view
		/// <summary>
		/// Fits the map to the union of every enabled point library that has points, the current
		/// fix and the DXF extents. b records whether any extent has been taken: the first
		/// contributor sets the bounds and later ones only widen them. For example, store points
		/// spanning x 0..100 plus a fix at x 150 give fLeft 0 and fRight 150. If nothing
		/// contributes, all four bounds stay 0.
		/// </summary>
		private void OnFullViewClick(object sender, System.EventArgs e) {
			double fLeft=0,fRight=0,fBottom=0,fTop=0;
			bool b=false;
			if(Document.SurveySet.IsPrintStorePtLib && Document.ProjectData.ListStore.Count>0) {
				fRight=Document.ProjectData.ListStore.Xmax;
				fLeft=Document.ProjectData.ListStore.Xmin;
				fTop=Document.ProjectData.ListStore.Ymax;
				fBottom=Document.ProjectData.ListStore.Ymin;
				b=true;
			}
			if(Document.SurveySet.IsPrintControlPtLib && Document.ProjectData.ListControl.Count>0) {
				if(!b) {
					fRight=Document.ProjectData.ListControl.Xmax;
					fLeft=Document.ProjectData.ListControl.Xmin;
					fTop=Document.ProjectData.ListControl.Ymax;
					fBottom=Document.ProjectData.ListControl.Ymin;
					b=true;
				}else {
					fRight=Math.Max(fRight,Document.ProjectData.ListControl.Xmax);
					fLeft=Math.Min(fLeft,Document.ProjectData.ListControl.Xmin);
					fTop=Math.Max(fTop,Document.ProjectData.ListControl.Ymax);
					fBottom=Math.Min(fBottom,Document.ProjectData.ListControl.Ymin);
				}
			}
			// The current fix counts when connected with a non-null position type, or in demo
			// mode.
			if((Document.EnvironmentSet.Gps.IsConnected &&
				Document.GpsMsg.Position.Data.PositionType!=QUADATIA.GpsPositionType.NullPosition) ||
				Document.EnvironmentSet.Gps.IsDemo)
            {
                XYH xyh;
                xyh=new XYH();
                Document.BLH2XYh(Document.GpsMsg.Position.Data.Blh84,ref xyh);
                if(!b) {
                    fLeft=fRight=xyh.x;
                    fBottom=fTop=xyh.y;
                    b=true;
                }else {
                    fRight=Math.Max(fRight,xyh.x);
                    fLeft=Math.Min(fLeft,xyh.x);
                    fTop=Math.Max(fTop,xyh.y);
                    fBottom=Math.Min(fBottom,xyh.y);
                }
            }
			// The DXF header extents are applied last; they replace the bounds when nothing else
			// contributed.
			if(Document.SurveySet.dxf.fPath!=null && Document.SurveySet.IsEnableDXFbg) {
				fLeft=b ? Math.Min(fLeft,Document.SurveySet.dxf.header.EXTMIN.x) : Document.SurveySet.dxf.header.EXTMIN.x;
				fRight=b ? Math.Max(fRight,Document.SurveySet.dxf.header.EXTMAX.x) : Document.SurveySet.dxf.header.EXTMAX.x;
				fBottom=b ? Math.Min(fBottom,Document.SurveySet.dxf.header.EXTMIN.y) : Document.SurveySet.dxf.header.EXTMIN.y;
				fTop=b ? Math.Max(fTop,Document.SurveySet.dxf.header.EXTMAX.y) : Document.SurveySet.dxf.header.EXTMAX.y;
			}
			mapView.AutoAdjustView(fLeft,fRight,fBottom,fTop);
			mapView.BeginDraw();
		}
		#endregion full view
		
		#region format blh
		/// <summary>
		/// Shared by imgBlh and imgXyh. Any sender other than imgBlh selects XYH. The result is
		/// stored in BLHorXYH as 0 for BLH and 1 for XYH.
		/// </summary>
		private void OnCoordFormatClick(object sender, System.EventArgs e) {
			imgXyh.Checked=!(sender==imgBlh);
			imgBlh.Checked=!imgXyh.Checked;
			Document.SurveySet.BLHorXYH=imgBlh.Checked ? 0:1;
			// The latest fix is read and given the same regulation and antenna corrections as in
			// OnPositionData, for the XYH labels below.
			QUADATIA.CommunicationLibrary.GpsPoint gp=Document.GpsMsg.Position.Data;
			gp.Blh84.B-=Document.ProjectData.Regulate.Db;
			gp.Blh84.L-=Document.ProjectData.Regulate.Dl;
			gp.Blh84.H-=Document.ProjectData.Regulate.Dh;
			gp.Blh84.H-=Document.EnvironmentSet.AntCurrent.AntH;
			// When not connected, fixed texts are shown. When connected, BLH shows the
			// currentB/L/H values kept by OnPositionData, while XYH converts the corrected fix
			// here and subtracts the truckpt shifts.
			if(!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo) {
				if(imgBlh.Checked) {
					lblX.Text=Document.StringSystem[167];
					lblY.Text=Document.StringSystem[168];
					lblH.Text=Document.StringSystem[169];
				}else {
					lblX.Text=Document.StringSystem[170];
					lblY.Text=Document.StringSystem[171];
					lblH.Text=Document.StringSystem[172];
				}
				lblXRms.Text=Document.StringSystem[173];
				lblYRms.Text=Document.StringSystem[174];
				lblHRms.Text=Document.StringSystem[175];
			}else {
				if(imgBlh.Checked) {
					lblX.Text=Document.StringSystem[176]+QUADATIA.Data.Dms.ToString(currentB,QUADATIA.Data.Dms.StringType.TypeForm1,true,true);
					lblY.Text=Document.StringSystem[177]+QUADATIA.Data.Dms.ToString(currentL,QUADATIA.Data.Dms.StringType.TypeForm1,true,false);
					lblH.Text=Document.StringSystem[178]+currentH.ToString("f4");
				}else {
					XYH xyh=new XYH();
					Document.BLH2XYh(gp.Blh84,ref xyh);
					xyh.x-=Document.ProjectData.truckpt.Dx;
					xyh.y-=Document.ProjectData.truckpt.Dy;
					xyh.h-=Document.ProjectData.truckpt.Dh;
					lblX.Text=Document.StringSystem[179]+xyh.x.ToString("f4");
					lblY.Text=Document.StringSystem[180]+xyh.y.ToString("f4");
					lblH.Text=Document.StringSystem[181]+xyh.h.ToString("f4");
				}
			}
			// RMS labels are refreshed from the fix in both the connected and disconnected cases.
			lblXRms.Text=Document.StringSystem[182]+gp.XRms.ToString("f3");
			lblYRms.Text=Document.StringSystem[183]+gp.YRms.ToString("f3");
			lblHRms.Text=Document.StringSystem[184]+gp.HRms.ToString("f3");
		}
		#endregion format blh

		#region RegGps
		/// <summary>
		/// Each call adds another subscription, and a C# event calls every subscription, so calling
		/// it twice would handle each fix twice.
		/// </summary>
		public void RegGps() {
			Document.GpsMsg.Position.GetNewData+=new QUADATIA.CommunicationLibrary.RealTimeData<QUADATIA.CommunicationLibrary.GpsPoint>.GetNewDataHandler(this.OnPositionData);
		}
		#endregion RegGps

		#region DrawDXF
		/// <summary>
		/// Draws the DXF background with the pen, brush and font shared with Draw, and is skipped
		/// while IsWorking is false.
		/// </summary>
		public void DrawDXF(Graphics g,QUADATIA.Data.ScreenPointConvertor convertor) {
			if(!IsWorking) return;
			Document.SurveySet.dxf.Draw(g,pen,textBrush,textFont,convertor);
		}
		#endregion DrawDXF

		#region Menu Event Processer
		/// <summary>
		/// "dxf Setting" Event Processer
		/// </summary>
		private void OnDxfClick(object sender, System.EventArgs e) {
			// Pauses drawing and saves the map state, because the DXF dialog may change the file
			// or the background setting. The DXF handler is detached and buffered drawing is
			// disabled while the dialog is open.
			IsWorking=false;
			Document.SurveySet.CurrentX=mapView.PosConvertor.CenterX;
			Document.SurveySet.CurrentY=mapView.PosConvertor.CenterY;
			Document.SurveySet.CurrentScaleFactor=mapView.PosConvertor.Scale;
			Document.SurveySet.CurrentScaleIndex=mapView.ScaleIndex;
			mapView.PaintMapCE-=new QUADATIA.Data.DrawObjectHandler(DrawDXF);
			Document.SurveySet.dxf.IsDrawBuffer=false;
			frmDXF.Instance.ShowDialog(this);
			// If a DXF is still set and enabled, the saved view is restored. Draw is removed and
			// re-added after DrawDXF so that the background paints first. If the DXF is disabled,
			// Draw remains the only handler.
			if(Document.SurveySet.dxf.fPath!=null && Document.SurveySet.IsEnableDXFbg) {
				mapView.UpdateConvert(Document.SurveySet.CurrentX,Document.SurveySet.CurrentY,Document.SurveySet.CurrentScaleFactor);
			    mapView.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
				mapView.PaintMapCE-=new QUADATIA.Data.DrawObjectHandler(Draw);
				mapView.PaintMapCE+=new QUADATIA.Data.DrawObjectHandler(DrawDXF);
				mapView.PaintMapCE+=new QUADATIA.Data.DrawObjectHandler(Draw);
				mapView.BeginDraw();
			}
			// Buffered DXF drawing and the screen resume whether or not the dialog changed
			// anything.
			Document.SurveySet.dxf.IsDrawBuffer=true;
			IsWorking=true;
		}

		#endregion Menu Event Processer

		#region Allow timer auto setting
		/// <summary>
		/// Toggles auto-recording. Starting needs OK from the settings dialog. Modes 0 and 1 record
		/// on position events filtered by distance; mode 2 records on a timer.
		/// </summary>
		private void OnAutoRecordClick(object sender, System.EventArgs e) {
			if(!isAutoRecording) {
				Cursor.Current=Cursors.WaitCursor;
				frmAutoRecord dlg=new frmAutoRecord();
				Cursor.Current=Cursors.Default;
				dlg.Boss=this;
				if(dlg.ShowDialog()!=DialogResult.OK) return;
				btnAutoRecord.ButtonBackground=Properties.Resources.AutoRecordRunning;
				isAutoRecording=true;
				switch(Document.SurveySet.AutoMode) {
					case 0:
					case 1:
						Document.GpsMsg.Position.GetNewData+=new QUADATIA.CommunicationLibrary.RealTimeData<QUADATIA.CommunicationLibrary.GpsPoint>.GetNewDataHandler(this.OnAutoRecordPosition);
						break;
					case 2:
						// The cast binds to AutoRecordPace before the multiplication, so whole
						// seconds are used: a pace of 5 gives 5000 ms and 2.5 gives 2000 ms.
						timerAutoRecord.Interval=(int)Document.SurveySet.AutoRecordPace*1000;
						timerAutoRecord.Enabled=true;
						break;
				}
				return;
			}
			// The stop path, reached when already recording: it removes the handler or stops the
			// timer that matches the current mode.
			switch(Document.SurveySet.AutoMode) {
				case 0:
				case 1:
					Document.GpsMsg.Position.GetNewData-=new QUADATIA.CommunicationLibrary.RealTimeData<QUADATIA.CommunicationLibrary.GpsPoint>.GetNewDataHandler(this.OnAutoRecordPosition);
					break;
				case 2:
					timerAutoRecord.Enabled=false;
					break;
			}
			btnAutoRecord.ButtonBackground=Properties.Resources.AutoRecordIdle;
			isAutoRecording=false;
		}
		/// <summary>
		/// Timer-mode recorder. A Windows Forms timer ticks on the UI thread, so the name box is
		/// updated directly. A tick is skipped when disconnected, when the position message is the
		/// same one already recorded (PassMiliSecond unchanged), or when the tolerances fail.
		/// </summary>
		private void OnAutoRecordTimerTick(object sender, System.EventArgs e) {
			if(!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo) return;
			if(Document.GpsMsg.Position.PassMiliSecond==Document.SurveySet.RecordMsgPassedMillSeconds) return;
			if(!IsToleranceChecked()) return;
			double b=Document.GpsMsg.Position.Data.Blh84.B-Document.ProjectData.Regulate.Db;
			double l=Document.GpsMsg.Position.Data.Blh84.L-Document.ProjectData.Regulate.Dl;
			double h=Document.GpsMsg.Position.Data.Blh84.H-Document.ProjectData.Regulate.Dh;
			h-=Document.EnvironmentSet.AntCurrent.AntH;
			QUADATIA.GpsPositionType gpt=Document.GpsMsg.Position.Data.PositionType;
			double xrms=Document.GpsMsg.Position.Data.XRms;
			double yrms=Document.GpsMsg.Position.Data.YRms;
			double hrms=Document.GpsMsg.Position.Data.HRms;
			System.DateTime st=Document.GpsMsg.Time.Data;
			Document.SurveySet.RecordMsgPassedMillSeconds=Document.GpsMsg.Position.PassMiliSecond;
			double x=0,y=0,hh=0;
			Document.BLH2XYh(b,l,h,ref x,ref y,ref hh);
			x-=Document.ProjectData.truckpt.Dx;
			y-=Document.ProjectData.truckpt.Dy;
			hh-=Document.ProjectData.truckpt.Dh;
			// PointID is incremented before naming, so with ID 12 the stored point is named with
			// 13.
			Document.SurveySet.PointID++;
			QUADATIA.Data.StorePoint newPt=new QUADATIA.Data.StorePoint();
			newPt.PointName=Document.SurveySet.PointFamilyName+Document.SurveySet.PointID.ToString();
			newPt.Description=Document.SurveySet.PointDescription;
			newPt.Blh84.B=b;
			newPt.Blh84.L=l;
			newPt.Blh84.H=h;
			newPt.Xyh.x=x;
			newPt.Xyh.y=y;
			newPt.Xyh.h=hh;
			newPt.AntHeight=Document.EnvironmentSet.AntCurrent.AntH;
			newPt.Solution=(int)gpt;
			newPt.Hrms=hrms;
			newPt.Xrms=xrms;
			newPt.Yrms=yrms;
			newPt.StoreTime[0]=st.ToString(Document.StringSystem[185]);
			newPt.StoreTime[1]=st.ToString(Document.StringSystem[186]);
			newPt.Pdop=Document.GpsMsg.Pdop.Data;
			newPt.Svs=Document.GpsMsg.Position.Data.TrackNum[0];
			newPt.SvsShared=Document.GpsMsg.Position.Data.SharedNum;
			newPt.DiffAge=Document.GpsMsg.Position.Data.log;
			// Each point is added to the in-memory store list and appended to the project file.
			Document.ProjectData.ListStore.Add(newPt);
			Document.ProjectData.ListStore.AppendFile(newPt);
			if(Document.ProjectData.ListStore.Count>0)
				txtPointName.Text=Document.SurveySet.PointFamilyName+Document.SurveySet.PointID.ToString();
		}
		/// <summary>
		/// Distance-mode recorder, run on GPS events. It reads Document.GpsMsg.Position.Data rather
		/// than its argument. RecordMsgPassedMillSeconds is written before the distance test, so a
		/// message rejected for distance still counts as used.
		/// </summary>
		private void OnAutoRecordPosition(QUADATIA.CommunicationLibrary.GpsPoint currentGpsPoint) {
			if(!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo) return;
			if(Document.GpsMsg.Position.PassMiliSecond==Document.SurveySet.RecordMsgPassedMillSeconds) return;
			if(!IsToleranceChecked()) return;
			double b=Document.GpsMsg.Position.Data.Blh84.B-Document.ProjectData.Regulate.Db;
			double l=Document.GpsMsg.Position.Data.Blh84.L-Document.ProjectData.Regulate.Dl;
			double h=Document.GpsMsg.Position.Data.Blh84.H-Document.ProjectData.Regulate.Dh;
			h-=Document.EnvironmentSet.AntCurrent.AntH;
			QUADATIA.GpsPositionType gpt=Document.GpsMsg.Position.Data.PositionType;
			double xrms=Document.GpsMsg.Position.Data.XRms;
			double yrms=Document.GpsMsg.Position.Data.YRms;
			double hrms=Document.GpsMsg.Position.Data.HRms;
			System.DateTime st=Document.GpsMsg.Time.Data;
			Document.SurveySet.RecordMsgPassedMillSeconds=Document.GpsMsg.Position.PassMiliSecond;
			double x=0,y=0,hh=0;
			Document.BLH2XYh(b,l,h,ref x,ref y,ref hh);
			x-=Document.ProjectData.truckpt.Dx;
			y-=Document.ProjectData.truckpt.Dy;
			hh-=Document.ProjectData.truckpt.Dh;
			//Distance to previous point
			double dis=0.0,lastx=0.0,lasty=0.0,lastz=0.0;
			// With an empty store list, the first point is stored without a distance test. Mode 0
			// uses horizontal distance and mode 1 uses 3D distance. From (0,0,0) to (3,4,12), mode
			// 0 measures 5 and mode 1 measures 13, so with a pace of 10 only mode 1 stores.
			if(Document.ProjectData.ListStore.Count>0) {
				switch(Document.SurveySet.AutoMode) {
					case 0:
						lastx=Document.ProjectData.ListStore[Document.ProjectData.ListStore.Count-1].Xyh.x;
						lasty=Document.ProjectData.ListStore[Document.ProjectData.ListStore.Count-1].Xyh.y;
						dis=Math.Sqrt((x-lastx)*(x-lastx)+(y-lasty)*(y-lasty));
						if(dis<Document.SurveySet.AutoRecordPace) return;
						break;
					case 1:
						lastx=Document.ProjectData.ListStore[Document.ProjectData.ListStore.Count-1].Xyh.x;
						lasty=Document.ProjectData.ListStore[Document.ProjectData.ListStore.Count-1].Xyh.y;
						lastz=Document.ProjectData.ListStore[Document.ProjectData.ListStore.Count-1].Xyh.h;
						dis=Math.Sqrt((x-lastx)*(x-lastx)+(y-lasty)*(y-lasty)+(hh-lastz)*(hh-lastz));
						if(dis<Document.SurveySet.AutoRecordPace) return;
						break;
				}
			}
			Document.SurveySet.PointID++;
			QUADATIA.Data.StorePoint newPt=new QUADATIA.Data.StorePoint();
			newPt.PointName=Document.SurveySet.PointFamilyName+Document.SurveySet.PointID.ToString();
			newPt.Description=Document.SurveySet.PointDescription;
			newPt.Blh84.B=b;
			newPt.Blh84.L=l;
			newPt.Blh84.H=h;
			newPt.Xyh.x=x;
			newPt.Xyh.y=y;
			newPt.Xyh.h=hh;
			newPt.AntHeight=Document.EnvironmentSet.AntCurrent.AntH;
			newPt.Solution=(int)gpt;
			newPt.Hrms=hrms;
			newPt.Xrms=xrms;
			newPt.Yrms=yrms;
			newPt.Pdop=Document.GpsMsg.Pdop.Data;
			newPt.Svs=Document.GpsMsg.Position.Data.TrackNum[0];
			newPt.SvsShared=Document.GpsMsg.Position.Data.SharedNum;
			newPt.DiffAge=Document.GpsMsg.Position.Data.log;
			newPt.StoreTime[0]=st.ToString(Document.StringSystem[187]);
			newPt.StoreTime[1]=st.ToString(Document.StringSystem[188]);
			Document.ProjectData.ListStore.Add(newPt);
			Document.ProjectData.ListStore.AppendFile(newPt);
			// The name box is updated through Invoke, because this handler is driven by the GPS
			// event rather than the UI.
			InvokeUpdatePointName();
		}
		#endregion Allow timer auto setting
		#region Update Point ID invoke
		/// <summary>
		/// Marshals the name refresh to the control's thread; exceptions from Invoke are swallowed.
		/// </summary>
		private void InvokeUpdatePointName() {
			System.EventHandler delg=new System.EventHandler(UpdatePointName);
			try{
				this.Invoke(delg);
			}catch {}
		}
		private void UpdatePointName(object sender,System.EventArgs e) {
			txtPointName.Text=Document.SurveySet.PointFamilyName+Document.SurveySet.PointID.ToString();
		}
		#endregion Update Point ID invoke

		#region private function
		/// <summary>
		/// Manual store. It refuses when disconnected. When tolerances fail it asks first, with
		/// Cancel as the default button. The button and drawing are paused while the point is built
		/// and edited, and restored whatever the editor returns.
		/// </summary>
		private void OnStoreClick(object sender, EventArgs e)
        {
            if (Document.Gps.Status == QUADATIA.CommunicationLibrary.QuadatiaGps.ConnectStatus.Disconnected)
            {
                MessageBox.Show(Properties.Resources.GpsNotConnected);
                return;
            }
            DialogResult dg;
            if (!IsToleranceChecked())
            {
                dg = MessageBox.Show(Properties.Resources.ToleranceExceeded, Properties.Resources.PromptCaption,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dg == DialogResult.Cancel) return;
            }
            this.btnStore.Enabled = false;
            IsWorking = false;
            QUADATIA.CommunicationLibrary.GpsPoint gp = Document.GpsMsg.Position.Data;
            QUADATIA.Data.StorePoint newPt = new QUADATIA.Data.StorePoint();
            newPt.PointName = Document.SurveySet.PointFamilyName + Document.SurveySet.PointID.ToString();
            newPt.AntHeight = Document.EnvironmentSet.AntCurrent.AntH;
            newPt.Blh84.B = gp.Blh84.B - Document.ProjectData.Regulate.Db;
            newPt.Blh84.L = gp.Blh84.L - Document.ProjectData.Regulate.Dl;
            // The stored height subtracts both the regulation offset and the antenna height from
            // the raw WGS84 height.
            newPt.Blh84.H = gp.Blh84.H - Document.ProjectData.Regulate.Dh - newPt.AntHeight;

            Document.BLH2XYh(newPt.Blh84, ref newPt.Xyh);
            newPt.Xyh.x -= Document.ProjectData.truckpt.Dx;
            newPt.Xyh.y -= Document.ProjectData.truckpt.Dy;
            newPt.Xyh.h -= Document.ProjectData.truckpt.Dh;
            // Both time entries get the same timestamp, because a single fix has no separate start
            // and end.
            newPt.StoreTime[0] = newPt.StoreTime[1] = Document.GpsMsg.Time.Data.ToString(Document.StringSystem[191]);
            newPt.Xrms = gp.XRms;
            newPt.Yrms = gp.YRms;
            newPt.Hrms = gp.HRms;
            newPt.Solution = (int)gp.PositionType;
            newPt.AverageTimes = 1;
            newPt.Description = (Document.SurveySet.IsUseCurrentMileAsPointStation == false
                ? Document.SurveySet.PointDescription
                : Document.SurveySet.RoadStakePtSamplingStation.ToString());
            newPt.DiffAge = gp.log;
            newPt.Pdop = Document.GpsMsg.Pdop.Data;
            newPt.Svs = Document.GpsMsg.Position.Data.TrackNum[0];
            newPt.SvsShared = Document.GpsMsg.Position.Data.SharedNum;
            // Marks this message as used, so auto-record handlers skip it.
            Document.SurveySet.RecordMsgPassedMillSeconds = Document.GpsMsg.Position.PassMiliSecond;

            DialogResult dds = frmStorePointEditor.Instance.ShowDialog(newPt,this);
			this.btnStore.Enabled=true;
			IsWorking=true;
			// Only an OK from the editor adds the point to the list and appends it to the file.
			if(dds!=DialogResult.OK) return;
			Document.ProjectData.ListStore.Add(newPt);
			Document.ProjectData.ListStore.AppendFile(newPt);
			mapView.BeginDraw();
			txtPointName.Text=newPt.PointName;
		}
		/// <summary>
		/// Stores an averaged point from the averaging dialog. That dialog supplies the BLH/XYH,
		/// the start and end times, and the spreads that are stored as RMS. Only the solution type
		/// is checked against the tolerance here, not the RMS values. DiffAge is set to 0, and the
		/// editor must return OK before the point is saved.
		/// </summary>
		private void OnAverageClick(object sender, EventArgs e) {
			if(!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo) {
				MessageBox.Show(Properties.Resources.GpsNotConnected);
				return;
			}
			if(frmAverage.Instance.ShowDialog(this)!=DialogResult.OK) return;
			if((int)frmAverage.Instance.PositionType>(int)Document.SurveySet.SolutionTolerance) {
				DialogResult dg=MessageBox.Show(Properties.Resources.ToleranceExceeded, Properties.Resources.PromptCaption,
					MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if(dg==DialogResult.Cancel) return;
			}
			QUADATIA.Data.StorePoint newPt=new QUADATIA.Data.StorePoint();
			newPt.PointName=Document.SurveySet.PointFamilyName+Document.SurveySet.PointID.ToString();
			newPt.Blh84=frmAverage.Instance.AverageBLH;
			newPt.Xyh=frmAverage.Instance.AverageXYH;
			newPt.AntHeight=Document.EnvironmentSet.AntCurrent.AntH;
			newPt.StoreTime[0]=frmAverage.Instance.DtBegin.ToString(Document.StringSystem[211]);
			newPt.StoreTime[1]=frmAverage.Instance.DtEnd.ToString(Document.StringSystem[212]);
			newPt.Xrms=frmAverage.Instance.DeltaX;
			newPt.Yrms=frmAverage.Instance.DeltaY;
			newPt.Hrms=frmAverage.Instance.DeltaH;
			newPt.Solution=(int)frmAverage.Instance.PositionType;
			newPt.AverageTimes=frmAverage.Instance.AverageTime;
			newPt.Description=(Document.SurveySet.IsUseCurrentMileAsPointStation==false
				? Document.SurveySet.PointDescription
				: Document.SurveySet.RoadStakePtSamplingStation.ToString());
			newPt.DiffAge=0;
			newPt.Pdop=Document.GpsMsg.Pdop.Data;
			newPt.Svs=Document.GpsMsg.Position.Data.TrackNum[0];
			newPt.SvsShared=Document.GpsMsg.Position.Data.SharedNum;
			if(frmStorePointEditor.Instance.ShowDialog(newPt,this)!=DialogResult.OK) return;
			Document.ProjectData.ListStore.Add(newPt);
			Document.ProjectData.ListStore.AppendFile(newPt);
			mapView.BeginDraw();
			txtPointName.Text=newPt.PointName;
		}
		/// <summary>
		/// Hosts a new ctlIndirect inside a modal frmFrame and disposes the frame once the dialog
		/// closes. The wait cursor covers construction.
		/// </summary>
		private void OnIndirectClick(object sender, EventArgs e) {
			Cursor.Current=Cursors.WaitCursor;
			ctlIndirect indirect=new ctlIndirect();
			frmFrame frame=new frmFrame(indirect);
			frame.Caption=Properties.Resources.IndirectCaption;
			Cursor.Current=Cursors.Default;
			frame.Boss=this;
			frame.ShowDialog();
			frame.Dispose();
		}
		private void OnPointsLibClick(object sender, EventArgs e)
        {
            // Hands opening of the store points library to PointsLibLauncher with this control as
            // owner.
            PointsLibLauncher.OpenStorePointsLib(this);
        }
		private void OnConfigClick(object sender, EventArgs e) {
			// Pauses drawing while the settings dialog runs, then copies the junction-drawing flag
			// to any alignment and staking sections that exist. The format buttons are synced to
			// BLHorXYH; the labels follow on the next fix.
			IsWorking=false;
			frmConfig.Instance.ShowDialog(this);
			if(Document.SurveySet.RoadAlignment.Sections!=null) Document.SurveySet.RoadAlignment.IsDrawJDs=Document.SurveySet.IsDrawJDs;
			if(Document.SurveySet.StakingSection.Sections!=null) Document.SurveySet.StakingSection.IsDrawJDs=Document.SurveySet.IsDrawJDs;
			imgBlh.Checked=Document.SurveySet.BLHorXYH==0;
			imgXyh.Checked=Document.SurveySet.BLHorXYH==1;
			IsWorking=true;
			mapView.BeginDraw();
		}
		private void OnZoomInClick(object sender, EventArgs e){
			mapView.ZoomIn();
			// After zooming, the single-argument AutoAdjustView may recentre on the current fix
			// when auto-focus is on.
			AutoAdjustView(mapView.PosConvertor);
		}
		private void OnZoomOutClick(object sender, EventArgs e) {
			mapView.ZoomOut();
			AutoAdjustView(mapView.PosConvertor);
		}
		/// <summary>
		/// Centres the map on the current position, corrected the same way as in OnPositionData, or
		/// shows a message when no receiver is connected or in demo mode.
		/// </summary>
		private void OnCenterClick(object sender, EventArgs e) {
			if(!Document.EnvironmentSet.Gps.IsConnected && !Document.EnvironmentSet.Gps.IsDemo) {
				MessageBox.Show(Properties.Resources.GpsNotConnected);
				return;
			}
			double b=Document.GpsMsg.Position.Data.Blh84.B-Document.ProjectData.Regulate.Db;
			double l=Document.GpsMsg.Position.Data.Blh84.L-Document.ProjectData.Regulate.Dl;
			double h=Document.GpsMsg.Position.Data.Blh84.H-Document.ProjectData.Regulate.Dh;
			h-=Document.EnvironmentSet.AntCurrent.AntH;
			double x=0,y=0,hh=0;
			Document.BLH2XYh(b,l,h,ref x,ref y,ref hh);
			x-=Document.ProjectData.truckpt.Dx;
			y-=Document.ProjectData.truckpt.Dy;
			hh-=Document.ProjectData.truckpt.Dh;
			mapView.PosConvertor.CenterX=x;
			mapView.PosConvertor.CenterY=y;
			mapView.BeginDraw();
		}
		#endregion private function
		#endregion Public Functions
    }
}
