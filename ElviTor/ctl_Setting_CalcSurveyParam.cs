/*
 * Lets the user build a table of control points and solve coordinate conversion parameters from
 * them. Each point pairs source values (geodetic B/L/H, or plane coordinates kept in the same B/L
 * fields) with target x/y/h. Four index-aligned collections hold the table: points, pointNames,
 * pointIsBlh and the rows of lvPoints. The Add, Edit, Delete and Save handlers, import, and the
 * project file read in LoadPoints and written in CloseCheck all keep those collections in step.
 * btnCalculate_Click picks one of four solving paths from cmbMethod and stores the results in
 * Document.ProjectData.PosConvert. It writes per-point residuals into list columns 7 and 8 and
 * into the PRMS/HRMS lists, then saves comma-separated result files.
 */
namespace ElviTor
{
    using ElviTor.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using QUADATIA.CoordLib;
    using QUADATIA.Data;
    using QUADATIA.UI;
    using QUADATIA.UI.Controls;

    /// <summary>
    /// A user control that switches between a list panel and an edit panel. The list panel holds
    /// the point table, the method and height-fit combos and Calculate. The edit panel holds one
    /// point's name, source and target boxes and buttons that fill them from GPS, a point list or
    /// the graph view. It implements CloseCheck so the table can be written back to the project
    /// when the control closes.
    /// </summary>
    public class ctl_Setting_CalcSurveyParam : UserControlEx, IClosecheckable
    {
        // <summary>
        // Required designer variable.
        // </summary>
        private IContainer components;
        private ColumnHeader colPlaneResidual;
        private PanelEx pnlList;
        private Label lblSource2;
        private QUADATIA.UI.Controls.QUADATIAButton btnTargetFromList;
        private QUADATIA.UI.Controls.QUADATIATextBox txtSourceB;
        private RadioButton rbBlh;
        /// <summary>
        /// Method index seen by the previous cmbMethod_SelectedIndexChanged call, starting at 0.
        /// The layout is changed only when the selection moves into or out of index 2.
        /// </summary>
        private int lastMethodIndex;
        private QUADATIA.UI.Controls.QUADATIATextBox txtTargetX;
        private PanelEx pnlEdit;
        private RadioButton rbPlane;
        /// <summary>
        /// Tracks which labels and input types the edit panel currently shows.
        /// rbInputType_CheckedChanged uses it to skip work when the state has not actually changed.
        /// </summary>
        private bool isPlaneInput;
        /// <summary>
        /// True between btnEdit_Click and the next save or return to list view. It makes
        /// btnSave_Click replace the selected row instead of appending a new one.
        /// </summary>
        private bool isEditing;
        private Label lblSource3;
        private Panel pnlMethod;
        private ComboBox cmbMethod;
        private QUADATIA.UI.Controls.QUADATIATextBox txtTargetH;
        private QUADATIA.UI.Controls.QUADATIAButton btnAdd;
        private Label lblSource1;
        private Label label2;
        private ColumnHeader colSourceH;
        private Label label4;
        private QUADATIA.UI.Controls.QUADATIAButton btnFromGraph;
        private QUADATIA.UI.Controls.QUADATIAButton btnCalculate;
        private QUADATIA.UI.Controls.QUADATIATextBox txtSourceH;
        private QUADATIA.UI.Controls.QUADATIATextBox txtSourceL;
        private Label label5;
        private QUADATIA.UI.Controls.QUADATIAButton btnDelete;
        private QUADATIA.UI.Controls.QUADATIAButton btnGps;
        private ColumnHeader colTargetH;
        private ImageButton btnExport;
        private ImageButton btnEditView;
        private ColumnHeader colHeightResidual;
        private QUADATIA.UI.Controls.QUADATIATextBox txtPointName;
        private ListView lvPoints;
        private ComboBox cmbHeightFit;
        private QUADATIA.UI.Controls.QUADATIAButton btnEdit;
        private ColumnHeader colTargetY;
        private ColumnHeader colTargetX;
        private Label lblMethod;
        private Label label1;
        private QUADATIA.UI.Controls.QUADATIATextBox txtTargetY;
        private QUADATIA.UI.Controls.QUADATIAButton btnSave;
        private QUADATIA.UI.Controls.QUADATIAButton btnFromList;
        private ColumnHeader colSourceB;
        private ColumnHeader colSourceL;
        /// <summary>
        /// Mirrors rbBlh.Checked after each real input-type change. When true, source boxes take
        /// DMS angles and point pickers take the point's Blh; when false, they take plane x/y/h
        /// instead.
        /// </summary>
        private bool isBlhInput = true;
        private ColumnHeader colName;
        private ImageButton btnImport;
        private ImageButton btnListView;
        private Label label3;
        private Label lblHeightFit;
        /// <summary>
        /// Set after any method produces parameters and reset whenever the method changes.
        /// btnSave_Click reads it to decide whether an edited row keeps its residual columns.
        /// </summary>
        private bool isCalculated;
        /// <summary>
        /// One entry per table row, in list order. B/L/H hold the source values, which are angles
        /// for BLH rows or plane x/y for plane rows, and x/y/h hold the target values. Index i
        /// always matches pointNames[i], pointIsBlh[i] and lvPoints.Items[i].
        /// </summary>
        private List<QUADATIACalusSeven> points = new List<QUADATIACalusSeven>();
        private List<string> pointNames = new List<string>();
        private QUADATIACalusFour fourPoint = new QUADATIACalusFour();
        /// <summary>
        /// Scratch point filled from the edit boxes' numeric data in btnSave_Click and then stored
        /// into points.
        /// </summary>
        private QUADATIACalusSeven currentPoint = new QUADATIACalusSeven();
        /// <summary>
        /// Holds the values last taken from GPS or a picker before they are copied into the source
        /// boxes. In plane mode its B, L and H carry plane x, y and h.
        /// </summary>
        private BLH currentBlh = new BLH();
        /// <summary>
        /// Per row: true when the source columns are geodetic B/L, false when they are plane x/y.
        /// This flag decides how LoadPoints and import format the row and whether method 2 converts
        /// the row with Btox.
        /// </summary>
        private List<bool> pointIsBlh = new List<bool>();
        /// <summary>
        /// Filled by the last successful calculation with one entry per checked point, in list
        /// order. Methods 0 and 1 put the horizontal distance residual in planeResiduals and the
        /// target-minus-computed height in heightResiduals; method 2 puts its fitted height
        /// residual there instead.
        /// </summary>
        private List<double> planeResiduals = new List<double>();
        private List<double> heightResiduals = new List<double>();
        /// <summary>
        /// Setting SelectedIndex to 2 fires cmbMethod_SelectedIndexChanged with lastMethodIndex
        /// still 0. That shows the height-fit combo, shortens the list and checks rbPlane, so the
        /// control starts in method 2 with plane input.
        /// </summary>
        public ctl_Setting_CalcSurveyParam()
        {
            this.InitializeComponent();
            this.cmbMethod.SelectedIndex = 2;
            this.cmbHeightFit.SelectedIndex = 0;
            this.rbBlh.Enabled = true;
            this.rbPlane.Enabled = true;
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the buttons and panels built
        /// with it, before the base control cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Exposes the plane residual list. btnCalculate_Click clears and refills the same list
        /// object, so a reference taken earlier sees each new result unless the setter replaced it.
        /// </summary>
        public List<double> PRMS
        {
            get { return planeResiduals; }
            set { planeResiduals = value; }
        }
        /// <summary>
        /// Exposes the height residual list, refilled in place the same way as PRMS.
        /// </summary>
        public List<double> HRMS
        {
            get { return heightResiduals; }
            set { heightResiduals = value; }
        }
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_Setting_CalcSurveyParam));
            this.cmbHeightFit = new ComboBox();
            this.lblHeightFit = new Label();
            this.lvPoints = new ListView();
            this.colName = new ColumnHeader();
            this.colSourceB = new ColumnHeader();
            this.colSourceL = new ColumnHeader();
            this.colSourceH = new ColumnHeader();
            this.colTargetX = new ColumnHeader();
            this.colTargetY = new ColumnHeader();
            this.colTargetH = new ColumnHeader();
            this.colPlaneResidual = new ColumnHeader();
            this.colHeightResidual = new ColumnHeader();
            this.btnTargetFromList = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txtTargetY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtSourceH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtSourceB = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtTargetH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtSourceL = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtTargetX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtPointName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnFromGraph = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnFromList = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnGps = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSave = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lblSource2 = new Label();
            this.lblSource3 = new Label();
            this.lblSource1 = new Label();
            this.label5 = new Label();
            this.pnlMethod = new Panel();
            this.cmbMethod = new ComboBox();
            this.lblMethod = new Label();
            this.btnCalculate = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnDelete = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnEdit = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnAdd = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.pnlList = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.pnlEdit = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.rbPlane = new RadioButton();
            this.rbBlh = new RadioButton();
            this.btnListView = new ImageButton();
            this.btnExport = new ImageButton();
            this.btnEditView = new ImageButton();
            this.btnImport = new ImageButton();
            this.pnlMethod.SuspendLayout();
            this.pnlList.SuspendLayout();
            this.pnlEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbHeightFit
            // 
            resources.ApplyResources(this.cmbHeightFit, "DTA9X1ROp");
            this.cmbHeightFit.Items.Add(resources.GetString("DTA9X1ROp.Items"));
            this.cmbHeightFit.Items.Add(resources.GetString("DTA9X1ROp.Items1"));
            this.cmbHeightFit.Items.Add(resources.GetString("DTA9X1ROp.Items2"));
            this.cmbHeightFit.Name = "DTA9X1ROp";
            // 
            // lblHeightFit
            // 
            resources.ApplyResources(this.lblHeightFit, "ys");
            this.lblHeightFit.Name = "ys";
            // 
            // lvPoints
            // 
            resources.ApplyResources(this.lvPoints, "W58xTR3I6");
            this.lvPoints.CheckBoxes = true;
            this.lvPoints.Columns.AddRange(new ColumnHeader[] { this.colName, this.colSourceB, this.colSourceL, this.colSourceH, this.colTargetX, this.colTargetY, this.colTargetH, this.colPlaneResidual, this.colHeightResidual });
            this.lvPoints.FullRowSelect = true;
            this.lvPoints.Name = "W58xTR3I6";
            this.lvPoints.View = View.Details;
            this.lvPoints.SelectedIndexChanged += new EventHandler(this.lvPoints_SelectedIndexChanged);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "HMGQBdv5W");
            // 
            // colSourceB
            // 
            resources.ApplyResources(this.colSourceB, "yr");
            // 
            // colSourceL
            // 
            resources.ApplyResources(this.colSourceL, "gkw2vT6H4");
            // 
            // colSourceH
            // 
            resources.ApplyResources(this.colSourceH, "HHBA3tDvX");
            // 
            // colTargetX
            // 
            resources.ApplyResources(this.colTargetX, "mvrqA1gWr");
            // 
            // colTargetY
            // 
            resources.ApplyResources(this.colTargetY, "mK216LBou");
            // 
            // colTargetH
            // 
            resources.ApplyResources(this.colTargetH, "UOM7ICIb9");
            // 
            // colPlaneResidual
            // 
            resources.ApplyResources(this.colPlaneResidual, "aE6NPkl3b");
            // 
            // colHeightResidual
            // 
            resources.ApplyResources(this.colHeightResidual, "sKMMUxa4y");
            // 
            // btnTargetFromList
            // 
            this.btnTargetFromList.AsSwitch = false;
            this.btnTargetFromList.ButtonBackground = ((Image)(resources.GetObject("cVcRP4uIo.ButtonBackground")));
            this.btnTargetFromList.ButtonBorder = true;
            this.btnTargetFromList.ButtonBorderColor = Color.Gray;
            this.btnTargetFromList.ButtonBorderPressedColor = Color.Black;
            this.btnTargetFromList.ButtonBorderWidth = 1;
            this.btnTargetFromList.ButtonPressedColor = Color.LightBlue;
            this.btnTargetFromList.ButtonTransparanceBackground = false;
            this.btnTargetFromList.Checked = false;
            this.btnTargetFromList.DialogResult = DialogResult.None;
            this.btnTargetFromList.FlatApperance = false;
            resources.ApplyResources(this.btnTargetFromList, "cVcRP4uIo");
            this.btnTargetFromList.Name = "cVcRP4uIo";
            this.btnTargetFromList.Click += new EventHandler(this.btnTargetFromList_Click);
            // 
            // txtTargetY
            // 
            this.txtTargetY.BorderStyle = BorderStyle.Fixed3D;
            this.txtTargetY.CaptionText = null;
            this.txtTargetY.data = 0;
            this.txtTargetY.InputType = QUADATIA.UI.InputType.Number;
            resources.ApplyResources(this.txtTargetY, "yv");
            this.txtTargetY.Name = "yv";
            this.txtTargetY.Tag = "2*g3Iw6SU7";
            // 
            // txtSourceH
            // 
            this.txtSourceH.BorderStyle = BorderStyle.Fixed3D;
            this.txtSourceH.CaptionText = null;
            this.txtSourceH.data = 0;
            this.txtSourceH.InputType = QUADATIA.UI.InputType.Number;
            resources.ApplyResources(this.txtSourceH, "ERWsK6Mtr");
            this.txtSourceH.Name = "ERWsK6Mtr";
            this.txtSourceH.Tag = "2*9mDtRxun";
            // 
            // txtSourceB
            // 
            this.txtSourceB.BorderStyle = BorderStyle.Fixed3D;
            this.txtSourceB.CaptionText = null;
            this.txtSourceB.data = 0;
            this.txtSourceB.InputType = QUADATIA.UI.InputType.Dms;
            resources.ApplyResources(this.txtSourceB, "creDUwP2O");
            this.txtSourceB.Name = "creDUwP2O";
            this.txtSourceB.Tag = "2*r6LVVwMu";
            // 
            // txtTargetH
            // 
            this.txtTargetH.BorderStyle = BorderStyle.Fixed3D;
            this.txtTargetH.CaptionText = null;
            this.txtTargetH.data = 0;
            this.txtTargetH.InputType = QUADATIA.UI.InputType.Number;
            resources.ApplyResources(this.txtTargetH, "T8E6SppZ4");
            this.txtTargetH.Name = "T8E6SppZ4";
            this.txtTargetH.Tag = "2*UZLw5p61";
            // 
            // txtSourceL
            // 
            this.txtSourceL.BorderStyle = BorderStyle.Fixed3D;
            this.txtSourceL.CaptionText = null;
            this.txtSourceL.data = 0;
            this.txtSourceL.InputType = QUADATIA.UI.InputType.Dms;
            resources.ApplyResources(this.txtSourceL, "bMBLNC5lZ");
            this.txtSourceL.Name = "bMBLNC5lZ";
            this.txtSourceL.Tag = "2*DDyjbjee";
            // 
            // txtTargetX
            // 
            this.txtTargetX.BorderStyle = BorderStyle.Fixed3D;
            this.txtTargetX.CaptionText = null;
            this.txtTargetX.data = 0;
            this.txtTargetX.InputType = QUADATIA.UI.InputType.Number;
            resources.ApplyResources(this.txtTargetX, "Fn2kCrBeO");
            this.txtTargetX.Name = "Fn2kCrBeO";
            this.txtTargetX.Tag = "2*WQPBLlPB";
            // 
            // txtPointName
            // 
            this.txtPointName.BorderStyle = BorderStyle.Fixed3D;
            this.txtPointName.CaptionText = null;
            this.txtPointName.data = 0;
            this.txtPointName.InputType = QUADATIA.UI.InputType.TextOrNumber;
            resources.ApplyResources(this.txtPointName, "NsFylq2jP");
            this.txtPointName.Name = "NsFylq2jP";
            this.txtPointName.Tag = "2*IzMqFZRx";
            // 
            // btnFromGraph
            // 
            this.btnFromGraph.AsSwitch = false;
            this.btnFromGraph.ButtonBackground = ((Image)(resources.GetObject("jik4nbVHI.ButtonBackground")));
            this.btnFromGraph.ButtonBorder = true;
            this.btnFromGraph.ButtonBorderColor = Color.Gray;
            this.btnFromGraph.ButtonBorderPressedColor = Color.Black;
            this.btnFromGraph.ButtonBorderWidth = 1;
            this.btnFromGraph.ButtonPressedColor = Color.LightBlue;
            this.btnFromGraph.ButtonTransparanceBackground = false;
            this.btnFromGraph.Checked = false;
            this.btnFromGraph.DialogResult = DialogResult.None;
            this.btnFromGraph.FlatApperance = false;
            resources.ApplyResources(this.btnFromGraph, "jik4nbVHI");
            this.btnFromGraph.Name = "jik4nbVHI";
            this.btnFromGraph.Click += new EventHandler(this.btnFromGraph_Click);
            // 
            // btnFromList
            // 
            this.btnFromList.AsSwitch = false;
            this.btnFromList.ButtonBackground = ((Image)(resources.GetObject("ZqcfH0sP9.ButtonBackground")));
            this.btnFromList.ButtonBorder = true;
            this.btnFromList.ButtonBorderColor = Color.Gray;
            this.btnFromList.ButtonBorderPressedColor = Color.Black;
            this.btnFromList.ButtonBorderWidth = 1;
            this.btnFromList.ButtonPressedColor = Color.LightBlue;
            this.btnFromList.ButtonTransparanceBackground = false;
            this.btnFromList.Checked = false;
            this.btnFromList.DialogResult = DialogResult.None;
            this.btnFromList.FlatApperance = false;
            resources.ApplyResources(this.btnFromList, "ZqcfH0sP9");
            this.btnFromList.Name = "ZqcfH0sP9";
            this.btnFromList.Click += new EventHandler(this.btnFromList_Click);
            // 
            // btnGps
            // 
            this.btnGps.AsSwitch = false;
            this.btnGps.ButtonBackground = ((Image)(resources.GetObject("daTTmSlnm.ButtonBackground")));
            this.btnGps.ButtonBorder = true;
            this.btnGps.ButtonBorderColor = Color.Gray;
            this.btnGps.ButtonBorderPressedColor = Color.Black;
            this.btnGps.ButtonBorderWidth = 1;
            this.btnGps.ButtonPressedColor = Color.LightBlue;
            this.btnGps.ButtonTransparanceBackground = false;
            this.btnGps.Checked = false;
            this.btnGps.DialogResult = DialogResult.None;
            this.btnGps.FlatApperance = false;
            resources.ApplyResources(this.btnGps, "daTTmSlnm");
            this.btnGps.Name = "daTTmSlnm";
            this.btnGps.Click += new EventHandler(this.btnGps_Click);
            // 
            // btnSave
            // 
            this.btnSave.AsSwitch = false;
            this.btnSave.ButtonBackground = null;
            this.btnSave.ButtonBorder = true;
            this.btnSave.ButtonBorderColor = Color.White;
            this.btnSave.ButtonBorderPressedColor = Color.Black;
            this.btnSave.ButtonBorderWidth = 1;
            this.btnSave.ButtonPressedColor = Color.LightBlue;
            this.btnSave.ButtonTransparanceBackground = true;
            this.btnSave.Checked = false;
            this.btnSave.DialogResult = DialogResult.None;
            this.btnSave.FlatApperance = false;
            resources.ApplyResources(this.btnSave, "ZS4nBpuM6");
            this.btnSave.Name = "ZS4nBpuM6";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "EeaCMLPF0");
            this.label1.Name = "EeaCMLPF0";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "IQsGHnSbs");
            this.label2.Name = "IQsGHnSbs";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "bcvYGOJqP");
            this.label3.Name = "bcvYGOJqP";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "YekwiSg6Q");
            this.label4.Name = "YekwiSg6Q";
            // 
            // lblSource2
            // 
            resources.ApplyResources(this.lblSource2, "cptOfHXBv");
            this.lblSource2.Name = "cptOfHXBv";
            // 
            // lblSource3
            // 
            resources.ApplyResources(this.lblSource3, "qrJeHp1wk");
            this.lblSource3.Name = "qrJeHp1wk";
            // 
            // lblSource1
            // 
            resources.ApplyResources(this.lblSource1, "JHjXceE6b");
            this.lblSource1.Name = "JHjXceE6b";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "QampHDby5");
            this.label5.Name = "QampHDby5";
            // 
            // pnlMethod
            // 
            this.pnlMethod.Controls.Add(this.cmbMethod);
            this.pnlMethod.Controls.Add(this.lblMethod);
            resources.ApplyResources(this.pnlMethod, "qrugtXf7m");
            this.pnlMethod.Name = "qrugtXf7m";
            // 
            // cmbMethod
            // 
            resources.ApplyResources(this.cmbMethod, "qoCPPYt0Y");
            this.cmbMethod.Items.Add(resources.GetString("qoCPPYt0Y.Items"));
            this.cmbMethod.Items.Add(resources.GetString("qoCPPYt0Y.Items1"));
            this.cmbMethod.Items.Add(resources.GetString("qoCPPYt0Y.Items2"));
            this.cmbMethod.Items.Add(resources.GetString("qoCPPYt0Y.Items3"));
            this.cmbMethod.Name = "qoCPPYt0Y";
            this.cmbMethod.SelectedIndexChanged += new EventHandler(this.cmbMethod_SelectedIndexChanged);
            // 
            // lblMethod
            // 
            resources.ApplyResources(this.lblMethod, "yt");
            this.lblMethod.Name = "yt";
            // 
            // btnCalculate
            // 
            this.btnCalculate.AsSwitch = false;
            this.btnCalculate.ButtonBackground = null;
            this.btnCalculate.ButtonBorder = true;
            this.btnCalculate.ButtonBorderColor = Color.White;
            this.btnCalculate.ButtonBorderPressedColor = Color.Black;
            this.btnCalculate.ButtonBorderWidth = 1;
            this.btnCalculate.ButtonPressedColor = Color.LightBlue;
            this.btnCalculate.ButtonTransparanceBackground = true;
            this.btnCalculate.Checked = false;
            this.btnCalculate.DialogResult = DialogResult.None;
            this.btnCalculate.FlatApperance = false;
            resources.ApplyResources(this.btnCalculate, "lYe0vjtNb");
            this.btnCalculate.Name = "lYe0vjtNb";
            this.btnCalculate.Click += new EventHandler(this.btnCalculate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AsSwitch = false;
            this.btnDelete.ButtonBackground = null;
            this.btnDelete.ButtonBorder = true;
            this.btnDelete.ButtonBorderColor = Color.White;
            this.btnDelete.ButtonBorderPressedColor = Color.Black;
            this.btnDelete.ButtonBorderWidth = 1;
            this.btnDelete.ButtonPressedColor = Color.LightBlue;
            this.btnDelete.ButtonTransparanceBackground = true;
            this.btnDelete.Checked = false;
            this.btnDelete.DialogResult = DialogResult.None;
            this.btnDelete.FlatApperance = false;
            resources.ApplyResources(this.btnDelete, "yu");
            this.btnDelete.Name = "yu";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AsSwitch = false;
            this.btnEdit.ButtonBackground = null;
            this.btnEdit.ButtonBorder = true;
            this.btnEdit.ButtonBorderColor = Color.White;
            this.btnEdit.ButtonBorderPressedColor = Color.Black;
            this.btnEdit.ButtonBorderWidth = 1;
            this.btnEdit.ButtonPressedColor = Color.LightBlue;
            this.btnEdit.ButtonTransparanceBackground = true;
            this.btnEdit.Checked = false;
            this.btnEdit.DialogResult = DialogResult.None;
            this.btnEdit.FlatApperance = false;
            resources.ApplyResources(this.btnEdit, "ut2cPA5Ec");
            this.btnEdit.Name = "ut2cPA5Ec";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AsSwitch = false;
            this.btnAdd.ButtonBackground = null;
            this.btnAdd.ButtonBorder = true;
            this.btnAdd.ButtonBorderColor = Color.White;
            this.btnAdd.ButtonBorderPressedColor = Color.Black;
            this.btnAdd.ButtonBorderWidth = 1;
            this.btnAdd.ButtonPressedColor = Color.LightBlue;
            this.btnAdd.ButtonTransparanceBackground = true;
            this.btnAdd.Checked = false;
            this.btnAdd.DialogResult = DialogResult.None;
            this.btnAdd.FlatApperance = false;
            resources.ApplyResources(this.btnAdd, "yw");
            this.btnAdd.Name = "yw";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // pnlList
            // 
            this.pnlList.BoardColor = Color.Black;
            this.pnlList.BoardLine = true;
            this.pnlList.Controls.Add(this.btnCalculate);
            this.pnlList.Controls.Add(this.cmbHeightFit);
            this.pnlList.Controls.Add(this.btnDelete);
            this.pnlList.Controls.Add(this.btnEdit);
            this.pnlList.Controls.Add(this.btnAdd);
            this.pnlList.Controls.Add(this.lblHeightFit);
            this.pnlList.Controls.Add(this.lvPoints);
            resources.ApplyResources(this.pnlList, "cEPJE2awD");
            this.pnlList.Name = "cEPJE2awD";
            // 
            // pnlEdit
            // 
            this.pnlEdit.BoardColor = Color.Black;
            this.pnlEdit.BoardLine = true;
            this.pnlEdit.Controls.Add(this.rbPlane);
            this.pnlEdit.Controls.Add(this.rbBlh);
            this.pnlEdit.Controls.Add(this.btnTargetFromList);
            this.pnlEdit.Controls.Add(this.label5);
            this.pnlEdit.Controls.Add(this.txtTargetY);
            this.pnlEdit.Controls.Add(this.lblSource1);
            this.pnlEdit.Controls.Add(this.txtSourceH);
            this.pnlEdit.Controls.Add(this.lblSource3);
            this.pnlEdit.Controls.Add(this.txtSourceB);
            this.pnlEdit.Controls.Add(this.lblSource2);
            this.pnlEdit.Controls.Add(this.txtTargetH);
            this.pnlEdit.Controls.Add(this.label4);
            this.pnlEdit.Controls.Add(this.txtSourceL);
            this.pnlEdit.Controls.Add(this.label3);
            this.pnlEdit.Controls.Add(this.txtTargetX);
            this.pnlEdit.Controls.Add(this.label2);
            this.pnlEdit.Controls.Add(this.txtPointName);
            this.pnlEdit.Controls.Add(this.label1);
            this.pnlEdit.Controls.Add(this.btnFromGraph);
            this.pnlEdit.Controls.Add(this.btnSave);
            this.pnlEdit.Controls.Add(this.btnFromList);
            this.pnlEdit.Controls.Add(this.btnGps);
            resources.ApplyResources(this.pnlEdit, "FSqhb84GB");
            this.pnlEdit.Name = "FSqhb84GB";
            // 
            // rbPlane
            // 
            resources.ApplyResources(this.rbPlane, "q2UBF3qb8T");
            this.rbPlane.Name = "q2UBF3qb8T";
            this.rbPlane.TabStop = false;
            this.rbPlane.CheckedChanged += new EventHandler(this.rbInputType_CheckedChanged);
            // 
            // rbBlh
            // 
            this.rbBlh.Checked = true;
            resources.ApplyResources(this.rbBlh, "bprzh5WQM");
            this.rbBlh.Name = "bprzh5WQM";
            this.rbBlh.CheckedChanged += new EventHandler(this.rbInputType_CheckedChanged);
            // 
            // btnListView
            // 
            this.btnListView.BorderColor = Color.Black;
            this.btnListView.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.AlwaysShowSingleBorder;
            this.btnListView.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.TwoStatus;
            this.btnListView.ChangeCheckWhenClick = false;
            this.btnListView.Checked = true;
            this.btnListView.DrawFocusLine = false;
            this.btnListView.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnListView.ImageDisabled = null;
            this.btnListView.ImageEnabled = null;
            this.btnListView.ImageSize = new Size(0, 0);
            this.btnListView.IsCheckButton = true;
            resources.ApplyResources(this.btnListView, "J9vBBDAVOS");
            this.btnListView.MoveText = true;
            this.btnListView.Name = "J9vBBDAVOS";
            this.btnListView.PressedColorForSingleBorder = Color.LightCyan;
            this.btnListView.Space = 2;
            this.btnListView.TransparenceImage = false;
            this.btnListView.Click += new EventHandler(this.btnListView_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = Color.White;
            this.btnExport.BorderColor = Color.Black;
            this.btnExport.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.AlwaysShowSingleBorder;
            this.btnExport.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.btnExport.ChangeCheckWhenClick = true;
            this.btnExport.Checked = false;
            this.btnExport.DrawFocusLine = true;
            this.btnExport.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnExport.ImageDisabled = ((Bitmap)(resources.GetObject("y9pBrFi7TG.ImageDisabled")));
            this.btnExport.ImageEnabled = ((Bitmap)(resources.GetObject("y9pBrFi7TG.ImageEnabled")));
            this.btnExport.ImageSize = new Size(0, 0);
            this.btnExport.IsCheckButton = false;
            resources.ApplyResources(this.btnExport, "y9pBrFi7TG");
            this.btnExport.MoveText = true;
            this.btnExport.Name = "y9pBrFi7TG";
            this.btnExport.PressedColorForSingleBorder = Color.LightCyan;
            this.btnExport.Space = 2;
            this.btnExport.Tag = "q2=125";
            this.btnExport.TransparenceImage = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnEditView
            // 
            this.btnEditView.BorderColor = Color.Black;
            this.btnEditView.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.AlwaysShowSingleBorder;
            this.btnEditView.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.TwoStatus;
            this.btnEditView.ChangeCheckWhenClick = false;
            this.btnEditView.Checked = false;
            this.btnEditView.DrawFocusLine = false;
            this.btnEditView.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnEditView.ImageDisabled = null;
            this.btnEditView.ImageEnabled = null;
            this.btnEditView.ImageSize = new Size(0, 0);
            this.btnEditView.IsCheckButton = true;
            resources.ApplyResources(this.btnEditView, "yx");
            this.btnEditView.MoveText = true;
            this.btnEditView.Name = "yx";
            this.btnEditView.PressedColorForSingleBorder = Color.LightCyan;
            this.btnEditView.Space = 2;
            this.btnEditView.TransparenceImage = false;
            this.btnEditView.Click += new EventHandler(this.btnEditView_Click);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = Color.White;
            this.btnImport.BorderColor = Color.Black;
            this.btnImport.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.AlwaysShowSingleBorder;
            this.btnImport.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.btnImport.ChangeCheckWhenClick = true;
            this.btnImport.Checked = false;
            this.btnImport.DrawFocusLine = true;
            this.btnImport.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btnImport.ImageDisabled = ((Bitmap)(resources.GetObject("BYhBoCHWId.ImageDisabled")));
            this.btnImport.ImageEnabled = ((Bitmap)(resources.GetObject("BYhBoCHWId.ImageEnabled")));
            this.btnImport.ImageSize = new Size(0, 0);
            this.btnImport.IsCheckButton = false;
            resources.ApplyResources(this.btnImport, "BYhBoCHWId");
            this.btnImport.MoveText = true;
            this.btnImport.Name = "BYhBoCHWId";
            this.btnImport.PressedColorForSingleBorder = Color.LightCyan;
            this.btnImport.Space = 2;
            this.btnImport.Tag = "q2=125";
            this.btnImport.TransparenceImage = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // ctl_Setting_CalcSurveyParam
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnEditView);
            this.Controls.Add(this.btnListView);
            this.Controls.Add(this.pnlMethod);
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.pnlEdit);
            resources.ApplyResources(this, "$this");
            this.Name = "ctl_Setting_CalcSurveyParam";
            this.pnlMethod.ResumeLayout(false);
            this.pnlList.ResumeLayout(false);
            this.pnlEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Rebuilds the table from the project file each time the control is initialised. The
        /// collections and list rows are emptied first so LoadPoints appends to empty lists and the
        /// indices stay aligned. The view then returns to the list panel.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            this.pointNames.Clear();
            this.points.Clear();
            this.pointIsBlh.Clear();
            this.lvPoints.Items.Clear();
            this.LoadPoints();
            this.btnListView_Click(this.btnListView, new EventArgs());
        }

        /// <summary>
        /// Fills the source boxes from the current GPS fix, but only when a receiver is connected
        /// or demo mode is on; otherwise it shows a message. The antenna height is subtracted from
        /// the WGS84 height in both input modes. The point name is proposed as the survey family
        /// name followed by the next point ID.
        /// </summary>
        private void btnGps_Click(object sender, EventArgs e)
        {
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                // In BLH mode the corrected B, L, H go straight into the DMS and height boxes.
                if (this.isBlhInput)
                {
                    this.currentBlh = Document.GpsMsg.Position.Data.Blh84;
                    this.currentBlh.H -= Document.EnvironmentSet.AntCurrent.AntH;
                }
                else
                {
                    // In plane mode the corrected fix is passed through Document.BLH2XYh. The
                    // resulting x, y, h are stored in currentBlh's B, L, H so the shared
                    // copy-to-box code below works for both modes.
                    this.currentBlh = Document.GpsMsg.Position.Data.Blh84;
                    this.currentBlh.H -= Document.EnvironmentSet.AntCurrent.AntH;
                    XYH pXyh = new XYH();
                    Document.BLH2XYh(this.currentBlh, ref pXyh);
                    this.currentBlh.B = pXyh.x;
                    this.currentBlh.L = pXyh.y;
                    this.currentBlh.H = pXyh.h;
                }
                int nextId = Document.SurveySet.PointID + 1;
                this.txtPointName.Text = Document.SurveySet.PointFamilyName + nextId.ToString();
                this.txtSourceB.data = this.currentBlh.B;
                this.txtSourceL.data = this.currentBlh.L;
                this.txtSourceH.data = this.currentBlh.H;
            }
            else
            {
                MessageBox.Show(Resources.Zs9kv3yNDw());
            }
        }

        /// <summary>
        /// Fills the name and source boxes from a point chosen in the point-list dialog, and does
        /// nothing if the dialog is cancelled.
        /// </summary>
        private void btnFromList_Click(object sender, EventArgs e)
        {
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                if (this.isBlhInput)
                {
                    // BLH mode accepts only StorePoint (taking Blh84) or ControlPoint (taking
                    // Blh). Any other point type shows a message and leaves the boxes unchanged.
                    if (frmPointFromList.Instance.ReturnPt is StorePoint)
                    {
                        StorePoint returnPt = frmPointFromList.Instance.ReturnPt as StorePoint;
                        this.currentBlh = returnPt.Blh84;
                    }
                    else if (frmPointFromList.Instance.ReturnPt is ControlPoint)
                    {
                        ControlPoint controlPoint = frmPointFromList.Instance.ReturnPt as ControlPoint;
                        this.currentBlh = controlPoint.Blh;
                    }
                    else
                    {
                        MessageBox.Show(Resources.fasIFe4rIg());
                        return;
                    }
                }
                else
                {
                    // Plane mode takes the picked point's Xyh for any point type, storing x, y, h
                    // in the B, L, H slots.
                    this.currentBlh.B = frmPointFromList.Instance.ReturnPt.Xyh.x;
                    this.currentBlh.L = frmPointFromList.Instance.ReturnPt.Xyh.y;
                    this.currentBlh.H = frmPointFromList.Instance.ReturnPt.Xyh.h;
                }

                this.txtPointName.Text = frmPointFromList.Instance.ReturnPt.PointName;
                this.txtSourceB.data = this.currentBlh.B;
                this.txtSourceL.data = this.currentBlh.L;
                this.txtSourceH.data = this.currentBlh.H;
            }
        }

        /// <summary>
        /// Same flow as btnFromList_Click, but the point comes from the graph picker's SelectPt.
        /// </summary>
        private void btnFromGraph_Click(object sender, EventArgs e)
        {
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                if (this.isBlhInput)
                {
                    if (frmPointFromGraph.Instance.SelectPt is StorePoint)
                    {
                        StorePoint selectPt = frmPointFromGraph.Instance.SelectPt as StorePoint;
                        this.currentBlh = selectPt.Blh84;
                    }
                    else if (frmPointFromGraph.Instance.SelectPt is ControlPoint)
                    {
                        ControlPoint controlPoint = frmPointFromGraph.Instance.SelectPt as ControlPoint;
                        this.currentBlh = controlPoint.Blh;
                    }
                    else
                    {
                        MessageBox.Show(Resources.fasIFe4rIg());
                        return;
                    }
                }
                else
                {
                    // Plane mode copies the picked point's plane coordinates into the B/L/H slots
                    // whatever its type.
                    this.currentBlh.B = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                    this.currentBlh.L = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                    this.currentBlh.H = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                }
                this.txtPointName.Text = frmPointFromGraph.Instance.SelectPt.PointName;
                this.txtSourceB.data = this.currentBlh.B;
                this.txtSourceL.data = this.currentBlh.L;
                this.txtSourceH.data = this.currentBlh.H;
            }
        }

        /// <summary>
        /// Fills only the target x, y, h boxes from a listed point's Xyh; the name and source boxes
        /// are left as they are.
        /// </summary>
        private void btnTargetFromList_Click(object sender, EventArgs e)
        {
            // Opens the shared dialog on list 1 for this pick only. The value is put back to 0
            // afterwards, on both OK and cancel, so the source pickers keep opening on list 0.
            frmPointFromList.Instance.DefatultListSelectIndex = 1;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                this.txtTargetX.data = frmPointFromList.Instance.ReturnPt.Xyh.x;
                this.txtTargetY.data = frmPointFromList.Instance.ReturnPt.Xyh.y;
                this.txtTargetH.data = frmPointFromList.Instance.ReturnPt.Xyh.h;
            }
            frmPointFromList.Instance.DefatultListSelectIndex = 0;
        }

        /// <summary>
        /// Starts entry of a new point. Setting the radio buttons first fires
        /// rbInputType_CheckedChanged, so labels and input types match the method before the boxes
        /// are cleared. Method 2 starts in plane mode and every other method starts in BLH mode.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.cmbMethod.SelectedIndex == 2)
            {
                this.rbPlane.Checked = true;
                this.rbBlh.Checked = false;
            }
            else
            {
                this.rbPlane.Checked = false;
                this.rbBlh.Checked = true;
            }
            // Switches to the edit panel. isEditing is not set here, so the later save appends a
            // new row.
            this.btnEditView_Click(this.btnEditView, new EventArgs());
            this.txtPointName.Text = string.Empty;
            this.txtSourceB.Text = string.Empty;
            this.txtSourceL.Text = string.Empty;
            this.txtSourceH.Text = string.Empty;
            this.txtTargetX.Text = string.Empty;
            this.txtTargetY.Text = string.Empty;
            this.txtTargetH.Text = string.Empty;
            if (this.isBlhInput) { this.txtSourceB.data = this.txtSourceL.data = 0; } // DMS boxes keep their +000:00:00 mask
            // The method combo stays locked while a point is being entered, because the plane/BLH
            // choice above depends on it.
            this.cmbMethod.Enabled = false;
        }

        /// <summary>
        /// Edits the selected row. lvPoints_SelectedIndexChanged has already copied that row into
        /// the edit boxes, so this only switches panels and sets isEditing so the next save
        /// replaces the row. With nothing selected it shows a warning.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.lvPoints.SelectedIndices.Count > 0)
            {
                this.btnEditView_Click(this.btnEditView, new EventArgs());
                this.isEditing = true;
                this.cmbMethod.Enabled = false;
            }
            else
            {
                MessageBox.Show(Resources.UWXSXeCBwj(), Resources.amc(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// After confirmation, removes the first selected row from the list and from the three
        /// parallel collections at the same index, then clears the edit boxes.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.lvPoints.SelectedIndices.Count > 0)
            {
                if (MessageBox.Show(Resources.k3wkSlFO9B(), Resources.amc(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    int index = this.lvPoints.SelectedIndices[0];
                    this.lvPoints.Items.RemoveAt(index);
                    this.points.RemoveAt(index);
                    this.pointNames.RemoveAt(index);
                    this.pointIsBlh.RemoveAt(index);
                    this.txtPointName.Text = string.Empty;
                    this.txtSourceB.Text = string.Empty;
                    this.txtSourceL.Text = string.Empty;
                    this.txtSourceH.Text = string.Empty;
                    this.txtTargetX.Text = string.Empty;
                    this.txtTargetY.Text = string.Empty;
                    this.txtTargetH.Text = string.Empty;
                    // Keeps the selection near the deleted row. For example, deleting index 2 of 3
                    // rows leaves 2 rows, so the index is clamped to 1 and the new last row is
                    // selected.
                    if (index >= this.lvPoints.Items.Count)
                    {
                        index = this.lvPoints.Items.Count - 1;
                    }
                    // Deleting the only row leaves index -1, so nothing is selected.
                    if (index >= 0)
                    {
                        this.lvPoints.Items[index].Focused = true;
                        this.lvPoints.Items[index].Selected = true;
                    }
                    this.lvPoints.Focus();
                }
            }
            else
            {
                MessageBox.Show(Resources.UWXSXeCBwj(), Resources.amc(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Copies the first selected row into the edit boxes so Edit can start from it. Only
        /// columns 0–6 are copied; the residual columns stay in the list.
        /// </summary>
        private void lvPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            int count = this.lvPoints.SelectedIndices.Count;
            if (count > 0)
            {
                int index = this.lvPoints.SelectedIndices[0];
                ListViewItem item = this.lvPoints.Items[index];
                // The radio buttons are set before the text boxes. Their change handler switches
                // the source boxes between DMS and number input, so the row's text is loaded into
                // boxes of the matching type.
                this.rbPlane.Checked = !this.pointIsBlh[index];
                this.rbBlh.Checked = this.pointIsBlh[index];
                this.txtPointName.Text = item.SubItems[0].Text;
                this.txtSourceB.Text = item.SubItems[1].Text;
                this.txtSourceL.Text = item.SubItems[2].Text;
                this.txtSourceH.Text = item.SubItems[3].Text;
                this.txtTargetX.Text = item.SubItems[4].Text;
                this.txtTargetY.Text = item.SubItems[5].Text;
                this.txtTargetH.Text = item.SubItems[6].Text;
            }
        }

        /// <summary>
        /// Stores the edit panel as a table row and returns to the list view. All seven boxes must
        /// hold text, otherwise a message is shown and nothing is stored.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (((((this.txtPointName.Text.Length > 0) && (this.txtTargetH.Text.Length > 0)) && ((this.txtTargetX.Text.Length > 0) && (this.txtTargetY.Text.Length > 0))) && ((this.txtSourceB.Text.Length > 0) && (this.txtSourceH.Text.Length > 0))) && (this.txtSourceL.Text.Length > 0))
            {
                // The stored point takes each box's parsed numeric data. The list row below keeps
                // the boxes' display text, so DMS angles appear formatted while the point holds
                // their numeric value.
                this.currentPoint.B = this.txtSourceB.data;
                this.currentPoint.L = this.txtSourceL.data;
                this.currentPoint.H = this.txtSourceH.data;
                this.currentPoint.x = this.txtTargetX.data;
                this.currentPoint.y = this.txtTargetY.data;
                this.currentPoint.h = this.txtTargetH.data;
                // Editing replaces the row at the selected index in all four collections and keeps
                // that row's checked state.
                if (this.isEditing)
                {
                    int index = this.lvPoints.SelectedIndices[0];
                    ListViewItem item = new ListViewItem(this.txtPointName.Text);
                    item.SubItems.Add(this.txtSourceB.Text);
                    item.SubItems.Add(this.txtSourceL.Text);
                    item.SubItems.Add(this.txtSourceH.Text);
                    item.SubItems.Add(this.txtTargetX.Text);
                    item.SubItems.Add(this.txtTargetY.Text);
                    item.SubItems.Add(this.txtTargetH.Text);
                    // Old residuals are carried over only after a calculation and only when the
                    // old row has the two residual columns. Otherwise the new row gets empty
                    // placeholders, so every row keeps nine columns.
                    if (this.isCalculated && (this.lvPoints.Items[index].SubItems.Count > 8))
                    {
                        item.SubItems.Add(this.lvPoints.Items[index].SubItems[7].Text);
                        item.SubItems.Add(this.lvPoints.Items[index].SubItems[8].Text);
                    }
                    else
                    {
                        item.SubItems.Add(string.Empty);
                        item.SubItems.Add(string.Empty);
                    }
                    item.Checked = this.lvPoints.Items[index].Checked;
                    // Removing and inserting at the same index puts the rebuilt row back in the
                    // same place.
                    this.lvPoints.Items.RemoveAt(index);
                    this.lvPoints.Items.Insert(index, item);
                    this.points.RemoveAt(index);
                    this.points.Insert(index, this.currentPoint);
                    this.pointNames.RemoveAt(index);
                    this.pointNames.Insert(index, this.txtPointName.Text);
                    this.pointIsBlh.RemoveAt(index);
                    this.pointIsBlh.Insert(index, this.isBlhInput);
                    this.isEditing = false;
                }
                else
                {
                    ListViewItem item2 = new ListViewItem(this.txtPointName.Text);
                    item2.SubItems.Add(this.txtSourceB.Text);
                    item2.SubItems.Add(this.txtSourceL.Text);
                    item2.SubItems.Add(this.txtSourceH.Text);
                    item2.SubItems.Add(this.txtTargetX.Text);
                    item2.SubItems.Add(this.txtTargetY.Text);
                    item2.SubItems.Add(this.txtTargetH.Text);
                    item2.SubItems.Add(string.Empty);
                    item2.SubItems.Add(string.Empty);
                    // New rows start checked, so they take part in the next calculation unless the
                    // user unchecks them.
                    item2.Checked = true;
                    this.lvPoints.Items.Add(item2);
                    this.points.Add(this.currentPoint);
                    this.pointNames.Add(this.txtPointName.Text);
                    this.pointIsBlh.Add(this.isBlhInput);
                }
                // Returning to list view also clears isEditing and unlocks the method combo.
                this.btnListView_Click(this.btnListView, new EventArgs());
            }
            else
            {
                MessageBox.Show(Resources.alq());
            }
        }

        /// <summary>
        /// Solves conversion parameters from the checked rows with the method chosen in cmbMethod.
        /// It fills the residual columns and lists, then asks for confirmation in a result dialog
        /// or message box. On confirmation it writes the parameters and model settings through
        /// PosConvert.Set; on too few points, a failed solve or a refusal it calls PosConvert.Load
        /// instead.
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            XYH pXyh = new XYH();
            double dx = 0.0, dy = 0.0, dh = 0.0, fixedDh = 0.0;
            double distance = 0.0;
            List<string> checkedNames = new List<string>();
            List<QUADATIACalusSeven> signPoints = new List<QUADATIACalusSeven>();
            int selectedIndex = this.cmbMethod.SelectedIndex;
            int savedConvertModel = 0;
            // The previous convert, pane and height models are remembered before all three are set
            // to 0. Methods 2 and 3 can put some of them back when processingmode is 1.
            int oldConvertModel = Document.ProjectData.PosConvert.PanDatumPar.ConvertModel;
            int oldPaneModel = Document.ProjectData.PosConvert.PanDatumPar.PaneModel;
            int oldHeightModel = Document.ProjectData.PosConvert.PanDatumPar.HeightModel;
            Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = 0;
            Document.ProjectData.PosConvert.PanDatumPar.HeightModel = 0;
            Document.ProjectData.PosConvert.PanDatumPar.PaneModel = 0;
            // Result files are created in the point library folder. Each case appends its own
            // fixed file name to this path.
            string exportPath = Document.EnvironmentSet.PointLibraryPath + @"\";
            bool isCanExport = false;
            // Methods 0 and 1 share the same flow and differ only in the ConvertEnum passed to
            // GetSevenPar and in the ConvertModel used (1 or 3). Method 2 uses GetFourPar plus a
            // height fit. Method 3 passes a single checked point to GetSevenPar.
            switch (selectedIndex)
            {
                // signPoints and checkedNames are filled from checked rows in list order. The
                // shared export at the end relies on that order when it walks them alongside the
                // list.
                case 0:
                    for (int i = 0; i < this.points.Count; i++)
                    {
                        if (this.lvPoints.Items[i].Checked)
                        {
                            signPoints.Add(this.points[i]);
                            checkedNames.Add(this.pointNames[i]);
                        }
                    }
                    // At least three checked points are required; fewer shows a message and hands
                    // back to PosConvert.Load.
                    if (signPoints.Count < 3)
                    {
                        MessageBox.Show(Resources.v52iX62Q0V());
                        Document.ProjectData.PosConvert.Load();
                        break;
                    }
                    // Solves from the checked points using the project's projection model and
                    // parameters and the A and F of the source and local ellipsoids. The result
                    // goes into PanDatumPar.SPs.
                    if (Coord.GetSevenPar(signPoints.ToArray(), Coord.ConvertEnum.Three, (Coord.ProjectionEnum)Document.ProjectData.PosConvert.PanDatumPar.ProjModel, Document.ProjectData.PosConvert.PanDatumPar.PPs, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.SouceEllips].A, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.SouceEllips].F, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.LocalEllips].A, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.LocalEllips].F, out Document.ProjectData.PosConvert.PanDatumPar.SPs))
                    {
                        this.isCalculated = true;
                        this.heightResiduals.Clear();
                        this.planeResiduals.Clear();
                        // ConvertModel is switched to 1 only while residuals are computed, so each
                        // BLH2XYh call below runs under that model. The saved value is put back
                        // before the result dialog opens.
                        savedConvertModel = Document.ProjectData.PosConvert.PanDatumPar.ConvertModel;
                        Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = 1;
                        for (int j = 0; j < this.points.Count; j++)
                        {
                            // Every row, checked or not, is converted from its source B, L, H
                            // through Document.BLH2XYh. The result is compared with the row's
                            // stored target, so unchecked points still get residuals in the list.
                            Document.BLH2XYh(this.points[j].B,
                                             this.points[j].L,
                                             this.points[j].H,
                                             ref pXyh.x,
                                             ref pXyh.y,
                                             ref pXyh.h);
                            // Residuals are target minus computed. The plane residual is the
                            // horizontal distance: for example dx = 0.03 and dy = 0.04 give
                            // sqrt(0.0009 + 0.0016) = 0.050.
                            dx = this.points[j].x - pXyh.x;
                            dy = this.points[j].y - pXyh.y;
                            dh = this.points[j].h - pXyh.h;
                            distance = Math.Sqrt((dx * dx) + (dy * dy));
                            // Only checked rows go into the residual lists passed to the result
                            // form. The lists therefore line up with signPoints, not with all
                            // rows.
                            if (this.lvPoints.Items[j].Checked)
                            {
                                this.planeResiduals.Add(distance);
                                this.heightResiduals.Add(dh);
                            }
                            // Each row is rebuilt with its first seven columns copied and both
                            // residuals written to three decimals, for example 0.05 as "0.050".
                            // The checked state is kept.
                            ListViewItem item = new ListViewItem(this.lvPoints.Items[j].SubItems[0].Text);
                            item.SubItems.Add(this.lvPoints.Items[j].SubItems[1].Text);
                            item.SubItems.Add(this.lvPoints.Items[j].SubItems[2].Text);
                            item.SubItems.Add(this.lvPoints.Items[j].SubItems[3].Text);
                            item.SubItems.Add(this.lvPoints.Items[j].SubItems[4].Text);
                            item.SubItems.Add(this.lvPoints.Items[j].SubItems[5].Text);
                            item.SubItems.Add(this.lvPoints.Items[j].SubItems[6].Text);
                            item.SubItems.Add(distance.ToString(@"F3"));
                            item.SubItems.Add(dh.ToString(@"F3"));
                            item.Checked = this.lvPoints.Items[j].Checked;
                            this.lvPoints.Items.RemoveAt(j);
                            this.lvPoints.Items.Insert(j, item);
                        }
                        Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = savedConvertModel;
                        // The result form receives the solved parameters and the residual lists
                        // and has this control as its Boss.
                        frmCal7Result sevenResultForm = new frmCal7Result(Document.ProjectData.PosConvert.PanDatumPar.SPs, this.planeResiduals, this.heightResiduals)
                        {
                            Boss = this
                        };
                        // Confirming applies ConvertModel 1 and writes the settings through
                        // PosConvert.Set. It also enables the shared export to a fixed file name
                        // under the library path.
                        if (sevenResultForm.ShowDialog() == DialogResult.OK)
                        {
                            Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = 1;
                            if (Document.ProjectData.PosConvert.PanDatumPar.processingmode != 1)
                            {
                                Document.ProjectData.PosConvert.PanDatumPar.HeightModel = 0;
                                Document.ProjectData.PosConvert.PanDatumPar.PaneModel = 0;
                            }
                            Document.ProjectData.PosConvert.Set(this);
                            isCanExport = true;
                            exportPath = exportPath + @"七参数转换平面高程计算";
                            break;
                        }
                        // Cancelling the result dialog hands back to PosConvert.Load without
                        // applying the parameters.
                        Document.ProjectData.PosConvert.Load();
                        break;
                    }
                    // Reached only when GetSevenPar returns false.
                    MessageBox.Show(Resources.alq());
                    Document.ProjectData.PosConvert.Load();
                    break;

                // Same flow as method 0, but with ConvertEnum.Four and ConvertModel 3 both while
                // residuals are computed and when confirmed. On confirmation the height and pane
                // models are set to 0 regardless of processingmode.
                case 1:
                    for (int k = 0; k < this.points.Count; k++)
                    {
                        if (this.lvPoints.Items[k].Checked)
                        {
                            signPoints.Add(this.points[k]);
                            checkedNames.Add(this.pointNames[k]);
                        }
                    }
                    if (signPoints.Count < 3)
                    {
                        MessageBox.Show(Resources.v52iX62Q0V());
                        Document.ProjectData.PosConvert.Load();
                        break;
                    }
                    if (Coord.GetSevenPar(signPoints.ToArray(), Coord.ConvertEnum.Four, (Coord.ProjectionEnum)Document.ProjectData.PosConvert.PanDatumPar.ProjModel, Document.ProjectData.PosConvert.PanDatumPar.PPs, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.SouceEllips].A, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.SouceEllips].F, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.LocalEllips].A, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.LocalEllips].F, out Document.ProjectData.PosConvert.PanDatumPar.SPs))
                    {
                        this.isCalculated = true;
                        this.heightResiduals.Clear();
                        this.planeResiduals.Clear();
                        savedConvertModel = Document.ProjectData.PosConvert.PanDatumPar.ConvertModel;
                        Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = 3;
                        for (int m = 0; m < this.points.Count; m++)
                        {
                            Document.BLH2XYh(this.points[m].B,
                                             this.points[m].L,
                                             this.points[m].H,
                                             ref pXyh.x,
                                             ref pXyh.y,
                                             ref pXyh.h);
                            dx = this.points[m].x - pXyh.x;
                            dy = this.points[m].y - pXyh.y;
                            dh = this.points[m].h - pXyh.h;
                            distance = Math.Sqrt((dx * dx) + (dy * dy));
                            if (this.lvPoints.Items[m].Checked)
                            {
                                this.planeResiduals.Add(distance);
                                this.heightResiduals.Add(dh);
                            }
                            ListViewItem item2 = new ListViewItem(this.lvPoints.Items[m].SubItems[0].Text);
                            item2.SubItems.Add(this.lvPoints.Items[m].SubItems[1].Text);
                            item2.SubItems.Add(this.lvPoints.Items[m].SubItems[2].Text);
                            item2.SubItems.Add(this.lvPoints.Items[m].SubItems[3].Text);
                            item2.SubItems.Add(this.lvPoints.Items[m].SubItems[4].Text);
                            item2.SubItems.Add(this.lvPoints.Items[m].SubItems[5].Text);
                            item2.SubItems.Add(this.lvPoints.Items[m].SubItems[6].Text);
                            item2.SubItems.Add(distance.ToString(@"F3"));
                            item2.SubItems.Add(dh.ToString(@"F3"));
                            item2.Checked = this.lvPoints.Items[m].Checked;
                            this.lvPoints.Items.RemoveAt(m);
                            this.lvPoints.Items.Insert(m, item2);
                        }
                        Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = savedConvertModel;
                        frmCal7Result gridResultForm = new frmCal7Result(Document.ProjectData.PosConvert.PanDatumPar.SPs, this.planeResiduals, this.heightResiduals)
                        {
                            Boss = this
                        };
                        if (gridResultForm.ShowDialog() == DialogResult.OK)
                        {
                            Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = 3;
                            Document.ProjectData.PosConvert.PanDatumPar.HeightModel = 0;
                            Document.ProjectData.PosConvert.PanDatumPar.PaneModel = 0;
                            Document.ProjectData.PosConvert.Set(this);
                            isCanExport = true;
                            exportPath = exportPath + @"起伏变化七参数转换平面高程计算";
                            break;
                        }
                        Document.ProjectData.PosConvert.Load();
                        break;
                    }
                    MessageBox.Show(Resources.alq());
                    Document.ProjectData.PosConvert.Load();
                    break;

                // Method 2 builds source/target plane pairs for GetFourPar and height samples for
                // GetHFixPar from the rows. The fourPoint field is filled once per row and added
                // to the lists.
                case 2:
                {
                    double planeX = 0.0, planeY = 0.0;
                    List<QUADATIACalusFour> allFourPoints = new List<QUADATIACalusFour>();
                    List<QUADATIACalusFour> fourPoints = new List<QUADATIACalusFour>();
                    QUADATIACalusH heightPoint = new QUADATIACalusH();
                    List<QUADATIACalusH> heightPoints = new List<QUADATIACalusH>();
                    for (int n = 0; n < this.points.Count; n++)
                    {
                        // BLH rows are first turned into plane coordinates with PosConvert.Btox;
                        // the height is passed by ref.
                        if (this.pointIsBlh[n])
                        {
                            double height = this.points[n].H;
                            Document.ProjectData.PosConvert.Btox(this.points[n].B,
                                                                 this.points[n].L,
                                                                 ref height,
                                                                 ref planeX,
                                                                 ref planeY);
                            this.fourPoint.SX = planeX;
                            this.fourPoint.SY = planeY;
                        }
                        else
                        {
                            // Plane rows already hold plane x and y in their B and L fields and
                            // are used as they are.
                            this.fourPoint.SX = this.points[n].B;
                            this.fourPoint.SY = this.points[n].L;
                        }
                        this.fourPoint.DX = this.points[n].x;
                        this.fourPoint.DY = this.points[n].y;
                        // allFourPoints gets every row so residuals can be shown for all rows.
                        // fourPoints and heightPoints get only the checked ones for solving.
                        allFourPoints.Add(this.fourPoint);
                        if (this.lvPoints.Items[n].Checked)
                        {
                            checkedNames.Add(this.pointNames[n]);
                            fourPoints.Add(this.fourPoint);
                            // Each height sample pairs the source plane position with the target
                            // height in H and the source height in Z.
                            heightPoint.X = this.fourPoint.SX;
                            heightPoint.Y = this.fourPoint.SY;
                            heightPoint.H = this.points[n].h;
                            heightPoint.Z = this.points[n].H;
                            heightPoints.Add(heightPoint);
                        }
                    }
                    // Minimum checked counts: 2 for any height fit, 3 when cmbHeightFit index is 1
                    // and 6 when it is 2. For example, 5 checked points with index 2 show the
                    // message and stop.
                    if ((fourPoints.Count < 2) || ((this.cmbHeightFit.SelectedIndex == 1) && (fourPoints.Count < 3)) || ((this.cmbHeightFit.SelectedIndex == 2) && (fourPoints.Count < 6)))
                    {
                        MessageBox.Show(Resources.v52iX62Q0V());
                        Document.ProjectData.PosConvert.Load();
                        break;
                    }
                    // Both solves run before the result is checked. The plane parameters go to FPs
                    // and the height-fit parameters to HPs. The fit type passed is the combo index
                    // plus one, so index 0 becomes 1.
                    bool fourParOk = Coord.GetFourPar(fourPoints.ToArray(), fourPoints.Count, out Document.ProjectData.PosConvert.PanDatumPar.FPs);
                    bool heightParOk = Coord.GetHFixPar(heightPoints.ToArray(),
                                                        heightPoints.Count,
                                                        (Coord.HFixEnum)(this.cmbHeightFit.SelectedIndex + 1),
                                                        out Document.ProjectData.PosConvert.PanDatumPar.HPs);
                    if (fourParOk && heightParOk)
                    {
                        this.isCalculated = true;
                        this.heightResiduals.Clear();
                        this.planeResiduals.Clear();
                        // Residuals are computed for all rows in list order. Index p in
                        // allFourPoints matches index p in points and lvPoints.
                        for (int p = 0; p < allFourPoints.Count; p++)
                        {
                            pXyh.x = allFourPoints[p].SX;
                            pXyh.y = allFourPoints[p].SY;
                            // The source plane position is moved by the solved parameters in
                            // place, and its distance to the stored target is the plane residual.
                            Coord.xtox(Document.ProjectData.PosConvert.PanDatumPar.FPs, ref pXyh.x, ref pXyh.y);
                            distance = Math.Sqrt(Math.Pow(pXyh.x - allFourPoints[p].DX, 2.0) + Math.Pow(pXyh.y - allFourPoints[p].DY, 2.0));
                            // The height residual is the target height minus the source height
                            // corrected by the fitted value at the source position. For example h
                            // = 50.000, H = 80.000 and a fitted value of 30.020 give 50.000 −
                            // (80.000 − 30.020) = 0.020.
                            fixedDh = this.points[p].h - (this.points[p].H - Coord.HFixCalus((Coord.HFixEnum)(this.cmbHeightFit.SelectedIndex + 1), Document.ProjectData.PosConvert.PanDatumPar.HPs, allFourPoints[p].SX, allFourPoints[p].SY));
                            if (this.lvPoints.Items[p].Checked)
                            {
                                this.planeResiduals.Add(distance);
                                this.heightResiduals.Add(fixedDh);
                            }
                            ListViewItem item3 = new ListViewItem(this.lvPoints.Items[p].SubItems[0].Text);
                            item3.SubItems.Add(this.lvPoints.Items[p].SubItems[1].Text);
                            item3.SubItems.Add(this.lvPoints.Items[p].SubItems[2].Text);
                            item3.SubItems.Add(this.lvPoints.Items[p].SubItems[3].Text);
                            item3.SubItems.Add(this.lvPoints.Items[p].SubItems[4].Text);
                            item3.SubItems.Add(this.lvPoints.Items[p].SubItems[5].Text);
                            item3.SubItems.Add(this.lvPoints.Items[p].SubItems[6].Text);
                            item3.SubItems.Add(distance.ToString(@"F3"));
                            item3.SubItems.Add(fixedDh.ToString(@"F3"));
                            item3.Checked = this.lvPoints.Items[p].Checked;
                            this.lvPoints.Items.RemoveAt(p);
                            this.lvPoints.Items.Insert(p, item3);
                        }
                        // This method's result form receives the plane parameters FPs rather than
                        // SPs, together with the residual lists.
                        frmCal4Result fourResultForm = new frmCal4Result(Document.ProjectData.PosConvert.PanDatumPar.FPs, this.planeResiduals, this.heightResiduals)
                        {
                            Boss = this
                        };
                        if (fourResultForm.ShowDialog() == DialogResult.OK)
                        {
                            // With processingmode 1 the convert model saved at the start is
                            // restored; otherwise it is set to 0. Height and pane models are then
                            // set to 1, and HFixModel takes the fit type used above.
                            if (Document.ProjectData.PosConvert.PanDatumPar.processingmode == 1)
                            {
                                Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = oldConvertModel;
                            }
                            else
                            {
                                Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = 0;
                            }
                            Document.ProjectData.PosConvert.PanDatumPar.HeightModel = 1;
                            Document.ProjectData.PosConvert.PanDatumPar.HFixModel = this.cmbHeightFit.SelectedIndex + 1;
                            Document.ProjectData.PosConvert.PanDatumPar.PaneModel = 1;
                            Document.ProjectData.PosConvert.Set(this);
                            // Method 2 writes its own two files here, so the shared export after
                            // the switch is turned off.
                            isCanExport = false;
                            // The plane file has one line per checked row: name, source B, L, H,
                            // target x, y, h, the plane residual text and 1 or 0 for BLH input.
                            using (StreamWriter planeWriter = File.CreateText(exportPath + @"平面计算"))
                            {
                                for (int q = 0; q < this.points.Count; q++)
                                {
                                    if (this.lvPoints.Items[q].Checked)
                                    {
                                        planeWriter.WriteLine(@"{0},{1},{2},{3},{4},{5},{6},{7},{8}",
                                                         this.pointNames[q],
                                                         this.points[q].B,
                                                         this.points[q].L,
                                                         this.points[q].H,
                                                         this.points[q].x,
                                                         this.points[q].y,
                                                         this.points[q].h,
                                                         this.lvPoints.Items[q].SubItems[7].Text,
                                                         this.pointIsBlh[q] ? 1 : 0);
                                    }
                                }
                            }
                            // The height file has one line per checked row: name, then the
                            // sample's X, Y, source height Z and target height H, then the height
                            // residual text.
                            using (StreamWriter heightWriter = File.CreateText(exportPath + @"高程计算"))
                            {
                                // heightPoints has one entry per checked row in list order, so
                                // this counter advances only on checked rows to stay matched with
                                // r.
                                int heightIndex = 0;
                                for (int r = 0; r < this.points.Count; r++)
                                {
                                    if (this.lvPoints.Items[r].Checked)
                                    {
                                        heightWriter.WriteLine(@"{0},{1},{2},{3},{4},{5}",
                                                         this.lvPoints.Items[r].SubItems[0].Text,
                                                         heightPoints[heightIndex].X,
                                                         heightPoints[heightIndex].Y,
                                                         heightPoints[heightIndex].Z,
                                                         heightPoints[heightIndex].H,
                                                         this.lvPoints.Items[r].SubItems[8].Text);
                                        heightIndex++;
                                    }
                                }
                            }
                            break;
                        }
                        Document.ProjectData.PosConvert.Load();
                    }
                    else
                    {
                        MessageBox.Show(Resources.alq());
                        Document.ProjectData.PosConvert.Load();
                    }
                    break;
                }
                // Method 3 uses exactly one checked point as the base for GetSevenPar with
                // ConvertEnum.Five.
                case 3:
                {
                    QUADATIACalusSeven basePoint = new QUADATIACalusSeven();
                    bool hasBasePoint = false;
                    string basePointName = string.Empty;
                    for (int s = 0; s < this.points.Count; s++)
                    {
                        if (this.lvPoints.Items[s].Checked)
                        {
                            // A second checked point shows a message, and the break leaves only
                            // this scan loop. Calculation then continues with the first checked
                            // point as the base.
                            if (hasBasePoint)
                            {
                                MessageBox.Show(Resources.tZ7kqpw6gb());
                                break;
                            } 
                            basePoint = this.points[s];
                            basePointName = this.pointNames[s];
                            hasBasePoint = true;
                        }
                    }
                    QUADATIACalusSeven[] basePoints = new QUADATIACalusSeven[] { basePoint };
                    // Solves from a one-element array and writes into SPs, using the same
                    // projection and ellipsoid arguments as methods 0 and 1.
                    if (Coord.GetSevenPar(basePoints, Coord.ConvertEnum.Five, (Coord.ProjectionEnum)Document.ProjectData.PosConvert.PanDatumPar.ProjModel, Document.ProjectData.PosConvert.PanDatumPar.PPs, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.SouceEllips].A, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.SouceEllips].F, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.LocalEllips].A, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.LocalEllips].F, out Document.ProjectData.PosConvert.PanDatumPar.SPs))
                    {
                        // The Yes/No prompt shows the solved DX, DY and DZ, formatted into the
                        // concatenated resource text. Only Yes applies them.
                        if (MessageBox.Show(string.Format(Resources.LBOi6rQFbt() + Resources.r6NSU9VkgP() + Resources.qHQ9GgGCU0(), new object[] { Document.ProjectData.PosConvert.PanDatumPar.SPs.DX, Document.ProjectData.PosConvert.PanDatumPar.SPs.DY, Document.ProjectData.PosConvert.PanDatumPar.SPs.DZ }), Resources.DDD3FNNFHi(), MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // ConvertModel becomes 2. With processingmode 1 the height and pane
                            // models saved at the start are restored; otherwise both are set to 0.
                            Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = 2;
                            if (Document.ProjectData.PosConvert.PanDatumPar.processingmode == 1)
                            {
                                Document.ProjectData.PosConvert.PanDatumPar.HeightModel = oldHeightModel;
                                Document.ProjectData.PosConvert.PanDatumPar.PaneModel = oldPaneModel;
                            }
                            else
                            {
                                Document.ProjectData.PosConvert.PanDatumPar.HeightModel = 0;
                                Document.ProjectData.PosConvert.PanDatumPar.PaneModel = 0;
                            }
                            Document.ProjectData.PosConvert.Set(this);
                            isCanExport = false;
                            exportPath = exportPath + @"基准转换";
                            // Writes one line for the base point: name, source B, L, H and target
                            // x, y, h.
                            using (StreamWriter baseWriter = File.CreateText(exportPath))
                            {
                                baseWriter.WriteLine(@"{0},{1},{2},{3},{4},{5},{6}",
                                                         basePointName,
                                                         basePoint.B,
                                                         basePoint.L,
                                                         basePoint.H,
                                                         basePoint.x,
                                                         basePoint.y,
                                                         basePoint.h);
                            }
                            break;
                        }
                        Document.ProjectData.PosConvert.Load();
                        break;
                    }
                    MessageBox.Show(Resources.alq());
                    Document.ProjectData.PosConvert.Load();
                    break;
                }
                default:
                    break;
            }
            // Only methods 0 and 1 set isCanExport, after the user confirms. It is left false on
            // every failure, cancel, method 2 and method 3.
            if (isCanExport)
            {
                using (StreamWriter writer = File.CreateText(exportPath))
                {
                    // signIndex advances only on checked rows. signPoints, checkedNames and the
                    // checked rows were collected in the same order, so the k-th checked row pairs
                    // with signPoints[k].
                    int signIndex = 0;
                    for (int i = 0; i < this.points.Count; i++)
                    {
                        if (!this.lvPoints.Items[i].Checked)
                        {
                            continue;
                        }
                        writer.WriteLine(@"{0},{1},{2},{3},{4},{5},{6},{7},{8}",
                                         checkedNames[signIndex],
                                         signPoints[signIndex].B,
                                         signPoints[signIndex].L,
                                         signPoints[signIndex].H,
                                         signPoints[signIndex].x,
                                         signPoints[signIndex].y,
                                         signPoints[signIndex].h,
                                         this.lvPoints.Items[i].SubItems[7].Text,
                                         this.lvPoints.Items[i].SubItems[8].Text);
                        signIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Changing the method invalidates any earlier result and any edit in progress. The layout
        /// changes only when moving into or out of method 2; moves between methods 0, 1 and 3 just
        /// record the new index.
        /// </summary>
        private void cmbMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.isCalculated = false;
            this.isEditing = false;
            int selectedIndex = this.cmbMethod.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                {
                    if (this.lastMethodIndex == 2)
                    {
                        this.lblHeightFit.Hide();
                        this.cmbHeightFit.Hide();
                        // Leaving method 2 hides the height-fit controls, gives the list the freed
                        // height (196 units scaled by Program.Factor, so 294 pixels at a factor of
                        // 1.5) and switches input to BLH.
                        this.lvPoints.Height = (int)(196.0 * Program.Factor);
                        this.rbPlane.Checked = false;
                        this.rbBlh.Checked = true;
                    }
                    this.lastMethodIndex = selectedIndex;
                    return;
                }
                case 1:
                {
                    if (this.lastMethodIndex == 2)
                    {
                        this.lblHeightFit.Hide();
                        this.cmbHeightFit.Hide();
                        this.lvPoints.Height = (int)(196.0 * Program.Factor);
                        this.rbPlane.Checked = false;
                        this.rbBlh.Checked = true;
                    }
                    this.lastMethodIndex = selectedIndex;
                    return;
                }
                case 2:
                {
                    // Entering method 2 from any other method shows the height-fit controls,
                    // shrinks the list to 172 scaled units and switches input to plane.
                    if (((this.lastMethodIndex == 0) || (this.lastMethodIndex == 1)) || (this.lastMethodIndex == 3))
                    {
                        this.lblHeightFit.Show();
                        this.cmbHeightFit.Show();
                        this.lvPoints.Height = (int)(172.0 * Program.Factor);
                        this.rbPlane.Checked = true;
                        this.rbBlh.Checked = false;
                    }
                    this.lastMethodIndex = selectedIndex;
                    return;
                }
                case 3:
                {
                    if (this.lastMethodIndex == 2)
                    {
                        this.lblHeightFit.Hide();
                        this.cmbHeightFit.Hide();
                        this.lvPoints.Height = (int)(196.0 * Program.Factor);
                        this.rbPlane.Checked = false;
                        this.rbBlh.Checked = true;
                    }
                    this.lastMethodIndex = selectedIndex;
                    return;
                }
                default:
                    return;
            }
        }

        /// <summary>
        /// Registers keyboard shortcuts for the action buttons through the base class. Delete is
        /// bound to both D and the Delete key, and the source and target pickers get extra text
        /// built from resources.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(this.btnAdd, Keys.A, new EventHandler(this.btnAdd_Click));
            base.AddKey(this.btnEdit, Keys.E, new EventHandler(this.btnEdit_Click));
            base.AddKey(this.btnDelete, Keys.D, new EventHandler(this.btnDelete_Click));
            base.AddKey(this.btnDelete, Keys.Delete, new EventHandler(this.btnDelete_Click));
            base.AddKey(this.btnCalculate, Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift, new EventHandler(this.btnCalculate_Click));
            base.AddKey(this.btnGps, Keys.G, new EventHandler(this.btnGps_Click), Resources.hnA9Ol9UI3() + Resources.jWU9UOqJXQ());
            base.AddKey(this.btnFromList, Keys.L, new EventHandler(this.btnFromList_Click), Resources.bsG9w3SWLH() + Resources.jWU9UOqJXQ());
            base.AddKey(this.btnFromGraph, Keys.T, new EventHandler(this.btnFromGraph_Click), Resources.mPM90DvsHl() + Resources.jWU9UOqJXQ());
            base.AddKey(this.btnTargetFromList, Keys.Shift | Keys.L, new EventHandler(this.btnTargetFromList_Click), Resources.bsG9w3SWLH() + Resources.OoS9fOaJgT());
            base.AddKey(this.btnSave, Keys.S, new EventHandler(this.btnSave_Click));
        }

        /// <summary>
        /// Shows the list panel and the import button, hides the edit panel, ends any edit and
        /// unlocks the method combo. Save and Initialize call it directly to return to the table.
        /// </summary>
        private void btnListView_Click(object sender, EventArgs e)
        {
            // Chained assignment: the list panel and import button become visible and the
            // list-view button is checked.
            this.pnlList.Visible = this.btnImport.Visible = this.btnListView.Checked = true;
            this.pnlEdit.Visible = this.btnEditView.Checked = false;
            this.isEditing = false;
            this.cmbMethod.Enabled = true;
        }

        /// <summary>
        /// Shows the edit panel and locks the method combo. The import button is hidden while
        /// editing.
        /// </summary>
        private void btnEditView_Click(object sender, EventArgs e)
        {
            this.pnlEdit.Visible = this.btnEditView.Checked = true;
            this.pnlList.Visible = this.btnImport.Visible = this.btnListView.Checked = false;
            // Only method 2 lets the user choose between BLH and plane source input. The other
            // methods hide the choice and keep whatever mode was set before.
            if (this.cmbMethod.SelectedIndex == 2)
            {
                this.rbBlh.Visible = true;
                this.rbPlane.Visible = true;
            }
            else
            {
                this.rbBlh.Visible = false;
                this.rbPlane.Visible = false;
            }
            this.cmbMethod.Enabled = false;
        }

        /// <summary>
        /// Handles CheckedChanged from both radio buttons, so one switch can raise it twice. The
        /// isPlaneInput test makes a call that finds the state already applied return early. A real
        /// change swaps the source labels and turns the B and L boxes between DMS and number entry.
        /// </summary>
        private void rbInputType_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbBlh.Checked)
            {
                if (!this.isPlaneInput)
                {
                    return;
                }
                this.isPlaneInput = false;
                this.lblSource1.Text = Resources.EGHJuUw3Kh();
                this.lblSource2.Text = Resources.ZqeHsBfwRU();
                this.lblSource3.Text = Resources.UYYkpY2kBA();
                this.txtSourceB.InputType = QUADATIA.UI.InputType.Dms;
                this.txtSourceL.InputType = QUADATIA.UI.InputType.Dms;
            }
            else
            {
                if (this.isPlaneInput)
                {
                    return;
                }
                this.isPlaneInput = true;
                this.lblSource1.Text = Resources.cpDhff0oQs();
                this.lblSource2.Text = Resources.zMTqhGXj8J();
                this.lblSource3.Text = Resources.TceykUvPcg();
                this.txtSourceB.InputType = QUADATIA.UI.InputType.Number;
                this.txtSourceL.InputType = QUADATIA.UI.InputType.Number;
            }
            // Reached only when the mode actually changed; isBlhInput is updated from the radio
            // button here.
            this.isBlhInput = this.rbBlh.Checked;
        }

        /// <summary>
        /// Writes the whole table to the project's point file, so LoadPoints can rebuild it on the
        /// next Initialize, and always returns true.
        /// </summary>
        public bool CloseCheck()
        {
            string path = Document.EnvironmentSet.ProjectPath + @"\参数设置六参数计算.dat";
            // FileMode.Create replaces any existing file, so the file holds exactly the current
            // rows.
            FileStream stream = new FileStream(path, FileMode.Create);
            stream.Seek(0L, SeekOrigin.Begin);
            // Encoding.Default matches the reader in LoadPoints, so names round-trip with the same
            // code page.
            StreamWriter writer = new StreamWriter(stream, Encoding.Default);
            for (int i = 0; i < this.points.Count; i++)
            {
                // Nine fields per line: name, source B, L, H, target x, y, h, checked 1/0 and BLH
                // input 1/0. Residuals are not saved here.
                writer.WriteLine(@"{0},{1},{2},{3},{4},{5},{6},{7},{8}",
                                 this.pointNames[i],
                                 this.points[i].B,
                                 this.points[i].L,
                                 this.points[i].H,
                                 this.points[i].x,
                                 this.points[i].y,
                                 this.points[i].h,
                                 this.lvPoints.Items[i].Checked ? 1 : 0,
                                 this.pointIsBlh[i] ? 1 : 0);
            }
            writer.Flush();
            writer.Close();
            stream.Close();
            return true;
        }

        /// <summary>
        /// Saves the table to a file the user picks, with two more fields than the project file:
        /// the residual texts from columns 7 and 8. Nothing is written if the dialog is not
        /// confirmed.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            FileDialogResult result = new FileDialogResult();
            // The second argument is false here and true in btnImport_Click; both dialogs use the
            // same folder argument.
            DialogResult dialogResult = Document.SelectFile(this, false, @"缓存目录", Resources.anr(), ref result);
            if (dialogResult != DialogResult.OK)
            {
                return;
            }
            using (StreamWriter writer = File.CreateText(result.SelectedFileFullPath))
            {
                for (int i = 0; i < this.points.Count; i++)
                {
                    writer.WriteLine(@"{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}", 
                                     this.pointNames[i],
                                     this.points[i].B,
                                     this.points[i].L,
                                     this.points[i].H,
                                     this.points[i].x,
                                     this.points[i].y,
                                     this.points[i].h,
                                     this.lvPoints.Items[i].Checked ? 1 : 0,
                                     this.pointIsBlh[i] ? 1 : 0,
                                     this.lvPoints.Items[i].SubItems[7].Text,
                                     this.lvPoints.Items[i].SubItems[8].Text);
                }
            }
            MessageBox.Show(Resources.ame());
        }

        /// <summary>
        /// Replaces the table with rows read from a user-chosen file. Nothing changes unless the
        /// dialog returns OK and the file exists.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            FileDialogResult result = new FileDialogResult();
            DialogResult dialogResult = Document.SelectFile(this, true, @"缓存目录", Resources.FdmuOGW89T(), ref result);
            if ((dialogResult == DialogResult.OK) && File.Exists(result.SelectedFileFullPath))
            {
                StreamReader reader = File.OpenText(result.SelectedFileFullPath);
                QUADATIACalusSeven point = new QUADATIACalusSeven();
                List<bool> checkedList = new List<bool>();
                // The collections are cleared before reading, so the table is replaced, not
                // merged.
                this.pointIsBlh.Clear();
                this.points.Clear();
                this.pointNames.Clear();
                while (reader.Peek() != -1)
                {
                    string[] fields = reader.ReadLine().Split(new char[] { ',' });
                    // Any line with at least nine fields is accepted, so both the nine-field
                    // project layout and the eleven-field export layout load. Residual fields
                    // beyond the ninth are ignored, and shorter lines are skipped.
                    if (fields.Length >= 9)
                    {
                        this.pointNames.Add(fields[0]);
                        point.B = double.Parse(fields[1]);
                        point.L = double.Parse(fields[2]);
                        point.H = double.Parse(fields[3]);
                        point.x = double.Parse(fields[4]);
                        point.y = double.Parse(fields[5]);
                        point.h = double.Parse(fields[6]);
                        this.points.Add(point);
                        bool flag;
                        // Only the value 1 counts as true for the checked and BLH flags; any other
                        // integer gives false.
                        if ((int.Parse(fields[7]) == 1) ? true : false)
                        {
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                        checkedList.Add(flag);
                        if ((int.Parse(fields[8]) == 1) ? true : false)
                        {
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                        this.pointIsBlh.Add(flag);
                    }
                }
                reader.Close();
                // The list is rebuilt from the parsed data, so residual columns start empty until
                // the next calculation.
                this.lvPoints.Items.Clear();
                Dms dms = new Dms();
                int index = 0;
                while (index < this.points.Count)
                {
                    ListViewItem item = new ListViewItem(this.pointNames[index]);
                    // BLH rows hold B and L in radians and are shown as DMS text, with B and L
                    // differing only in the last ToString flag. Plane rows are shown with plain
                    // ToString.
                    if (this.pointIsBlh[index])
                    {
                        dms.Radian = this.points[index].B;
                        item.SubItems.Add(dms.ToString(Dms.StringType.SevenPart, true, true));
                        dms.Radian = this.points[index].L;
                        item.SubItems.Add(dms.ToString(Dms.StringType.SevenPart, true, false));
                    }
                    else
                    {
                        item.SubItems.Add(this.points[index].B.ToString());
                        item.SubItems.Add(this.points[index].L.ToString());
                    }
                    item.SubItems.Add(this.points[index].H.ToString());
                    item.SubItems.Add(this.points[index].x.ToString());
                    item.SubItems.Add(this.points[index].y.ToString());
                    item.SubItems.Add(this.points[index].h.ToString());
                    item.SubItems.Add(string.Empty);
                    item.SubItems.Add(string.Empty);
                    item.Checked = checkedList[index];
                    this.lvPoints.Items.Add(item);
                    index++;
                }
                // Returns to the list view, which also ends any edit and unlocks the method combo.
                this.btnListView_Click(this.btnListView, new EventArgs());
            }
        }

        /// <summary>
        /// Reads the project's point file written by CloseCheck and appends its rows to the
        /// collections and the list. A missing file leaves the table empty.
        /// </summary>
        private void LoadPoints()
        {
            string path = Document.EnvironmentSet.ProjectPath + @"\参数设置六参数计算.dat";
            if (File.Exists(path))
            {
                StreamReader reader = new StreamReader(path, Encoding.Default);
                QUADATIACalusSeven item = new QUADATIACalusSeven();
                List<bool> list = new List<bool>();
                while (reader.Peek() != -1)
                {
                    string[] fields = reader.ReadLine().Split(new char[] { ',' });
                    // Only lines with exactly nine fields are taken, so lines in the eleven-field
                    // export layout are skipped here, unlike import.
                    if (fields.Length == 9)
                    {
                        this.pointNames.Add(fields[0]);
                        item.B = double.Parse(fields[1]);
                        item.L = double.Parse(fields[2]);
                        item.H = double.Parse(fields[3]);
                        item.x = double.Parse(fields[4]);
                        item.y = double.Parse(fields[5]);
                        item.h = double.Parse(fields[6]);
                        this.points.Add(item);
                        bool flag = (int.Parse(fields[7]) == 1) ? true : false;
                        list.Add(flag);
                        flag = (int.Parse(fields[8]) == 1) ? true : false;
                        pointIsBlh.Add(flag);
                    }
                }
                reader.Close();
                Dms dms = new Dms();
                for (int i = 0; i < this.points.Count; i++)
                {
                    ListViewItem item2 = new ListViewItem(this.pointNames[i]);
                    // Display formatting follows the same rule as import: DMS text from radians
                    // for BLH rows and plain numbers for plane rows, with empty residual columns.
                    if (this.pointIsBlh[i])
                    {
                        dms.Radian = this.points[i].B;
                        item2.SubItems.Add(dms.ToString(Dms.StringType.SevenPart, true, true));
                        dms.Radian = this.points[i].L;
                        item2.SubItems.Add(dms.ToString(Dms.StringType.SevenPart, true, false));
                    }
                    else
                    {
                        item2.SubItems.Add(this.points[i].B.ToString());
                        item2.SubItems.Add(this.points[i].L.ToString());
                    }
                    item2.SubItems.Add(this.points[i].H.ToString());
                    item2.SubItems.Add(this.points[i].x.ToString());
                    item2.SubItems.Add(this.points[i].y.ToString());
                    item2.SubItems.Add(this.points[i].h.ToString());
                    item2.SubItems.Add(string.Empty);
                    item2.SubItems.Add(string.Empty);
                    item2.Checked = list[i];
                    this.lvPoints.Items.Add(item2);
                }
            }
        }
    }
}
