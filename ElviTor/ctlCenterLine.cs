/*
 * Edits a road centre line in two forms and hands it to the document's staking settings. One form
 * is an intersection-point table holding name, station, X, Y, radius and two lengths; the other is
 * a curve-element table with a start point, start station and azimuth. Two check buttons pick the
 * mode, and the shared toolbar buttons and their shortcuts read btnJDMode.Checked to route add,
 * insert, edit, delete, open, save, calculate and apply to the JD or Block method. Calculate
 * builds a private RoadAlignment from the rows and shows it in a preview form. Apply instead loads
 * the last saved or opened file into Document.SurveySet.RoadAlignment and marks road staking as
 * defined, so a table must reach a file before it can be applied.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using QUADATIA.UI.Controls;
using QUADATIA.Data;

namespace ElviTor
{
	/// <summary>
	/// Hosts both editing panels over one shared button row. It implements IClosecheckable through
	/// CloseCheck, which returns true when the caller may go on and false when the user cancels or
	/// a save did not complete.
	/// </summary>
	public class ctlCenterLine : QUADATIA.UI.Controls.UserControlEx, IClosecheckable
	{
        /// <summary>
        /// Holds listViewJD; it is shown in intersection mode and hidden in curve-element mode.
        /// </summary>
        private QUADATIA.UI.Controls.PanelEx panelJD;
        /// <summary>
        /// Intersection table. Its column order is name, station, X, Y, radius, L1, L2, and every
        /// method here reads SubItems by those positions, 0 to 6. Reordering the columns means
        /// changing each of those indices below.
        /// </summary>
        private System.Windows.Forms.ListView listViewJD;
        private System.Windows.Forms.ColumnHeader columnJDName;
        private System.Windows.Forms.ColumnHeader columnJDX;
        private System.Windows.Forms.ColumnHeader columnJDY;
        private System.Windows.Forms.ColumnHeader columnJDStation;
        private System.Windows.Forms.ColumnHeader columnJDRadius;
        private System.Windows.Forms.ColumnHeader columnJDL1;
        private System.Windows.Forms.ColumnHeader columnJDL2;
        private QUADATIA.UI.Controls.QUADATIAButton btnSave;
        private QUADATIA.UI.Controls.QUADATIAButton btnCalculate;
        private QUADATIA.UI.Controls.QUADATIAButton btnOpen;
        private System.Windows.Forms.ColumnHeader columnBlockName;
        private System.Windows.Forms.ColumnHeader columnBlockR1;
        private System.Windows.Forms.ColumnHeader columnBlockLength;
        private System.Windows.Forms.ColumnHeader columnBlockDirection;
        /// <summary>
        /// Curve-element table, and public, unlike listViewJD. Its columns are name, R1, R2, length
        /// and direction, read by SubItems index 0 to 4.
        /// </summary>
        public System.Windows.Forms.ListView listViewBlock;
        private System.Windows.Forms.ColumnHeader columnBlockR2;
        /// <summary>
        /// Holds the curve-element table, the start point fields, the azimuth field and the point
        /// picker; it is visible only in curve-element mode.
        /// </summary>
        private PanelEx panelBlock;
        /// <summary>
        /// Alignment built by the last Calculate in either mode and passed to the preview form. It
        /// is separate from Document.SurveySet.RoadAlignment, which only Apply changes, so
        /// calculating never alters the applied alignment.
        /// </summary>
        public RoadAlgorithm.RoadAlignment roadAlignment
        {
            get { return _roadAlignment; }
            set { _roadAlignment = value; }
        }
        #region Check Click
        /// <summary>
        /// False after any add, insert, edit or delete in the intersection table, and true after
        /// its save or load. Apply and CloseCheck ask to save while it is false.
        /// </summary>
        public bool IsSaved = true;
        /// <summary>
        /// The same for the curve-element table, so saving or loading one table does not count
        /// as saving the other.
        /// </summary>
        public bool IsBlockSaved = true;
        /// <summary>
        /// Path of the intersection file last opened or written here. ApplyJD loads this file
        /// rather than the table, so the path decides what gets applied; it stays empty until an
        /// open or a save sets it.
        /// </summary>
        private string filePathDBL = String.Empty;
        /// <summary>
        /// The same for the curve-element file, which ApplyBlock loads.
        /// </summary>
        private string filePathSEC = String.Empty;
        #region 变量
        /// <summary>
        /// Azimuth of the first element. It is read through Dms in its decimal form when
        /// calculating or saving, and refilled from a number when a file is opened.
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIATextBox txtAzimuth;
        /// <summary>
        /// Station of the start point; its value is copied into L0 of every section when
        /// calculating.
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIATextBox txtStartStation;
        private QUADATIA.UI.Controls.QUADATIATextBox txtYA;
        private QUADATIA.UI.Controls.QUADATIATextBox txtXA;
        private QUADATIA.UI.Controls.QUADATIAButton btnDelete;
        private QUADATIA.UI.Controls.QUADATIAButton btnEdit;
        private QUADATIA.UI.Controls.QUADATIAButton btnInsert;
        private QUADATIA.UI.Controls.QUADATIAButton btnAdd;
        private QUADATIA.UI.Controls.QUADATIAButton btnApply;
        private QUADATIA.UI.Controls.QUADATIAButton btnPickPoint;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Mode check buttons. ChangeCheckWhenClick is false, so their Click handlers set Checked
        /// on both buttons themselves, and btnJDMode.Checked is the one switch the dispatchers
        /// read.
        /// </summary>
        private ImageButton btnBlockMode;
        private ImageButton btnJDMode;
        #endregion
        /// <summary>
        /// Starts as an empty alignment; each Calculate replaces it with a new instance rather than
        /// changing it in place.
        /// </summary>
        private RoadAlgorithm.RoadAlignment _roadAlignment = new RoadAlgorithm.RoadAlignment();

        /// <summary>
        /// Shows the intersection panel first, matching btnJDMode starting checked in the designer
        /// setup, so the visible panel and the mode the dispatchers read agree from the start.
        /// </summary>
        public ctlCenterLine()
        {
            InitializeComponent();
            this.panelBlock.Visible = false;
            this.panelJD.Visible = true;
            // Sets the azimuth field to angle input again after the designer setup.
            this.txtAzimuth.InputType = QUADATIA.UI.InputType.Angle;
        }

        /// <summary>
        /// Disposes the designer container, which owns the panels and buttons built with it, then
        /// lets the base control finish.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Builds the child controls, applies text, size and layout from the resource file under
        /// fixed resource keys, and hooks the Click handlers. Only the dispatching handlers such as
        /// btnAdd_Click, plus btnPickPoint_Click, are wired here; the JD and Block methods are
        /// reached through them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElviTor.ctlCenterLine));
            this.listViewJD = new System.Windows.Forms.ListView();
            this.columnJDName = new System.Windows.Forms.ColumnHeader();
            this.columnJDStation = new System.Windows.Forms.ColumnHeader();
            this.columnJDX = new System.Windows.Forms.ColumnHeader();
            this.columnJDY = new System.Windows.Forms.ColumnHeader();
            this.columnJDRadius = new System.Windows.Forms.ColumnHeader();
            this.columnJDL1 = new System.Windows.Forms.ColumnHeader();
            this.columnJDL2 = new System.Windows.Forms.ColumnHeader();
            this.panelJD = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.btnDelete = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnEdit = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnInsert = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnAdd = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOpen = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSave = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnCalculate = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.listViewBlock = new System.Windows.Forms.ListView();
            this.columnBlockName = new System.Windows.Forms.ColumnHeader();
            this.columnBlockR1 = new System.Windows.Forms.ColumnHeader();
            this.columnBlockR2 = new System.Windows.Forms.ColumnHeader();
            this.columnBlockLength = new System.Windows.Forms.ColumnHeader();
            this.columnBlockDirection = new System.Windows.Forms.ColumnHeader();
            this.panelBlock = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.btnPickPoint = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txtAzimuth = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtStartStation = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtYA = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtXA = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBlockMode = new QUADATIA.UI.Controls.ImageButton();
            this.btnJDMode = new QUADATIA.UI.Controls.ImageButton();
            this.btnApply = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.panelJD.SuspendLayout();
            this.panelBlock.SuspendLayout();
            this.SuspendLayout();
            //
            // listViewJD
            //
            this.listViewJD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                         this.columnJDName,
                                                                                         this.columnJDStation,
                                                                                         this.columnJDX,
                                                                                         this.columnJDY,
                                                                                         this.columnJDRadius,
                                                                                         this.columnJDL1,
                                                                                         this.columnJDL2});
            resources.ApplyResources(this.listViewJD, "I1dxRbN7I");
            this.listViewJD.FullRowSelect = true;
            this.listViewJD.Name = "I1dxRbN7I";
            this.listViewJD.View = System.Windows.Forms.View.Details;
            //
            // columnJDName
            //
            resources.ApplyResources(this.columnJDName, "vk5w3RE7e");
            //
            // columnJDStation
            //
            resources.ApplyResources(this.columnJDStation, "tu2yhYlZZ");
            //
            // columnJDX
            //
            resources.ApplyResources(this.columnJDX, "b5Q5ZDlhR");
            //
            // columnJDY
            //
            resources.ApplyResources(this.columnJDY, "Fvf9KID13");
            //
            // columnJDRadius
            //
            resources.ApplyResources(this.columnJDRadius, "WPr4xRXwZ");
            //
            // columnJDL1
            //
            resources.ApplyResources(this.columnJDL1, "HAFKXsUdB");
            //
            // columnJDL2
            //
            resources.ApplyResources(this.columnJDL2, "frIZ43vat");
            //
            // panelJD
            //
            this.panelJD.BoardColor = System.Drawing.Color.Black;
            this.panelJD.BoardLine = true;
            this.panelJD.Controls.Add(this.listViewJD);
            resources.ApplyResources(this.panelJD, "mxtYeR2F0");
            this.panelJD.Name = "mxtYeR2F0";
            //
            // btnDelete
            //
            this.btnDelete.AsSwitch = false;
            this.btnDelete.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("qCr6vsmbW.ButtonBackground")));
            this.btnDelete.ButtonBorder = true;
            this.btnDelete.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnDelete.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnDelete.ButtonBorderWidth = 1;
            this.btnDelete.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnDelete.ButtonTransparanceBackground = false;
            this.btnDelete.Checked = false;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.FlatApperance = false;
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnDelete, "qCr6vsmbW");
            this.btnDelete.Name = "qCr6vsmbW";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            //
            // btnEdit
            //
            this.btnEdit.AsSwitch = false;
            this.btnEdit.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("Q1bavRk4M.ButtonBackground")));
            this.btnEdit.ButtonBorder = true;
            this.btnEdit.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnEdit.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnEdit.ButtonBorderWidth = 1;
            this.btnEdit.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnEdit.ButtonTransparanceBackground = false;
            this.btnEdit.Checked = false;
            this.btnEdit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEdit.FlatApperance = false;
            this.btnEdit.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnEdit, "Q1bavRk4M");
            this.btnEdit.Name = "Q1bavRk4M";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            //
            // btnInsert
            //
            this.btnInsert.AsSwitch = false;
            this.btnInsert.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("ByyuutIWm.ButtonBackground")));
            this.btnInsert.ButtonBorder = true;
            this.btnInsert.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnInsert.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnInsert.ButtonBorderWidth = 1;
            this.btnInsert.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnInsert.ButtonTransparanceBackground = false;
            this.btnInsert.Checked = false;
            this.btnInsert.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInsert.FlatApperance = false;
            this.btnInsert.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnInsert, "ByyuutIWm");
            this.btnInsert.Name = "ByyuutIWm";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            //
            // btnAdd
            //
            this.btnAdd.AsSwitch = false;
            this.btnAdd.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("TsF1xX7n3.ButtonBackground")));
            this.btnAdd.ButtonBorder = true;
            this.btnAdd.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnAdd.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnAdd.ButtonBorderWidth = 1;
            this.btnAdd.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnAdd.ButtonTransparanceBackground = false;
            this.btnAdd.Checked = false;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd.FlatApperance = false;
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnAdd, "TsF1xX7n3");
            this.btnAdd.Name = "TsF1xX7n3";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            //
            // btnOpen
            //
            this.btnOpen.AsSwitch = false;
            this.btnOpen.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("pO2Xx1VW8.ButtonBackground")));
            this.btnOpen.ButtonBorder = true;
            this.btnOpen.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnOpen.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOpen.ButtonBorderWidth = 1;
            this.btnOpen.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOpen.ButtonTransparanceBackground = false;
            this.btnOpen.Checked = false;
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpen.FlatApperance = false;
            this.btnOpen.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnOpen, "pO2Xx1VW8");
            this.btnOpen.Name = "pO2Xx1VW8";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            //
            // btnSave
            //
            this.btnSave.AsSwitch = false;
            this.btnSave.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("CyhnRaltY.ButtonBackground")));
            this.btnSave.ButtonBorder = true;
            this.btnSave.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSave.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSave.ButtonBorderWidth = 1;
            this.btnSave.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSave.ButtonTransparanceBackground = false;
            this.btnSave.Checked = false;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.FlatApperance = false;
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnSave, "CyhnRaltY");
            this.btnSave.Name = "CyhnRaltY";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // btnCalculate
            //
            this.btnCalculate.AsSwitch = false;
            this.btnCalculate.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("r9IMpD0v8.ButtonBackground")));
            this.btnCalculate.ButtonBorder = true;
            this.btnCalculate.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnCalculate.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCalculate.ButtonBorderWidth = 1;
            this.btnCalculate.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCalculate.ButtonTransparanceBackground = false;
            this.btnCalculate.Checked = false;
            this.btnCalculate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCalculate.FlatApperance = false;
            this.btnCalculate.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnCalculate, "r9IMpD0v8");
            this.btnCalculate.Name = "r9IMpD0v8";
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            //
            // listViewBlock
            //
            this.listViewBlock.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                             this.columnBlockName,
                                                                                             this.columnBlockR1,
                                                                                             this.columnBlockR2,
                                                                                             this.columnBlockLength,
                                                                                             this.columnBlockDirection});
            this.listViewBlock.FullRowSelect = true;
            resources.ApplyResources(this.listViewBlock, "listViewBlock");
            this.listViewBlock.Name = "listViewBlock";
            this.listViewBlock.View = System.Windows.Forms.View.Details;
            //
            // columnBlockName
            //
            resources.ApplyResources(this.columnBlockName, "W8lcdcudY");
            //
            // columnBlockR1
            //
            resources.ApplyResources(this.columnBlockR1, "tuv7aLB4Y");
            //
            // columnBlockR2
            //
            resources.ApplyResources(this.columnBlockR2, "oRetEK9Kd");
            //
            // columnBlockLength
            //
            resources.ApplyResources(this.columnBlockLength, "bctIleIAv");
            //
            // columnBlockDirection
            //
            resources.ApplyResources(this.columnBlockDirection, "YANPeVYRe");
            //
            // panelBlock
            //
            this.panelBlock.BoardColor = System.Drawing.Color.Black;
            this.panelBlock.BoardLine = true;
            this.panelBlock.Controls.Add(this.btnPickPoint);
            this.panelBlock.Controls.Add(this.txtAzimuth);
            this.panelBlock.Controls.Add(this.txtStartStation);
            this.panelBlock.Controls.Add(this.txtYA);
            this.panelBlock.Controls.Add(this.listViewBlock);
            this.panelBlock.Controls.Add(this.txtXA);
            this.panelBlock.Controls.Add(this.label3);
            this.panelBlock.Controls.Add(this.label5);
            this.panelBlock.Controls.Add(this.label4);
            this.panelBlock.Controls.Add(this.label1);
            this.panelBlock.Controls.Add(this.label2);
            resources.ApplyResources(this.panelBlock, "Odc3Vm6FC");
            this.panelBlock.Name = "Odc3Vm6FC";
            //
            // btnPickPoint
            //
            this.btnPickPoint.AsSwitch = false;
            this.btnPickPoint.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("WVlCfiwmlk.ButtonBackground")));
            this.btnPickPoint.ButtonBorder = true;
            this.btnPickPoint.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnPickPoint.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnPickPoint.ButtonBorderWidth = 1;
            this.btnPickPoint.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnPickPoint.ButtonTransparanceBackground = false;
            this.btnPickPoint.Checked = false;
            this.btnPickPoint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPickPoint.FlatApperance = false;
            resources.ApplyResources(this.btnPickPoint, "WVlCfiwmlk");
            this.btnPickPoint.Name = "WVlCfiwmlk";
            this.btnPickPoint.Click += new System.EventHandler(this.btnPickPoint_Click);
            //
            // txtAzimuth
            //
            this.txtAzimuth.CaptionText = "";
            this.txtAzimuth.data = 0;
            this.txtAzimuth.InputType = QUADATIA.UI.InputType.Angle;
            resources.ApplyResources(this.txtAzimuth, "VLwmXI8UQ");
            this.txtAzimuth.Max = 1.7976931348623157E+308;
            this.txtAzimuth.Min = -2147483648;
            this.txtAzimuth.Name = "VLwmXI8UQ";
            this.txtAzimuth.Sign = true;
            this.txtAzimuth.Tag = "";
            //
            // txtStartStation
            //
            this.txtStartStation.CaptionText = "";
            this.txtStartStation.data = 0;
            this.txtStartStation.InputType = QUADATIA.UI.InputType.Numeric;
            resources.ApplyResources(this.txtStartStation, "fd");
            this.txtStartStation.Max = 1.7976931348623157E+308;
            this.txtStartStation.Min = -2147483648;
            this.txtStartStation.Name = "fd";
            this.txtStartStation.Sign = true;
            this.txtStartStation.Tag = "";
            //
            // txtYA
            //
            this.txtYA.CaptionText = "";
            this.txtYA.data = 0;
            this.txtYA.InputType = QUADATIA.UI.InputType.Numeric;
            resources.ApplyResources(this.txtYA, "qb0TXGsjS");
            this.txtYA.Max = 1.7976931348623157E+308;
            this.txtYA.Min = -2147483648;
            this.txtYA.Name = "qb0TXGsjS";
            this.txtYA.Sign = true;
            this.txtYA.Tag = "";
            //
            // txtXA
            //
            this.txtXA.CaptionText = "";
            this.txtXA.data = 0;
            this.txtXA.InputType = QUADATIA.UI.InputType.Numeric;
            resources.ApplyResources(this.txtXA, "fqnVIVUK8");
            this.txtXA.Max = 1.7976931348623157E+308;
            this.txtXA.Min = -2147483648;
            this.txtXA.Name = "fqnVIVUK8";
            this.txtXA.Sign = true;
            this.txtXA.Tag = "";
            //
            // label3
            //
            resources.ApplyResources(this.label3, "teYOGn6g1");
            this.label3.Name = "teYOGn6g1";
            //
            // label5
            //
            resources.ApplyResources(this.label5, "B9dCCoFjpT");
            this.label5.Name = "B9dCCoFjpT";
            //
            // label4
            //
            resources.ApplyResources(this.label4, "h6WhBMNqV");
            this.label4.Name = "h6WhBMNqV";
            //
            // label1
            //
            resources.ApplyResources(this.label1, "F9ZzYUF7N");
            this.label1.Name = "F9ZzYUF7N";
            //
            // label2
            //
            resources.ApplyResources(this.label2, "Og2CFXHSOc");
            this.label2.Name = "Og2CFXHSOc";
            //
            // btnBlockMode
            //
            this.btnBlockMode.BorderColor = System.Drawing.Color.Black;
            this.btnBlockMode.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.SingleBorder;
            this.btnBlockMode.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.IconButton;
            this.btnBlockMode.ChangeCheckWhenClick = false;
            this.btnBlockMode.Checked = false;
            this.btnBlockMode.DrawFocusLine = false;
            this.btnBlockMode.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.ImageAboveText;
            this.btnBlockMode.ImageDisabled = null;
            this.btnBlockMode.ImageEnabled = null;
            this.btnBlockMode.ImageSize = new System.Drawing.Size(0, 0);
            this.btnBlockMode.IsCheckButton = true;
            resources.ApplyResources(this.btnBlockMode, "U4FCW6Y04w");
            this.btnBlockMode.MoveText = true;
            this.btnBlockMode.Name = "U4FCW6Y04w";
            this.btnBlockMode.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnBlockMode.Space = 2;
            this.btnBlockMode.TransparenceImage = false;
            this.btnBlockMode.Click += new System.EventHandler(this.btnBlockMode_Click);
            //
            // btnJDMode
            //
            this.btnJDMode.BorderColor = System.Drawing.Color.Black;
            this.btnJDMode.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.SingleBorder;
            this.btnJDMode.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.IconButton;
            this.btnJDMode.ChangeCheckWhenClick = false;
            this.btnJDMode.Checked = true;
            this.btnJDMode.DrawFocusLine = false;
            this.btnJDMode.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.ImageAboveText;
            this.btnJDMode.ImageDisabled = null;
            this.btnJDMode.ImageEnabled = null;
            this.btnJDMode.ImageSize = new System.Drawing.Size(0, 0);
            this.btnJDMode.IsCheckButton = true;
            resources.ApplyResources(this.btnJDMode, "ewpComMGIk");
            this.btnJDMode.MoveText = true;
            this.btnJDMode.Name = "ewpComMGIk";
            this.btnJDMode.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnJDMode.Space = 2;
            this.btnJDMode.TransparenceImage = false;
            this.btnJDMode.Click += new System.EventHandler(this.btnJDMode_Click);
            //
            // btnApply
            //
            this.btnApply.AsSwitch = false;
            this.btnApply.BackColor = System.Drawing.Color.White;
            this.btnApply.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("fe.ButtonBackground")));
            this.btnApply.ButtonBorder = true;
            this.btnApply.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnApply.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnApply.ButtonBorderWidth = 1;
            this.btnApply.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnApply.ButtonTransparanceBackground = false;
            this.btnApply.Checked = false;
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnApply.FlatApperance = false;
            this.btnApply.ForeColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnApply, "fe");
            this.btnApply.Name = "fe";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            //
            // ctlCenterLine
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnBlockMode);
            this.Controls.Add(this.btnJDMode);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.panelBlock);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.panelJD);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCalculate);
            resources.ApplyResources(this, "$this");
            this.Name = "ctlCenterLine";
            this.panelJD.ResumeLayout(false);
            this.panelBlock.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// When the document's survey set has no road staking defined, both tables are emptied and
        /// the four start fields get fixed strings. Otherwise whatever the control shows is kept.
        /// The saved flags and stored file paths are not touched here.
        /// </summary>
        protected override void Initialize()
        {
            if (!Document.SurveySet.IsStakeRoadDefined)
            {
                this.listViewJD.Items.Clear();
                this.listViewBlock.Items.Clear();
                this.txtXA.Text = aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34202);
                this.txtYA.Text = aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34208);
                this.txtStartStation.Text = aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34214);
                this.txtAzimuth.Text = aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34220);
            }
        }
       #endregion
        /// <summary>
        /// Reads a table cell as a number. An empty cell gives 0, and anything else goes to
        /// double.Parse, which throws on text it cannot read. For example, "" gives 0 and "125.5"
        /// gives 125.5, so station, radius and lengths may be left blank in the intersection table.
        /// </summary>
        public double MydoubleParse(string str)
        {
            if(str=="")
            {
                return 0;
            }
            return(double.Parse(str));
        }
		#region 点击事件
        //增加
        private void AddJD(object sender, System.EventArgs e)
        {
            // The current row count goes to the editor, so with four rows it receives 4. The new
            // row is always appended at the end.
            int pointNumber = this.listViewJD.Items.Count;
            frmCenterLineEditor istkLineEditor = new frmCenterLineEditor(pointNumber);
            istkLineEditor.Boss=this;
            if (istkLineEditor.ShowDialog() == DialogResult.OK)
            {
                ListViewItem listViewItem1 = new ListViewItem(istkLineEditor.pointName);
                listViewItem1.SubItems.Add(istkLineEditor.S);
                listViewItem1.SubItems.Add(istkLineEditor.X);
                listViewItem1.SubItems.Add(istkLineEditor.Y);
                listViewItem1.SubItems.Add(istkLineEditor.R);
                listViewItem1.SubItems.Add(istkLineEditor.L1);
                listViewItem1.SubItems.Add(istkLineEditor.L2);
                this.listViewJD.Items.Add(listViewItem1);
                // Only an accepted dialog marks the table as changed; a cancelled one leaves
                // IsSaved as it was.
                IsSaved = false;
            }
        }
        
        //修改
        private void EditJD(object sender, System.EventArgs e)
        {
            // Only the first selected row is edited.
            if (this.listViewJD.SelectedIndices.Count > 0)
            {
                int selIndex = this.listViewJD.SelectedIndices[0];
                ListViewItem listViewItem2 = this.listViewJD.Items[selIndex];
                // The editor takes name, X, Y, station, radius, L1, L2, while the table stores the
                // station before X and Y, so the cells are passed in the order 0, 2, 3, 1, 4, 5,
                // 6.
                frmCenterLineEditor istkLineEditor = new frmCenterLineEditor(listViewItem2.SubItems[0].Text, listViewItem2.SubItems[2].Text, listViewItem2.SubItems[3].Text, listViewItem2.SubItems[1].Text, listViewItem2.SubItems[4].Text, listViewItem2.SubItems[5].Text, listViewItem2.SubItems[6].Text);
                istkLineEditor.Boss=this;
                if (istkLineEditor.ShowDialog() == DialogResult.OK)
                {
                    // Removing the row and inserting the new one at the same index keeps its place
                    // in the sequence. This matters because the rows are read in table order when
                    // the alignment is built.
                    this.listViewJD.Items.RemoveAt(selIndex);
                    ListViewItem listViewItem1 = new ListViewItem(istkLineEditor.pointName);
                    listViewItem1.SubItems.Add(istkLineEditor.S);
                    listViewItem1.SubItems.Add(istkLineEditor.X);
                    listViewItem1.SubItems.Add(istkLineEditor.Y);
                    listViewItem1.SubItems.Add(istkLineEditor.R);
                    listViewItem1.SubItems.Add(istkLineEditor.L1);
                    listViewItem1.SubItems.Add(istkLineEditor.L2);
                    this.listViewJD.Items.Insert(selIndex, listViewItem1);
                    IsSaved = false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.HVYfgST0d3(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            }
        }
        
        //插入
        private void InsertJD(object sender, System.EventArgs e)
        {
            if (this.listViewJD.SelectedIndices.Count > 0)
            {
                // The editor gets the selected index plus one, while the new row goes in at the
                // selected index, before the selected row. With the third row selected (index 2),
                // the editor gets 3, the new row takes index 2 and the old one moves to 3.
                int num = this.listViewJD.SelectedIndices[0];
                int pointNumber = num + 1;
                frmCenterLineEditor istkLineEditor = new frmCenterLineEditor(pointNumber);
                istkLineEditor.Boss=this;
                if (istkLineEditor.ShowDialog() == DialogResult.OK)
                {
                    ListViewItem listViewItem1 = new ListViewItem(istkLineEditor.pointName);
                    listViewItem1.SubItems.Add(istkLineEditor.S);
                    listViewItem1.SubItems.Add(istkLineEditor.X);
                    listViewItem1.SubItems.Add(istkLineEditor.Y);
                    listViewItem1.SubItems.Add(istkLineEditor.R);
                    listViewItem1.SubItems.Add(istkLineEditor.L1);
                    listViewItem1.SubItems.Add(istkLineEditor.L2);
                    this.listViewJD.Items.Insert(num, listViewItem1);
                    IsSaved = false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.HVYfgST0d3(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        
        //删除
        private void DeleteJD(object sender, System.EventArgs e)
        {
            if (this.listViewJD.SelectedIndices.Count > 0)
            {
                if (System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.r3WgPOpArD(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // With several rows selected, only the first is removed.
                    int index = this.listViewJD.SelectedIndices[0];
                    this.listViewJD.Items.RemoveAt(index);
                    IsSaved = false;
                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.HVYfgST0d3(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            }
        }
        
        //计算
        private void CalculateJD(object sender, System.EventArgs e)
        {
            // An empty table shows a message and builds nothing.
            if (this.listViewJD.Items.Count > 0)
            {
                int count = this.listViewJD.Items.Count;
                RoadAlgorithm.JDData[] jDDatas = new RoadAlgorithm.JDData[count];
                // Each row becomes one JDData in table order. Blank cells become 0 through
                // MydoubleParse, and a cell that is not a number throws out of this handler.
                for (int i = 0; i < count; i++)
                {
                    ListViewItem listViewItem1 = this.listViewJD.Items[i];
                    jDDatas[i].Name = listViewItem1.SubItems[0].Text;
                    jDDatas[i].S = MydoubleParse(listViewItem1.SubItems[1].Text);
                    jDDatas[i].X = MydoubleParse(listViewItem1.SubItems[2].Text);
                    jDDatas[i].Y = MydoubleParse(listViewItem1.SubItems[3].Text);
                    jDDatas[i].R = MydoubleParse(listViewItem1.SubItems[4].Text);
                    jDDatas[i].L1 = MydoubleParse(listViewItem1.SubItems[5].Text);
                    jDDatas[i].L2 = MydoubleParse(listViewItem1.SubItems[6].Text);
                }
                // A fresh alignment is made on each run, so nothing from an earlier calculation
                // carries over.
                roadAlignment = new RoadAlgorithm.RoadAlignment();
                roadAlignment.JDdata = jDDatas;
                // MakeJDData must succeed before MakeAlignmentSections, and both before
                // InitSectionBoundBox. A false from either one shows the same message and no
                // preview.
                if (roadAlignment.MakeJDData())
                {
                    if (roadAlignment.MakeAlignmentSections())
                    {
                        roadAlignment.InitSectionBoundBox();
                        // The wait cursor covers only the preview form's construction; the default
                        // cursor is back before the dialog opens.
                        Cursor.Current = Cursors.WaitCursor;
                        frmShowCenterLine frmShowCenterLine = new frmShowCenterLine();
                        Cursor.Current = Cursors.Default;
                        // The preview gets this control's alignment, not the document's, so
                        // viewing it applies nothing.
                        frmShowCenterLine.roadAlignment = roadAlignment;
                        frmShowCenterLine.Boss=this;
                        frmShowCenterLine.ShowDialog();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.BVSgBOAjpG(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.BVSgBOAjpG(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.kXWfW4Lfnw(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        
        //保存
        private void SaveJD(object sender, System.EventArgs e)
        {
            // Nothing is written for an empty table.
            if (this.listViewJD.Items.Count > 0)
            {
                FileDialogResult fileDialogResult = new FileDialogResult();
                System.Windows.Forms.DialogResult result = Document.SelectFile(this, false, ElviTor.Properties.Resources.WWDLY6hKZL(), ElviTor.Properties.Resources.QWCli0gFOb(), ref fileDialogResult);
                if (result == DialogResult.OK)
                {
                    StreamWriter streamWriter = new StreamWriter(fileDialogResult.SelectedFileFullPath);
                    // The stored path changes as soon as the file is created, before any row is
                    // parsed, so it changes even if parsing a cell throws later in this method.
                    this.filePathDBL = fileDialogResult.SelectedFileFullPath;
                    int count = this.listViewJD.Items.Count;
                    RoadAlgorithm.JDData[] jDDatas = new RoadAlgorithm.JDData[count];
                    // Uses the same row-to-JDData conversion as CalculateJD, so blank cells are
                    // written as 0 and a non-numeric cell throws before any line is written.
                    for (int i = 0; i < count; i++)
                    {
                        ListViewItem listViewItem1 = this.listViewJD.Items[i];
                        jDDatas[i].Name = listViewItem1.SubItems[0].Text;
                        jDDatas[i].S = MydoubleParse(listViewItem1.SubItems[1].Text);
                        jDDatas[i].X = MydoubleParse(listViewItem1.SubItems[2].Text);
                        jDDatas[i].Y = MydoubleParse(listViewItem1.SubItems[3].Text);
                        jDDatas[i].R = MydoubleParse(listViewItem1.SubItems[4].Text);
                        jDDatas[i].L1 = MydoubleParse(listViewItem1.SubItems[5].Text);
                        jDDatas[i].L2 = MydoubleParse(listViewItem1.SubItems[6].Text);
                    }
                    // The first line written is the one OpenJD reads and discards.
                    streamWriter.WriteLine(aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34254));
                    for (int i = 0; i < count; i++)
                    {
                        // Fields go out as name, X, Y, station, radius, L1, L2, which is not the
                        // table's column order. OpenJD splits each line on commas and reads the
                        // fields back in this same order. For example, a row at station 100 with X
                        // 10 and Y 20 is written with 10 and 20 ahead of 100.
                        streamWriter.WriteLine(jDDatas[i].Name + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34386) +
                            jDDatas[i].X.ToString() + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34392) +
                            jDDatas[i].Y.ToString() + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34398) +
                            jDDatas[i].S.ToString() + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34404) +
                            jDDatas[i].R.ToString() + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34410) +
                            jDDatas[i].L1.ToString() + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34416) +
                            jDDatas[i].L2.ToString());
                    }
                    streamWriter.Close();
                    System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.HEaPbZpwmk());
                    // IsSaved turns true only here, after the writer is closed. CloseCheck relies
                    // on this to tell whether a save went through.
                    this.IsSaved = true;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.kXWfW4Lfnw(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
       
        //提交
        private void ApplyJD(object sender, System.EventArgs e)
        {
            // Applying needs at least three intersection rows. When rows are unsaved, the user is
            // told first and then chooses a file; the write below matches SaveJD but shows no
            // success message.
            if (this.listViewJD.Items.Count > 2 && !this.IsSaved)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.Q8GgeeaWk9(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (DialogResult.OK == dialogResult)
                {
                    // Cancelling the file dialog writes nothing and leaves IsSaved false. The
                    // apply below still runs on whatever filePathDBL already holds.
                    FileDialogResult fileDialogResult = new FileDialogResult();
                    System.Windows.Forms.DialogResult result = Document.SelectFile(this, false, ElviTor.Properties.Resources.WWDLY6hKZL(), ElviTor.Properties.Resources.QWCli0gFOb(), ref fileDialogResult);
                    if (result == DialogResult.OK)
                    {
                        StreamWriter streamWriter = new StreamWriter(fileDialogResult.SelectedFileFullPath);
                        this.filePathDBL = fileDialogResult.SelectedFileFullPath;
                        int count = this.listViewJD.Items.Count;
                        RoadAlgorithm.JDData[] jDDatas = new RoadAlgorithm.JDData[count];
                        for (int i = 0; i < count; i++)
                        {
                            ListViewItem listViewItem1 = this.listViewJD.Items[i];
                            jDDatas[i].Name = listViewItem1.SubItems[0].Text;
                            jDDatas[i].S = MydoubleParse(listViewItem1.SubItems[1].Text);
                            jDDatas[i].X = MydoubleParse(listViewItem1.SubItems[2].Text);
                            jDDatas[i].Y = MydoubleParse(listViewItem1.SubItems[3].Text);
                            jDDatas[i].R = MydoubleParse(listViewItem1.SubItems[4].Text);
                            jDDatas[i].L1 = MydoubleParse(listViewItem1.SubItems[5].Text);
                            jDDatas[i].L2 = MydoubleParse(listViewItem1.SubItems[6].Text);
                        }
                        streamWriter.WriteLine(aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34422));
                        for (int i = 0; i < count; i++)
                        {
                            streamWriter.WriteLine(jDDatas[i].Name + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34554) + 
                                jDDatas[i].X.ToString() + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34560) + 
                                jDDatas[i].Y.ToString() + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34566) +
                                jDDatas[i].S.ToString() + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34572) +
                                jDDatas[i].R.ToString() + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34578) +
                                jDDatas[i].L1.ToString() + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34584) +
                                jDDatas[i].L2.ToString());
                        }
                        streamWriter.Close();
                        this.IsSaved = true;
                    }
                }
            }
            // This second check runs whether or not the save above happened.
            if (this.listViewJD.Items.Count > 2)
            {
          		// The document alignment is reloaded from the file, so table edits are applied
          		// only once they reach that file. A false from LoadFile, MakeJDData or
          		// MakeAlignmentSections shows its own message and leaves IsStakeRoadDefined as it
          		// was.
          		if ( Document.SurveySet.RoadAlignment.LoadFile(this.filePathDBL) )
				{
					if ( Document.SurveySet.RoadAlignment.MakeJDData() )
					{
                        if (Document.SurveySet.RoadAlignment.MakeAlignmentSections())
                        {
						    Document.SurveySet.RoadAlignment.InitSectionBoundBox();
						    // Sections[0] needs MakeAlignmentSections to have produced at least
						    // one section. Its L0, the start station, seeds the sampling station,
						    // the sample point form's previous station and the cross-section
						    // survey station.
						    Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
						    frmStakeSamplePoint.Instance.oldStation = Document.SurveySet.RoadStakePtSamplingStation;
						    Document.MySet.RoadCrossSectionSurveyStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
						    // Writes the start position straight into the staking point's
						    // coordinates through ref arguments.
						    Document.SurveySet.RoadAlignment.GetPosAtL(Document.SurveySet.RoadAlignment.Sections[0].L0, 
							            ref Document.SurveySet.StakingPointRoad.Xyh.x, ref Document.SurveySet.StakingPointRoad.Xyh.y);
						    // Records which file the applied alignment came from.
						    Document.SurveySet.RoadAlignmentFilePath = this.filePathDBL;
						    Document.SurveySet.RoadAlignment.IsDrawJDs = Document.SurveySet.IsDrawJDs;
						    //设置中心线放样模式
						    Document.SurveySet.IsStakeRoadDefined = true;
						    System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.UwIvdOwBIG());
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.BVSgBOAjpG()+aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34590)+ElviTor.Properties.Resources.Gi0vh1t06q());
                        }
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.BVSgBOAjpG()+aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34598)+ElviTor.Properties.Resources.Gi0vh1t06q());
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.Gi0vh1t06q());
				}
            }
            else
            {
                // One or two rows get one message and an empty table gets another; neither case
                // touches the document.
                if (this.listViewJD.Items.Count > 0)
                {
                    System.Windows.Forms.MessageBox.Show(aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34606)+ElviTor.Properties.Resources.Gi0vh1t06q());
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.kXWfW4Lfnw()+aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34628) + ElviTor.Properties.Resources.Gi0vh1t06q());
                }
            }
        }
        /// <summary>
        /// Loads an intersection file into the table. The file is read twice: once to count its
        /// lines and once to parse them. Any exception, from the save prompt through parsing, ends
        /// in one error message.
        /// </summary>
        private void OpenJD(object sender, System.EventArgs e)
        {
            try
            {
                // Only a non-empty table triggers CloseCheck. A false result, from Cancel or from
                // a save that did not finish, stops the open.
                if (this.listViewJD.Items.Count > 0 && !CloseCheck())
                {
                    return;
                }
                FileDialogResult fileDialogResult = new FileDialogResult();
                System.Windows.Forms.DialogResult result = Document.SelectFile(this, true, ElviTor.Properties.Resources.WWDLY6hKZL(), ElviTor.Properties.Resources.QWCli0gFOb(), ref fileDialogResult);
                if (result == DialogResult.OK)
                {
                    // Counts every line, the first one included, so a file with one leading line
                    // and three rows gives 4.
                    int num = 0;
                    StreamReader streamReader = new StreamReader(fileDialogResult.SelectedFileFullPath);
                    this.filePathDBL = fileDialogResult.SelectedFileFullPath;
                    string str;
                    while (!streamReader.EndOfStream)
                    {
                        str = streamReader.ReadLine();
                        num++;
                    }
                    streamReader.Close();
                    // Makes one entry per line after the first, so 4 lines give 3 entries. A file
                    // with no lines gives a size of -1, which throws and ends in the catch.
                    RoadAlgorithm.JDData[] jDDatas = new RoadAlgorithm.JDData[num - 1];
                    streamReader = new StreamReader(fileDialogResult.SelectedFileFullPath);
                    // Skips the first line, matching the one SaveJD writes.
                    str = streamReader.ReadLine();
                    for (int i = 0; i < num - 1; i++)
                    {
                        str = streamReader.ReadLine();
                        // Each line needs at least seven comma-separated fields in the order name,
                        // X, Y, station, radius, L1, L2. Fewer fields or a non-numeric value
                        // throws to the catch. All lines are parsed before the table is cleared,
                        // so a bad file leaves the rows as they were, though filePathDBL already
                        // points at the new file.
                        string[] array = str.Split(new char[]
						{
							','
						});
                        jDDatas[i].Name = array[0];
                        jDDatas[i].X = double.Parse(array[1]);
                        jDDatas[i].Y = double.Parse(array[2]);
                        jDDatas[i].S = double.Parse(array[3]);
                        jDDatas[i].R = double.Parse(array[4]);
                        jDDatas[i].L1 = double.Parse(array[5]);
                        jDDatas[i].L2 = double.Parse(array[6]);
                    }
                    streamReader.Close();
                    // Rows go back in the table's column order, with the station before X and Y,
                    // and values formatted by double.ToString.
                    this.listViewJD.Items.Clear();
                    for (int i = 0; i < jDDatas.Length; i++)
                    {
                        ListViewItem listViewItem1 = new ListViewItem(jDDatas[i].Name);
                        listViewItem1.SubItems.Add(jDDatas[i].S.ToString());
                        listViewItem1.SubItems.Add(jDDatas[i].X.ToString());
                        listViewItem1.SubItems.Add(jDDatas[i].Y.ToString());
                        listViewItem1.SubItems.Add(jDDatas[i].R.ToString());
                        listViewItem1.SubItems.Add(jDDatas[i].L1.ToString());
                        listViewItem1.SubItems.Add(jDDatas[i].L2.ToString());
                        this.listViewJD.Items.Add(listViewItem1);
                    }
                    // The loaded table matches its file, so it counts as saved.
                    IsSaved = true;
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.eSMfIePJBn());
            }
        }
        /// <summary>
        /// A new element is always appended at the end.
        /// </summary>
        private void AddBlock(object sender, System.EventArgs e)
        {
            frmCenterLineEditor2 istkLineEditor2 = new frmCenterLineEditor2();
            istkLineEditor2.Boss=this;
            if (istkLineEditor2.ShowDialog() == DialogResult.OK)
            {
                // The editor's R1, R2, LS and Direct fill the R1, R2, length and direction
                // columns.
                ListViewItem listViewItem1 = new ListViewItem(istkLineEditor2.SectionName);
                listViewItem1.SubItems.Add(istkLineEditor2.R1);
                listViewItem1.SubItems.Add(istkLineEditor2.R2);
                listViewItem1.SubItems.Add(istkLineEditor2.LS);
                listViewItem1.SubItems.Add(istkLineEditor2.Direct);
                this.listViewBlock.Items.Add(listViewItem1);
                IsBlockSaved = false;
            }

        }
        private void InsertBlock(object sender, System.EventArgs e)
        {
            if (this.listViewBlock.SelectedIndices.Count > 0)
            {
                // Inserts before the selected row; only the first selected row counts.
                int num = this.listViewBlock.SelectedIndices[0];
                frmCenterLineEditor2 istkLineEditor2 = new frmCenterLineEditor2();
                istkLineEditor2.Boss=this;
                if (istkLineEditor2.ShowDialog() == DialogResult.OK)
                {
                    ListViewItem listViewItem1 = new ListViewItem(istkLineEditor2.SectionName);
                    listViewItem1.SubItems.Add(istkLineEditor2.R1);
                    listViewItem1.SubItems.Add(istkLineEditor2.R2);
                    listViewItem1.SubItems.Add(istkLineEditor2.LS);
                    listViewItem1.SubItems.Add(istkLineEditor2.Direct);
                    this.listViewBlock.Items.Insert(num, listViewItem1);
                    IsBlockSaved = false;
                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.HVYfgST0d3(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        private void EditBlock(object sender, System.EventArgs e)
        {
            if (this.listViewBlock.SelectedIndices.Count > 0)
            {
                int num = this.listViewBlock.SelectedIndices[0];
                ListViewItem listViewItem2 = this.listViewBlock.Items[num];
                // The element editor takes the five cells in table order, unlike the intersection
                // editor.
                frmCenterLineEditor2 istkLineEditor2 = new frmCenterLineEditor2(listViewItem2.SubItems[0].Text, listViewItem2.SubItems[1].Text, listViewItem2.SubItems[2].Text, listViewItem2.SubItems[3].Text, listViewItem2.SubItems[4].Text);
                istkLineEditor2.Boss=this;
                if (istkLineEditor2.ShowDialog() == DialogResult.OK)
                {
                    // The row is removed and reinserted at the same index so the element keeps its
                    // position in the element order.
                    this.listViewBlock.Items.RemoveAt(num);
                    ListViewItem listViewItem1 = new ListViewItem(istkLineEditor2.SectionName);
                    listViewItem1.SubItems.Add(istkLineEditor2.R1);
                    listViewItem1.SubItems.Add(istkLineEditor2.R2);
                    listViewItem1.SubItems.Add(istkLineEditor2.LS);
                    listViewItem1.SubItems.Add(istkLineEditor2.Direct);
                    this.listViewBlock.Items.Insert(num, listViewItem1);
                    IsBlockSaved = false;
                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.HVYfgST0d3(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        private void DeleteBlock(object sender, System.EventArgs e)
        {
            if (this.listViewBlock.SelectedIndices.Count > 0)
            {
                if (System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.r3WgPOpArD(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Only the first selected row is removed.
                    int index = this.listViewBlock.SelectedIndices[0];
                    this.listViewBlock.Items.RemoveAt(index);
                    IsBlockSaved = false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.HVYfgST0d3(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        private void CalculateBlock(object sender, System.EventArgs e)
        {
            // Needs at least one row and non-empty start X, start Y and start station. The azimuth
            // field is not checked here; it goes through Dms.FromString.
            if (this.listViewBlock.Items.Count > 0 && this.txtXA.Text != "" && this.txtYA.Text != "" && this.txtStartStation.Text != "")
            {
                // Any exception from parsing through the preview is swallowed by the empty catch,
                // so bad input shows neither a message nor a preview.
                try
                {
                    int count = this.listViewBlock.Items.Count;
                    RoadAlgorithm.RoadSection[] array = new RoadAlgorithm.RoadSection[count];
                    double xA = double.Parse(this.txtXA.Text);
                    double yA = double.Parse(this.txtYA.Text);
                    double l = double.Parse(this.txtStartStation.Text);
                    // aA ends up as whatever Dms.FromString writes to its out parameter in the
                    // decimal form, since an out argument is always assigned.
                    double aA = 0.0;
                    QUADATIA.Data.Dms.FromString(this.txtAzimuth.Text, QUADATIA.Data.Dms.StringType.Dec, false, out aA);
                    for (int i = 0; i < count; i++)
                    {
                        array[i] = new RoadAlgorithm.RoadSection();
                        ListViewItem listViewItem1 = this.listViewBlock.Items[i];
                        array[i].Name = listViewItem1.SubItems[0].Text;
                        // Every section gets the same start point, start station and azimuth. The
                        // values that differ per element are only curvature, length and direction.
                        array[i].XA = xA;
                        array[i].YA = yA;
                        array[i].L0 = l;
                        array[i].aA = aA;
                        // A radius cell equal to a fixed marker string gives curvature 0. Any
                        // other text must be a number, and the curvature is its reciprocal: R1 500
                        // gives KA 0.002, and R1 -250 gives -0.004.
                        if (listViewItem1.SubItems[1].Text == aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34636))
                        {
                            array[i].KA = 0.0;
                        }
                        else
                        {
                            array[i].KA = 1.0 / double.Parse(listViewItem1.SubItems[1].Text);
                        }
                        // KB is the end curvature, set from R2 by the same rule.
                        if (listViewItem1.SubItems[2].Text == aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34642))
                        {
                            array[i].KB = 0.0;
                        }
                        else
                        {
                            array[i].KB = 1.0 / double.Parse(listViewItem1.SubItems[2].Text);
                        }
                        // Length is required. An empty cell throws to the silent catch because it
                        // is parsed with double.Parse rather than MydoubleParse.
                        array[i].Length = double.Parse(listViewItem1.SubItems[3].Text);
                        // Direction is -1 when the cell equals a fixed marker string and 1 for
                        // anything else, including an empty cell.
                        if (listViewItem1.SubItems[4].Text == aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34648))
                        {
                            array[i].Direction = -1;
                        }
                        else
                        {
                            array[i].Direction = 1;
                        }
                    }
                    // The new alignment gets only the sections. MakeSectionData is called for its
                    // effect, and the bound box and preview follow it directly.
                    roadAlignment = new RoadAlgorithm.RoadAlignment();
                    roadAlignment.Sections = array;
                    roadAlignment.MakeSectionData();
                    roadAlignment.InitSectionBoundBox();
                    // As in CalculateJD, the preview shows this control's alignment only, and the
                    // wait cursor covers just the form's construction.
                    Cursor.Current = Cursors.WaitCursor;
                    frmShowCenterLine frmShowCenterLine = new frmShowCenterLine();
                    Cursor.Current = Cursors.Default;
                    frmShowCenterLine.roadAlignment = roadAlignment;
                    frmShowCenterLine.Boss=this;
                    frmShowCenterLine.ShowDialog();
                }
                catch
                {
                }
            }
            else
            {
                // The same message covers an empty table and any missing start field.
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.kXWfW4Lfnw(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writes the curve-element file in this layout: a first line; a line with start X, start
        /// Y, start station and azimuth; another fixed line; then one line per element. OpenBlock
        /// reads the same layout back, taking the second line's fields by position.
        /// </summary>
        private void SaveBlock(object sender, System.EventArgs e)
        {
            if (this.listViewBlock.Items.Count > 0)
            {
                FileDialogResult fileDialogResult = new FileDialogResult();
                System.Windows.Forms.DialogResult result = Document.SelectFile(this, false, ElviTor.Properties.Resources.HqVLQbg91I(), ElviTor.Properties.Resources.QWCli0gFOb(), ref fileDialogResult);
                if (result == DialogResult.OK)
                {
                    StreamWriter streamWriter = new StreamWriter(fileDialogResult.SelectedFileFullPath);
                    this.filePathSEC = fileDialogResult.SelectedFileFullPath;
                    double num = 0.0;
                    // The azimuth is written as the decimal number Dms.FromString gives, not as
                    // the field's text. OpenBlock parses it with double.Parse and formats it back
                    // with Dms.ToString.
                    QUADATIA.Data.Dms.FromString(this.txtAzimuth.Text, QUADATIA.Data.Dms.StringType.Dec, false, out num);
                    streamWriter.WriteLine(aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34654));
                    // Start X, Y and station are written as their raw field text, empty or not;
                    // only the azimuth is converted.
                    streamWriter.WriteLine(this.txtXA.Text+aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34684) + 
                        this.txtYA.Text + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34690) + 
                        this.txtStartStation.Text + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34696) + num);
                    streamWriter.WriteLine(aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34702));
                    for (int i = 0; i < this.listViewBlock.Items.Count; i++)
                    {
                        ListViewItem listViewItem1 = this.listViewBlock.Items[i];
                        string str;
                        // A radius cell equal to one fixed marker is written as a different fixed
                        // token, and any other text goes out unchanged; R2 follows the same rule.
                        // OpenBlock applies a similar substitution in the other direction when
                        // reading.
                        if (listViewItem1.SubItems[1].Text == aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34812))
                        {
                            str = aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34818);
                        }
                        else
                        {
                            str = listViewItem1.SubItems[1].Text;
                        }
                        string str2;
                        if (listViewItem1.SubItems[2].Text == aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34826))
                        {
                            str2 = aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34832);
                        }
                        else
                        {
                            str2 = listViewItem1.SubItems[2].Text;
                        }
                        // Each element line holds name, R1, R2, length and direction in the
                        // table's own column order, and OpenBlock splits it on commas.
                        streamWriter.WriteLine(listViewItem1.SubItems[0].Text + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34840) + str + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34846) + str2 + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34852) +
							listViewItem1.SubItems[3].Text + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34858) + listViewItem1.SubItems[4].Text);
                    }
                    streamWriter.Close();
                    System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.HEaPbZpwmk());
                    // Set only after a completed write; CloseCheck uses it to decide whether a
                    // save went through.
                    IsBlockSaved = true;

                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.kXWfW4Lfnw());
            }
        }
        /// <summary>
        /// Applies the curve-element alignment to the document. Unsaved rows are offered a save
        /// first, written as in SaveBlock but without its message, and the document alignment is
        /// then reloaded from filePathSEC.
        /// </summary>
        private void ApplyBlock(object sender, System.EventArgs e)
        {
            // Unlike ApplyJD, a single row is enough here.
            if (this.listViewBlock.Items.Count > 0 && !this.IsBlockSaved)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.Q8GgeeaWk9(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (DialogResult.OK == dialogResult)
                {
                    FileDialogResult fileDialogResult = new FileDialogResult();
                    System.Windows.Forms.DialogResult result = Document.SelectFile(this, false, ElviTor.Properties.Resources.HqVLQbg91I(), ElviTor.Properties.Resources.QWCli0gFOb(), ref fileDialogResult);
                    if (result == DialogResult.OK)
                    {
                        // Cancelling the file dialog above leaves IsBlockSaved false and
                        // filePathSEC unchanged, and the load below then uses that older path.
                        StreamWriter streamWriter = new StreamWriter(fileDialogResult.SelectedFileFullPath);
                        this.filePathSEC = fileDialogResult.SelectedFileFullPath;
                        double num = 0.0;
                        QUADATIA.Data.Dms.FromString(this.txtAzimuth.Text, QUADATIA.Data.Dms.StringType.Dec, false, out num);
                        streamWriter.WriteLine(aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34864));
                        streamWriter.WriteLine(this.txtXA.Text+aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34894)+
                            this.txtYA.Text + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34900) +
                            this.txtStartStation.Text + aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34906) + num);
                        streamWriter.WriteLine(aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(34912));
                        for (int i = 0; i < this.listViewBlock.Items.Count; i++)
                        {
                            ListViewItem listViewItem1 = this.listViewBlock.Items[i];
                            string str;
                            if (listViewItem1.SubItems[1].Text == aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35022))
                            {
                                str = aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35028);
                            }
                            else
                            {
                                str = listViewItem1.SubItems[1].Text;
                            }
                            string str2;
                            if (listViewItem1.SubItems[2].Text == aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35036))
                            {
                                str2 = aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35042);
                            }
                            else
                            {
                                str2 = listViewItem1.SubItems[2].Text;
                            }
                            streamWriter.WriteLine(listViewItem1.SubItems[0].Text+aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35050)+str+aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35056)+str2+
                                aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35062) +listViewItem1.SubItems[3].Text+aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35068)+ listViewItem1.SubItems[4].Text);
                        }
                        streamWriter.Close();
                        this.IsBlockSaved = true;
                    }
                }
            }
            if (this.listViewBlock.Items.Count > 0)
            {
         		// Only a true from LoadFileSec changes the document; a false one gives no message.
         		if ( Document.SurveySet.RoadAlignment.LoadFileSec(this.filePathSEC) )
				{
					// An empty JDdata array replaces any intersection data from an earlier apply.
					// Section data is then built, followed by the bound box, in that order.
					Document.SurveySet.RoadAlignment.JDdata = new RoadAlgorithm.JDData[0];
					Document.SurveySet.RoadAlignment.MakeSectionData();
					Document.SurveySet.RoadAlignment.InitSectionBoundBox();
					// Sets up the start station and staking point as ApplyJD does, from the first
					// loaded section.
					Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
					frmStakeSamplePoint.Instance.oldStation = Document.SurveySet.RoadStakePtSamplingStation;
					Document.MySet.RoadCrossSectionSurveyStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
					Document.SurveySet.RoadAlignment.GetPosAtL(Document.SurveySet.RoadAlignment.Sections[0].L0, 
						        ref Document.SurveySet.StakingPointRoad.Xyh.x, ref Document.SurveySet.StakingPointRoad.Xyh.y);
					Document.SurveySet.RoadAlignmentFilePath = this.filePathSEC;
					Document.SurveySet.RoadAlignment.IsDrawJDs = Document.SurveySet.IsDrawJDs;
					//设置中心线放样模式
					Document.SurveySet.IsStakeRoadDefined = true;
					System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.UwIvdOwBIG());
				}
            }
            else
            {
                // With no rows, nothing is loaded and a message is shown instead.
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.kXWfW4Lfnw()+aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35074) + ElviTor.Properties.Resources.Gi0vh1t06q());
            }
        }

        /// <summary>
        /// Loads a curve-element file. CloseCheck runs before the try, so its save prompts happen
        /// outside the catch. Everything after it, from the file dialog through parsing, ends in an
        /// empty catch with no message.
        /// </summary>
        private void OpenBlock(object sender, System.EventArgs e)
        {
            if (this.listViewBlock.Items.Count > 0 && !this.CloseCheck())
            {
                return;
            }
            try
            {
                FileDialogResult fileDialogResult = new FileDialogResult();
                System.Windows.Forms.DialogResult result = Document.SelectFile(this, true, ElviTor.Properties.Resources.HqVLQbg91I(), ElviTor.Properties.Resources.QWCli0gFOb(), ref fileDialogResult);
                if (result == DialogResult.OK)
                {
                    // Counts all lines. The layout has three lines before the elements, so a
                    // 5-line file holds 2 elements.
                    int num = 0;
                    StreamReader streamReader = new StreamReader(fileDialogResult.SelectedFileFullPath);
                    this.filePathSEC = fileDialogResult.SelectedFileFullPath;
                    string str;
                    while (!streamReader.EndOfStream)
                    {
                        str = streamReader.ReadLine();
                        num++;
                    }
                    streamReader.Close();
                    streamReader = new StreamReader(fileDialogResult.SelectedFileFullPath);
                    str = streamReader.ReadLine();
                    // The second line gives start X, Y and station as text and the azimuth as a
                    // number. These fields are filled before any element is read.
                    str = streamReader.ReadLine();
                    string[] array = str.Split(new char[]
					{
						','
					});
                    this.txtXA.Text = array[0];
                    this.txtYA.Text = array[1];
                    this.txtStartStation.Text = array[2];
                    double num2 = double.Parse(array[3]);
                    this.txtAzimuth.Text = QUADATIA.Data.Dms.ToString(num2, QUADATIA.Data.Dms.StringType.Dec, false, false);
                    // The table is cleared before the elements are parsed, so a bad line partway
                    // through leaves the start fields filled and only the rows read before it.
                    this.listViewBlock.Items.Clear();
                    // Skips the fixed line between the start values and the elements.
                    str = streamReader.ReadLine();
                    // Reads num - 3 element lines; a file with exactly three lines leaves the
                    // table empty.
                    for (int i = 0; i < num - 3; i++)
                    {
                        str = streamReader.ReadLine();
                        array = str.Split(new char[]
						{
							','
						});
                        ListViewItem listViewItem1 = new ListViewItem(array[0]);
                        // R1 and R2 tokens equal to a fixed marker are shown as another fixed
                        // string; length and direction are copied as text.
                        if (array[1] == aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35082))
                        {
                            listViewItem1.SubItems.Add(aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35090));
                        }
                        else
                        {
                            listViewItem1.SubItems.Add(array[1]);
                        }
                        if (array[2] == aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35096))
                        {
                            listViewItem1.SubItems.Add(aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35104));
                        }
                        else
                        {
                            listViewItem1.SubItems.Add(array[2]);
                        }
                        listViewItem1.SubItems.Add(array[3]);
                        listViewItem1.SubItems.Add(array[4]);
                        this.listViewBlock.Items.Add(listViewItem1);
                    }
                    streamReader.Close();
                    // Reached only when every line parsed; a failure skips it through the catch.
                    IsBlockSaved = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Switches to intersection mode. Each assignment sets a button's Checked and uses the
        /// assigned value as the matching panel's visibility, so the checked button and the shown
        /// panel stay in step.
        /// </summary>
        private void btnJDMode_Click(object sender, System.EventArgs e)
        {
            this.panelBlock.Visible = (this.btnBlockMode.Checked = false);
            this.panelJD.Visible = (this.btnJDMode.Checked = true);
        }
        /// <summary>
        /// The mirror case, for curve-element mode.
        /// </summary>
        private void btnBlockMode_Click(object sender, System.EventArgs e)
        {
            this.panelBlock.Visible = (this.btnBlockMode.Checked = true);
            this.panelJD.Visible = (this.btnJDMode.Checked = false);
        }
        #endregion

        #region 检查关闭
        /// <summary>
        /// Called by OpenJD and OpenBlock, and available through IClosecheckable. Both tables are
        /// checked whatever the mode, so opening a file in one mode can prompt about the other
        /// table.
        /// </summary>
        public bool CloseCheck()
        {
            // Each table has its own flag, so an unsaved edit in either one asks.
            if ((this.listViewBlock.Items.Count > 0 && !this.IsBlockSaved) || (this.listViewJD.Items.Count > 0 && !this.IsSaved))
            {
                // No is the default button, so pressing Enter lets the caller go on without
                // saving.
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show( ElviTor.Properties.Resources.wy(), ElviTor.Properties.Resources.k57PIegAxk(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                // Yes saves each table that has rows, and each save asks for its own file. Yes lets
                // the caller go on only when every save went through, No lets it go on, and Cancel
                // returns false to stop it.
                if (DialogResult.Yes == dialogResult)
                {
                    EventArgs e = new EventArgs();
                    bool saved = true;
                    if (this.listViewJD.Items.Count > 0)
                    {
                        SaveJD(this, e);
                        // IsSaved turns true only inside SaveJD's completed write, so cancelling
                        // its file dialog leaves it false and the result false.
                        saved = this.IsSaved;
                    }
                    if (this.listViewBlock.Items.Count > 0)
                    {
                        SaveBlock(this, e);
                        // With both tables to save, a failed first save still shows the second
                        // file dialog. The result is true only if both saves succeeded.
                        saved = saved && this.IsBlockSaved;
                    }
                    return saved;
                }
                else if (DialogResult.No == dialogResult)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region 快捷键
        /// <summary>
        /// Binds keys to the same dispatching handlers as the buttons, so each shortcut follows the
        /// current mode. Keys.X on the intersection table calls AddXuJiaoDian.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(btnAdd, Keys.A, new System.EventHandler(this.btnAdd_Click), ElviTor.Properties.Resources.ejuta1wOrd());
            // Delete is reachable both by D and by the Delete key.
            base.AddKey(btnDelete, Keys.D, new System.EventHandler(this.btnDelete_Click), ElviTor.Properties.Resources.mLHtNhJJJ1());
            base.AddKey(btnDelete, Keys.Delete, new System.EventHandler(this.btnDelete_Click), ElviTor.Properties.Resources.mLHtNhJJJ1());
            base.AddKey(btnEdit, Keys.E, new System.EventHandler(this.btnEdit_Click), ElviTor.Properties.Resources.nyoRWrOO2Y());
            base.AddKey(btnInsert, Keys.I, new System.EventHandler(this.btnInsert_Click), ElviTor.Properties.Resources.o3iRYkCTwI());
            // The Open and Save shortcuts also go through the mode-dispatching handlers.
            base.AddKey(btnOpen, Keys.L, new System.EventHandler(this.btnOpen_Click), ElviTor.Properties.Resources.jI7R2in8Ol());
            base.AddKey(btnSave, Keys.S, new System.EventHandler(this.btnSave_Click), ElviTor.Properties.Resources.ULtRIb0pwR());
            base.AddKey(btnCalculate, Keys.V, new System.EventHandler(this.btnCalculate_Click), ElviTor.Properties.Resources.r1ARNaqi6F());
            base.AddKey(btnApply, Keys.L, new System.EventHandler(this.btnApply_Click));
            base.AddKey(this.listViewJD, Keys.X, new System.EventHandler(this.AddXuJiaoDian), "虚交点");
        }
        #endregion


        /// <summary>
        /// 虚交点: frmXuJiaoDian computes an intersection point that cannot be occupied; the result
        /// opens in the intersection editor and is added to the table (before the selected row, if any).
        /// </summary>
        private void AddXuJiaoDian(object sender, System.EventArgs e)
        {
            // Does nothing in curve-element mode.
            if (!this.btnJDMode.Checked)
            {
                return;
            }
            frmXuJiaoDian xuJiaoDian = new frmXuJiaoDian();
            xuJiaoDian.Boss = this;
            xuJiaoDian.ShowDialog();
            // Closing frmXuJiaoDian without a result adds nothing.
            if (!xuJiaoDian.HasResult)
            {
                return;
            }
            // The position is the first selected row, or the row count when nothing is selected,
            // in which case Insert appends. With five rows and none selected, the index is 5, the
            // default name is JD5 and the row goes last.
            int index = this.listViewJD.SelectedIndices.Count > 0 ? this.listViewJD.SelectedIndices[0] : this.listViewJD.Items.Count;
            // Only the name and the computed X and Y, to four decimals, are prefilled. Station,
            // radius and both lengths start empty and may stay so, since MydoubleParse reads
            // blanks as 0.
            frmCenterLineEditor istkLineEditor = new frmCenterLineEditor("JD" + index, xuJiaoDian.Result.x.ToString("F4"), xuJiaoDian.Result.y.ToString("F4"), "", "", "", "");
            istkLineEditor.Boss = this;
            if (istkLineEditor.ShowDialog() == DialogResult.OK)
            {
                ListViewItem listViewItem1 = new ListViewItem(istkLineEditor.pointName);
                listViewItem1.SubItems.Add(istkLineEditor.S);
                listViewItem1.SubItems.Add(istkLineEditor.X);
                listViewItem1.SubItems.Add(istkLineEditor.Y);
                listViewItem1.SubItems.Add(istkLineEditor.R);
                listViewItem1.SubItems.Add(istkLineEditor.L1);
                listViewItem1.SubItems.Add(istkLineEditor.L2);
                this.listViewJD.Items.Insert(index, listViewItem1);
                IsSaved = false;
            }
        }

        /// <summary>
        /// Fills start X and Y from a point chosen in the shared point list, formatted with a fixed
        /// format string. The start station and azimuth are left to the user.
        /// </summary>
        private void btnPickPoint_Click(object sender, System.EventArgs e)
        {
            if(frmPointFromList.Instance.ShowDialog(this)==DialogResult.OK)
            {
                txtXA.Text = frmPointFromList.Instance.ReturnPt.Xyh.x.ToString(aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35110));
				txtYA.Text = frmPointFromList.Instance.ReturnPt.Xyh.y.ToString(aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw(35118));
            }
        }
        /// <summary>
        /// Each dispatcher below reads only btnJDMode.Checked: checked goes to the JD method, and
        /// anything else to the Block method.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            if (this.btnJDMode.Checked)
            {
                this.AddJD(sender, e);
            }
            else
            {
                this.AddBlock(sender, e);
            }
        }
        private void btnInsert_Click(object sender, System.EventArgs e)
        {
            if (this.btnJDMode.Checked)
            {
                this.InsertJD(sender, e);
            }
            else
            {
                this.InsertBlock(sender, e);
            }
        }
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            if (this.btnJDMode.Checked)
            {
                this.EditJD(sender, e);
            }
            else
            {
                this.EditBlock(sender, e);
            }
        }
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (this.btnJDMode.Checked)
            {
                this.DeleteJD(sender, e);
            }
            else
            {
                this.DeleteBlock(sender, e);
            }
        }
        private void btnOpen_Click(object sender, System.EventArgs e)
        {
            if (this.btnJDMode.Checked)
            {
                this.OpenJD(sender, e);
            }
            else
            {
                this.OpenBlock(sender, e);
            }
        }
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if (this.btnJDMode.Checked)
            {
                this.SaveJD(sender, e);
            }
            else
            {
                this.SaveBlock(sender, e);
            }
        }
        private void btnCalculate_Click(object sender, System.EventArgs e)
        {
            if (this.btnJDMode.Checked)
            {
                this.CalculateJD(sender, e);
            }
            else
            {
                this.CalculateBlock(sender, e);
            }
        }
        /// <summary>
        /// Apply acts on the visible table only and applies only that table's file.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            if (this.btnJDMode.Checked)
            {
                this.ApplyJD(sender, e);
            }
            else
            {
                this.ApplyBlock(sender, e);
            }
        }
	}
}
