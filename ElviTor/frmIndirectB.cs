/*
 * Computes a point by distance intersection from two known start points. The user fills point A or
 * point B through one shared set of coordinate boxes, chosen by cmbType, by typing values or by
 * taking the GPS position, a point from the list or a point from the graph, and then enters the
 * two distances. cmbType_Changed and btnAddB_Click commit the boxes into mPointA or mPointB and
 * mark them with the StartPoint_1 and EndPoint_1 names, and only points carrying those names count
 * for the calculation. btnAddB_Click checks that the two distances can meet, fills a new mPointC
 * with the plane intersection, an interpolated height and BLH coordinates, and enables saving.
 * btnSave_Click lets the user edit mPointC in the store point editor, then adds it to the
 * project's store list and appends it to the project file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using QUADATIA.Data;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

using Utility = CoordinateGeometry.Geometry;
using Intersection = CoordinateGeometry.Intersection;

namespace ElviTor
{
    /// <summary>
    /// A borderless form with no control box, so it is closed through btnCancel or the Escape key.
    /// </summary>
    public class frmIndirectB : FormEx
    {
        /// <summary>
        /// Each QUADATIAButton is created with this container, so disposing it in Dispose releases
        /// the buttons too.
        /// </summary>
        private IContainer components = null;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label2;
        private PictureBox pictureBox1;
        private Label label5;
        private Label label6;
        private ComboBox cmbType;
        private QUADATIAButton btnFromPoint;
        private QUADATIAButton btnList;
        private QUADATIAButton btnQuery;
        private QUADATIAButton btnSelA;
        private QUADATIAButton btnSelB;
        private QUADATIAButton btnSave;
        private QUADATIAButton btnAddB;
        private QUADATIATextBox txtPjH;
        private QUADATIATextBox txtB;
        private QUADATIATextBox txtXD;
        private QUADATIATextBox txtYD;
        private QUADATIATextBox txtPjL;
        private QUADATIATextBox txtZhKoord;
        private QUADATIATextBox txtXC;
        private QUADATIATextBox txtYC;
        private QUADATIAButton btnCancel;
        /// <summary>
        /// Index of the point the boxes currently show, with 0 for A and 1 for B. cmbType_Changed
        /// reads it before updating it, so during that handler it still holds the previous
        /// selection. It is -1 only while the constructor sets the first selection.
        /// </summary>
        private int cmbIndex;
        private StorePoint mPointA;//左起点
        private StorePoint mPointB;//右起点
        /// <summary>
        /// Replaced by a new object on each successful calculation, so a point already stored is
        /// not changed by later ones.
        /// </summary>
        private StorePoint mPointC;//计算点
        /// <summary>
        /// mSideB is read from txtPjL and mSideC from txtZhKoord at each calculation, and both must
        /// be above zero.
        /// </summary>
        private double mSideB;//距左起点
        private double mSideC;//距右起点
        
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region FormDesign
        /// <summary>
        /// txtXC, txtYC and txtPjH are read-only and only receive results. cmbType gets two
        /// resource strings, and the handlers treat positions 0 and 1 as A and B.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof(frmIndirectB) );
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.btnFromPoint = new QUADATIA.UI.Controls.QUADATIAButton( this.components );
            this.btnList = new QUADATIA.UI.Controls.QUADATIAButton( this.components );
            this.btnQuery = new QUADATIA.UI.Controls.QUADATIAButton( this.components );
            this.btnSelA = new QUADATIA.UI.Controls.QUADATIAButton( this.components );
            this.btnSelB = new QUADATIA.UI.Controls.QUADATIAButton( this.components );
            this.btnSave = new QUADATIA.UI.Controls.QUADATIAButton( this.components );
            this.btnAddB = new QUADATIA.UI.Controls.QUADATIAButton( this.components );
            this.txtPjH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtB = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtXD = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtYD = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtPjL = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtZhKoord = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtXC = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtYC = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnCancel = new QUADATIA.UI.Controls.QUADATIAButton( this.components );
            this.SuspendLayout();
            // 
            // label15
            // 
            resources.ApplyResources( this.label15, "label15" );
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources( this.label16, "label16" );
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources( this.label17, "label17" );
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources( this.label18, "label18" );
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources( this.label19, "label19" );
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources( this.label20, "label20" );
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources( this.label21, "label21" );
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources( this.label22, "label22" );
            this.label22.Name = "label22";
            // 
            // label2
            // 
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Name = "label2";
            // 
            // pictureBox1
            // 
            resources.ApplyResources( this.pictureBox1, "pictureBox1" );
            this.pictureBox1.Name = "pictureBox1";
            // 
            // label5
            // 
            resources.ApplyResources( this.label5, "label5" );
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources( this.label6, "label6" );
            this.label6.Name = "label6";
            // 
            // cmbType
            // 
            this.cmbType.Items.Add( resources.GetString( "cmbType.Items" ) );
            this.cmbType.Items.Add( resources.GetString( "cmbType.Items1" ) );
            resources.ApplyResources( this.cmbType, "cmbType" );
            this.cmbType.Name = "cmbType";
            this.cmbType.SelectedIndexChanged += new System.EventHandler( this.cmbType_Changed );
            // 
            // btnFromPoint
            // 
            this.btnFromPoint.AsSwitch = false;
            this.btnFromPoint.ButtonBackground = ((System.Drawing.Image)( resources.GetObject( "btnFromPoint.ButtonBackground" ) ));
            this.btnFromPoint.ButtonBorder = true;
            this.btnFromPoint.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnFromPoint.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnFromPoint.ButtonBorderWidth = 1;
            this.btnFromPoint.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnFromPoint.ButtonTransparanceBackground = false;
            this.btnFromPoint.Checked = false;
            this.btnFromPoint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFromPoint.FlatApperance = false;
            resources.ApplyResources( this.btnFromPoint, "btnFromPoint" );
            this.btnFromPoint.Name = "btnFromPoint";
            this.btnFromPoint.Click += new System.EventHandler( this.btnFromPoint_Click );
            // 
            // btnList
            // 
            this.btnList.AsSwitch = false;
            this.btnList.ButtonBackground = ((System.Drawing.Image)( resources.GetObject( "btnList.ButtonBackground" ) ));
            this.btnList.ButtonBorder = true;
            this.btnList.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnList.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnList.ButtonBorderWidth = 1;
            this.btnList.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnList.ButtonTransparanceBackground = false;
            this.btnList.Checked = false;
            this.btnList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnList.FlatApperance = false;
            resources.ApplyResources( this.btnList, "btnList" );
            this.btnList.Name = "btnList";
            this.btnList.Click += new System.EventHandler( this.btnList_Click );
            // 
            // btnQuery
            // 
            this.btnQuery.AsSwitch = false;
            this.btnQuery.ButtonBackground = ((System.Drawing.Image)( resources.GetObject( "btnQuery.ButtonBackground" ) ));
            this.btnQuery.ButtonBorder = true;
            this.btnQuery.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnQuery.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnQuery.ButtonBorderWidth = 1;
            this.btnQuery.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnQuery.ButtonTransparanceBackground = false;
            this.btnQuery.Checked = false;
            this.btnQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnQuery.FlatApperance = false;
            resources.ApplyResources( this.btnQuery, "btnQuery" );
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Click += new System.EventHandler( this.btnQuery_Click );
            // 
            // btnSelA
            // 
            this.btnSelA.AsSwitch = false;
            this.btnSelA.ButtonBackground = null;
            this.btnSelA.ButtonBorder = true;
            this.btnSelA.ButtonBorderColor = System.Drawing.Color.White;
            this.btnSelA.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSelA.ButtonBorderWidth = 1;
            this.btnSelA.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSelA.ButtonTransparanceBackground = true;
            this.btnSelA.Checked = false;
            this.btnSelA.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelA.FlatApperance = false;
            resources.ApplyResources( this.btnSelA, "btnSelA" );
            this.btnSelA.Name = "btnSelA";
            this.btnSelA.Click += new System.EventHandler( this.btnSelA_Click );
            // 
            // btnSelB
            // 
            this.btnSelB.AsSwitch = false;
            this.btnSelB.ButtonBackground = null;
            this.btnSelB.ButtonBorder = true;
            this.btnSelB.ButtonBorderColor = System.Drawing.Color.White;
            this.btnSelB.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSelB.ButtonBorderWidth = 1;
            this.btnSelB.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSelB.ButtonTransparanceBackground = true;
            this.btnSelB.Checked = false;
            this.btnSelB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelB.FlatApperance = false;
            resources.ApplyResources( this.btnSelB, "btnSelB" );
            this.btnSelB.Name = "btnSelB";
            this.btnSelB.Click += new System.EventHandler( this.btnSelB_Click );
            // 
            // btnSave
            // 
            this.btnSave.AsSwitch = false;
            this.btnSave.ButtonBackground = null;
            this.btnSave.ButtonBorder = true;
            this.btnSave.ButtonBorderColor = System.Drawing.Color.White;
            this.btnSave.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSave.ButtonBorderWidth = 1;
            this.btnSave.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSave.ButtonTransparanceBackground = true;
            this.btnSave.Checked = false;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.FlatApperance = false;
            resources.ApplyResources( this.btnSave, "btnSave" );
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
            // 
            // btnAddB
            // 
            this.btnAddB.AsSwitch = false;
            this.btnAddB.ButtonBackground = null;
            this.btnAddB.ButtonBorder = true;
            this.btnAddB.ButtonBorderColor = System.Drawing.Color.White;
            this.btnAddB.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnAddB.ButtonBorderWidth = 1;
            this.btnAddB.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnAddB.ButtonTransparanceBackground = true;
            this.btnAddB.Checked = false;
            this.btnAddB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddB.FlatApperance = false;
            resources.ApplyResources( this.btnAddB, "btnAddB" );
            this.btnAddB.Name = "btnAddB";
            this.btnAddB.Click += new System.EventHandler( this.btnAddB_Click );
            // 
            // txtPjH
            // 
            this.txtPjH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPjH.CaptionText = "";
            this.txtPjH.data = 0;
            this.txtPjH.InputType = QUADATIA.UI.InputType.DecimalInput;
            resources.ApplyResources( this.txtPjH, "txtPjH" );
            this.txtPjH.Max = 1.7976931348623157E+308;
            this.txtPjH.Min = -2147483648;
            this.txtPjH.Name = "txtPjH";
            this.txtPjH.ReadOnly = true;
            this.txtPjH.Sign = true;
            this.txtPjH.Tag = "HgdA";
            // 
            // txtB
            // 
            this.txtB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtB.CaptionText = "";
            this.txtB.data = 0;
            this.txtB.InputType = QUADATIA.UI.InputType.DecimalInput;
            resources.ApplyResources( this.txtB, "txtB" );
            this.txtB.Max = 1.7976931348623157E+308;
            this.txtB.Min = -2147483648;
            this.txtB.Name = "txtB";
            this.txtB.Sign = true;
            this.txtB.Tag = "BB";
            // 
            // txtXD
            // 
            this.txtXD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtXD.CaptionText = "";
            this.txtXD.data = 0;
            this.txtXD.InputType = QUADATIA.UI.InputType.DecimalInput;
            resources.ApplyResources( this.txtXD, "txtXD" );
            this.txtXD.Max = 1.7976931348623157E+308;
            this.txtXD.Min = -2147483648;
            this.txtXD.Name = "txtXD";
            this.txtXD.Sign = true;
            this.txtXD.Tag = "XD";
            // 
            // txtYD
            // 
            this.txtYD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtYD.CaptionText = "";
            this.txtYD.data = 0;
            this.txtYD.InputType = QUADATIA.UI.InputType.DecimalInput;
            resources.ApplyResources( this.txtYD, "txtYD" );
            this.txtYD.Max = 1.7976931348623157E+308;
            this.txtYD.Min = -2147483648;
            this.txtYD.Name = "txtYD";
            this.txtYD.Sign = true;
            this.txtYD.Tag = "YD";
            // 
            // txtPjL
            // 
            this.txtPjL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPjL.CaptionText = "";
            this.txtPjL.data = 0;
            this.txtPjL.InputType = QUADATIA.UI.InputType.DecimalInput;
            resources.ApplyResources( this.txtPjL, "txtPjL" );
            this.txtPjL.Max = 1.7976931348623157E+308;
            this.txtPjL.Min = -2147483648;
            this.txtPjL.Name = "txtPjL";
            this.txtPjL.Sign = true;
            this.txtPjL.Tag = "BdB";
            // 
            // txtZhKoord
            // 
            this.txtZhKoord.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZhKoord.CaptionText = "";
            this.txtZhKoord.data = 0;
            this.txtZhKoord.InputType = QUADATIA.UI.InputType.DecimalInput;
            resources.ApplyResources( this.txtZhKoord, "txtZhKoord" );
            this.txtZhKoord.Max = 1.7976931348623157E+308;
            this.txtZhKoord.Min = -2147483648;
            this.txtZhKoord.Name = "txtZhKoord";
            this.txtZhKoord.Sign = true;
            this.txtZhKoord.Tag = "ZhKoord";
            // 
            // txtXC
            // 
            this.txtXC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtXC.CaptionText = "";
            this.txtXC.data = 0;
            this.txtXC.InputType = QUADATIA.UI.InputType.DecimalInput;
            resources.ApplyResources( this.txtXC, "txtXC" );
            this.txtXC.Max = 1.7976931348623157E+308;
            this.txtXC.Min = -2147483648;
            this.txtXC.Name = "txtXC";
            this.txtXC.ReadOnly = true;
            this.txtXC.Sign = true;
            this.txtXC.Tag = "XB";
            // 
            // txtYC
            // 
            this.txtYC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtYC.CaptionText = "";
            this.txtYC.data = 0;
            this.txtYC.InputType = QUADATIA.UI.InputType.DecimalInput;
            resources.ApplyResources( this.txtYC, "txtYC" );
            this.txtYC.Max = 1.7976931348623157E+308;
            this.txtYC.Min = -2147483648;
            this.txtYC.Name = "txtYC";
            this.txtYC.ReadOnly = true;
            this.txtYC.Sign = true;
            this.txtYC.Tag = "YAB";
            // 
            // btnCancel
            // 
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = ((System.Drawing.Image)( resources.GetObject( "btnCancel.ButtonBackground" ) ));
            this.btnCancel.ButtonBorder = true;
            this.btnCancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCancel.ButtonBorderWidth = 1;
            this.btnCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCancel.ButtonTransparanceBackground = true;
            this.btnCancel.Checked = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatApperance = false;
            resources.ApplyResources( this.btnCancel, "btnCancel" );
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "Close";
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // frmIndirectB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources( this, "$this" );
            this.ControlBox = false;
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.txtXC );
            this.Controls.Add( this.txtYC );
            this.Controls.Add( this.txtPjL );
            this.Controls.Add( this.txtZhKoord );
            this.Controls.Add( this.txtXD );
            this.Controls.Add( this.txtB );
            this.Controls.Add( this.txtYD );
            this.Controls.Add( this.txtPjH );
            this.Controls.Add( this.btnSave );
            this.Controls.Add( this.btnAddB );
            this.Controls.Add( this.btnSelB );
            this.Controls.Add( this.btnSelA );
            this.Controls.Add( this.btnFromPoint );
            this.Controls.Add( this.btnList );
            this.Controls.Add( this.btnQuery );
            this.Controls.Add( this.cmbType );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this.label15 );
            this.Controls.Add( this.label16 );
            this.Controls.Add( this.label17 );
            this.Controls.Add( this.label18 );
            this.Controls.Add( this.label19 );
            this.Controls.Add( this.label20 );
            this.Controls.Add( this.label21 );
            this.Controls.Add( this.label22 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.pictureBox1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmIndirectB";
            this.ResumeLayout( false );

        }
        #endregion

        #region FormInit
        public frmIndirectB()
        {
            InitializeComponent();

            // All three points exist from the start, so handlers can write fields without null
            // checks. Later assignments only overwrite the contents of A and B.
            mPointA = new StorePoint();
            mPointB = new StorePoint();
            mPointC = new StorePoint();

            // cmbIndex is set to -1 first, so the cmbType_Changed raised here commits no point
            // and only clears the boxes before the form is shown.
            cmbIndex = -1;
            cmbType.SelectedIndex = 0;
            cmbIndex = 0;

            // These input types repeat what InitializeComponent set for the three coordinate
            // boxes.
            this.txtXD.InputType = InputType.DecimalInput;
            this.txtYD.InputType = InputType.DecimalInput;
            this.txtB.InputType = InputType.DecimalInput;

            // Saving stays off until btnAddB_Click produces a point.
            this.btnSave.Enabled = false;

            // This replaces the caption that ApplyResources gave label15, so it has to run after
            // InitializeComponent.
            label15.Text = Properties.Resources.SideLengthBB;
        }
        #endregion

        #region Property
        //计算点
        public StorePoint StpP
        {
            get { return mPointC; }
            // Setting this replaces the point that btnSave_Click would store, and the next
            // successful calculation replaces it again.
            set { mPointC = value; }
        }
        #endregion

        #region EventHandler
        //类型切换
        private void cmbType_Changed( object sender, EventArgs e )
        {
            // cmbIndex still holds the previous selection here. The boxes are first written back
            // into the point they were showing, and only then is the new index read. Swapping
            // these steps would put A's values into B or the reverse. Boxes left empty belong to a
            // point never entered, which stays uncommitted.
            switch (txtXD.Text == "" && txtYD.Text == "" && txtB.Text == "" ? -1 : cmbIndex)
            {
                // The values are taken through each box's data property. The marker name set here
                // is what btnAddB_Click later requires.
                case 0:
                    mPointA.Xyh.x = txtXD.data;
                    mPointA.Xyh.y = txtYD.data;
                    mPointA.Xyh.h = txtB.data;
                    mPointA.PointName = Properties.Resources.StartPoint_1;
                    break;
                case 1:
                    mPointB.Xyh.x = txtXD.data;
                    mPointB.Xyh.y = txtYD.data;
                    mPointB.Xyh.h = txtB.data;
                    mPointB.PointName = Properties.Resources.EndPoint_1;
                    break;
            }

            cmbIndex = cmbType.SelectedIndex;
            switch (cmbIndex)
            {
                case 0:
                    // A point with any other name, including a fresh point whose name is still
                    // null, is shown as empty boxes.
                    if (mPointA.PointName != null && mPointA.PointName.Equals(Properties.Resources.StartPoint_1))
                    {
                        txtXD.Text = mPointA.Xyh.x.ToString( "F4" );
                        txtYD.Text = mPointA.Xyh.y.ToString( "F4" );
                        txtB.Text = mPointA.Xyh.h.ToString( "F4" );
                    }
                    else
                    {
                        txtXD.Text = "";
                        txtYD.Text = "";
                        txtB.Text = "";
                    }
                    break;
                case 1:
                    if (mPointB.PointName != null && mPointB.PointName.Equals(Properties.Resources.EndPoint_1))
                    {
                        txtXD.Text = mPointB.Xyh.x.ToString( "F4" );
                        txtYD.Text = mPointB.Xyh.y.ToString( "F4" );
                        txtB.Text = mPointB.Xyh.h.ToString( "F4" );
                    }
                    else
                    {
                        txtXD.Text = "";
                        txtYD.Text = "";
                        txtB.Text = "";
                    }
                    break;
            }
        }
        //选择A点
        private void btnSelA_Click( object sender, EventArgs e )
        {
            // If this changes the selection, cmbType_Changed first commits the boxes into B and
            // then shows A.
            cmbType.SelectedIndex = 0;
        }
        //选择B点
        private void btnSelB_Click( object sender, EventArgs e )
        {
            cmbType.SelectedIndex = 1;
        }
        //获取当前坐标
        private void btnQuery_Click( object sender, EventArgs e )
        {
            // Demo mode also passes this check, so a simulated position is used in the same way as
            // a real one.
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                switch (cmbType.SelectedIndex)
                {
                    case 0://起始
                        // The position is corrected in geodetic form first: the antenna height
                        // comes off H, then the project's Db, Dl and Dh adjustments are removed.
                        mPointA.Blh84 = Document.GpsMsg.Position.Data.Blh84;
                        mPointA.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
                        mPointA.Blh84.B -= Document.ProjectData.Regulate.Db;
                        mPointA.Blh84.L -= Document.ProjectData.Regulate.Dl;
                        mPointA.Blh84.H -= Document.ProjectData.Regulate.Dh;
                        // After conversion to plane coordinates, the truckpt Dx, Dy and Dh offsets
                        // are removed. One set of offsets applies to B, L and H and the other to
                        // x, y and h, so neither can move across the conversion.
                        Document.BLH2XYh( mPointA.Blh84, ref mPointA.Xyh );
                        mPointA.Xyh.x -= Document.ProjectData.truckpt.Dx;
                        mPointA.Xyh.y -= Document.ProjectData.truckpt.Dy;
                        mPointA.Xyh.h -= Document.ProjectData.truckpt.Dh;
                        // This source name is not the StartPoint_1 marker, so A becomes usable
                        // only when the selection changes or the calculation runs.
                        mPointA.PointName = Properties.Resources.CurrentPointHKat;
                        txtXD.Text = mPointA.Xyh.x.ToString( "F4" );
                        txtYD.Text = mPointA.Xyh.y.ToString( "F4" );
                        txtB.Text = mPointA.Xyh.h.ToString( "F4" );
                        break;
                    case 1://终点
                        mPointB.Blh84 = Document.GpsMsg.Position.Data.Blh84;
                        mPointB.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
                        mPointB.Blh84.B -= Document.ProjectData.Regulate.Db;
                        mPointB.Blh84.L -= Document.ProjectData.Regulate.Dl;
                        mPointB.Blh84.H -= Document.ProjectData.Regulate.Dh;
                        Document.BLH2XYh( mPointB.Blh84, ref mPointB.Xyh );
                        mPointB.Xyh.x -= Document.ProjectData.truckpt.Dx;
                        mPointB.Xyh.y -= Document.ProjectData.truckpt.Dy;
                        mPointB.Xyh.h -= Document.ProjectData.truckpt.Dh;
                        // As with A, B keeps this source name until it is committed.
                        mPointB.PointName = Properties.Resources.CurrentPointHKat_1;
                        txtXD.Text = mPointB.Xyh.x.ToString( "F4" );
                        txtYD.Text = mPointB.Xyh.y.ToString( "F4" );
                        txtB.Text = mPointB.Xyh.h.ToString( "F4" );
                        break;
                    default:
                        break;
                }
            }
            else
            {
                MessageBox.Show( Properties.Resources.GpsNotConnected );
            }
        }
        //打开点列表
        private void btnList_Click( object sender, EventArgs e )
        {
            // The BLH display is turned off before the dialog opens, and only x, y and h of the
            // returned point are copied.
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog( this ) == DialogResult.OK)
            {
                switch (cmbType.SelectedIndex)
                {
                    case 0:
                        mPointA.Xyh.x = frmPointFromList.Instance.ReturnPt.Xyh.x;
                        mPointA.Xyh.y = frmPointFromList.Instance.ReturnPt.Xyh.y;
                        mPointA.Xyh.h = frmPointFromList.Instance.ReturnPt.Xyh.h;
                        mPointA.PointName = Properties.Resources.OpenPointListHKat;
                        txtXD.Text = mPointA.Xyh.x.ToString( "F4" );
                        txtYD.Text = mPointA.Xyh.y.ToString( "F4" );
                        txtB.Text = mPointA.Xyh.h.ToString( "F4" );
                        break;
                    case 1:
                        mPointB.Xyh.x = frmPointFromList.Instance.ReturnPt.Xyh.x;
                        mPointB.Xyh.y = frmPointFromList.Instance.ReturnPt.Xyh.y;
                        mPointB.Xyh.h = frmPointFromList.Instance.ReturnPt.Xyh.h;
                        mPointB.PointName = Properties.Resources.OpenPointListHKat_1;
                        txtXD.Text = mPointB.Xyh.x.ToString( "F4" );
                        txtYD.Text = mPointB.Xyh.y.ToString( "F4" );
                        txtB.Text = mPointB.Xyh.h.ToString( "F4" );
                        break;
                    default:
                        break;
                }
            }
        }
        //从图上获取
        private void btnFromPoint_Click( object sender, EventArgs e )
        {
            // Only the plane coordinates and height of the selected point are copied. The point
            // keeps its source name until it is committed.
            if (frmPointFromGraph.Instance.ShowDialog( this ) == DialogResult.OK)
            {
                switch (cmbType.SelectedIndex)
                {
                    case 0:
                        mPointA.Xyh.x = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                        mPointA.Xyh.y = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                        mPointA.Xyh.h = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                        mPointA.PointName = Properties.Resources.GetOnChartHKat;
                        txtXD.Text = mPointA.Xyh.x.ToString( "F4" );
                        txtYD.Text = mPointA.Xyh.y.ToString( "F4" );
                        txtB.Text = mPointA.Xyh.h.ToString( "F4" );
                        break;
                    case 1:
                        mPointB.Xyh.x = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                        mPointB.Xyh.y = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                        mPointB.Xyh.h = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                        mPointB.PointName = Properties.Resources.GetOnChartHKat_1;
                        txtXD.Text = mPointB.Xyh.x.ToString( "F4" );
                        txtYD.Text = mPointB.Xyh.y.ToString( "F4" );
                        txtB.Text = mPointB.Xyh.h.ToString( "F4" );
                        break;
                    default:
                        break;
                }
            }
        }
        //计算
        private void btnAddB_Click( object sender, EventArgs e )
        {
            double x, y, h;
            // The shown point is taken from the box text, which the pickers write with four
            // decimals. A GPS x of 123.456789 is shown as 123.4568 and calculated as 123.4568.
            if (!Double.TryParse( txtXD.Text, out x ) || !Double.TryParse( txtYD.Text, out y ) || !Double.TryParse( txtB.Text, out h ))
            {
                MessageBox.Show( Properties.Resources.LaterThanATheSum, Properties.Resources.PointAddParamError );
                return;
            }
            switch (cmbType.SelectedIndex)
            {
                case 0:
                    // The visible point is always re-read from the text boxes, so manual edits
                    // override any picked source. An empty or non-numeric box stops the
                    // calculation with a message.
                    mPointA.Xyh.x = x;
                    mPointA.Xyh.y = y;
                    mPointA.Xyh.h = h;
                    mPointA.PointName = Properties.Resources.StartPoint_1;
                    break;
                case 1:
                    mPointB.Xyh.x = x;
                    mPointB.Xyh.y = y;
                    mPointB.Xyh.h = h;
                    mPointB.PointName = Properties.Resources.EndPoint_1;
                    break;
                default:
                    break;
            }

            mSideB = txtPjL.data;
            mSideC = txtZhKoord.data;

            // Both points must carry the commit markers and both sides must be positive. Otherwise
            // only the parameter-error message is shown, and the earlier result and the state of
            // Save are left as they were.
            if ((mPointA.PointName != null) && (mPointB.PointName != null) && mPointA.PointName.Equals( Properties.Resources.StartPoint_1 ) && mPointB.PointName.Equals( Properties.Resources.EndPoint_1 ) && mSideB > 0 && mSideC > 0)
            {
                Double distance = Utility.Distance(mPointA.Xyh.x, mPointA.Xyh.y, mPointB.Xyh.x, mPointB.Xyh.y);
                // The distance between A and B and the two sides must be able to form a triangle.
                // For A(0,0) and B(40,0), sides 30 and 10 pass because they touch exactly on the
                // line. Sides 20 and 10 fail because 40 is greater than 30.
                if ((distance > mSideB + mSideC) || (mSideC > distance + mSideB) || (mSideB > distance + mSideC))
                {
                    MessageBox.Show( Properties.Resources.LaterThanATheSum );
                    return;
                }

                mPointC = new StorePoint();
                // GetIntersection writes C's x and y through the ref arguments, using A, B and the
                // two sides.
                Intersection.GetIntersection( mPointA.Xyh.x, mPointA.Xyh.y, mPointB.Xyh.x, mPointB.Xyh.y, mSideB, mSideC, ref mPointC.Xyh.x, ref mPointC.Xyh.y );
                // The height is a weighted mean with weights mSideC on A's height and mSideB on
                // B's. Example: hA = 100, hB = 110, sides 30 and 10 give (1000 + 3300) / 40 =
                // 107.5.
                mPointC.Xyh.h = (mPointA.Xyh.h * mSideC + mPointB.Xyh.h * mSideB) / (mSideB + mSideC);

                // C's Blh84 is filled from its plane coordinates, so the stored point carries both
                // forms.
                Document.xyh2BLH( mPointC.Xyh, ref mPointC.Blh84 );
                this.btnSave.Enabled = true;
                this.txtXC.Text = mPointC.Xyh.x.ToString( "F4" );
                this.txtYC.Text = mPointC.Xyh.y.ToString( "F4" );
                this.txtPjH.Text = mPointC.Xyh.h.ToString( "F4" );
            }
            else
            {
                MessageBox.Show( Properties.Resources.LaterThanATheSum, Properties.Resources.PointAddParamError );
            }
        }
        //保存点
        private void btnSave_Click( object sender, EventArgs e )
        {
            // The same handler is registered for the S key, so it tests Enabled itself before
            // saving.
            if (this.btnSave.Enabled)
            {
                mPointC.Solution = 8;
                if (frmStorePointEditor.Instance.ShowDialog( mPointC, this ) == DialogResult.OK)
                {
                    // Both time entries get the GPS clock's date as yyyy-MM-dd followed by a
                    // comma, even when the point did not come from GPS.
                    mPointC.StoreTime[0] =
                        mPointC.StoreTime[1] = Document.GpsMsg.Time.Data.ToString( "yyyy-MM-dd," );
                    // The point is kept in memory and also appended to the project file. Both
                    // steps hold the same mPointC object; a later calculation uses a new object.
                    Document.ProjectData.ListStore.Add( mPointC );
                    Document.ProjectData.ListStore.AppendFile( mPointC );
                    // Save is turned off so the same object is not added twice. The next
                    // successful calculation turns it back on.
                    this.btnSave.Enabled = false;
                }
            }
        }
        //退出
        private void btnCancel_Click( object sender, EventArgs e )
        {
            Close();
        }
        #endregion

        #region RegistAccelerator
        //添加加速键
        protected override void RegistAccelerator()
        {
            // A and B switch the shown point, G, L and T fill it from GPS, the list or the graph,
            // Shift+Enter calculates, S saves and Escape closes. Three of these keys also pass a
            // resource string.
            base.AddKey( this.btnSelA, Keys.A, new EventHandler( btnSelA_Click ) );
            base.AddKey( this.btnSelB, Keys.B, new EventHandler( btnSelB_Click ) );
            base.AddKey( this.btnQuery, Keys.G, new EventHandler( btnQuery_Click ), ElviTor.Properties.Resources.GetCurrentPoint );
            base.AddKey( this.btnList, Keys.L, new EventHandler( btnList_Click ), ElviTor.Properties.Resources.OpenPointList );
            base.AddKey( this.btnSave, Keys.S, new EventHandler( btnSave_Click ) );
            base.AddKey( this.btnFromPoint, Keys.T, new EventHandler( btnFromPoint_Click ), ElviTor.Properties.Resources.GetFromGraph );
            base.AddKey( this.btnAddB, Keys.Enter | Keys.Shift, new EventHandler( btnAddB_Click ) );
            base.AddKey( this.btnCancel, Keys.Escape, new EventHandler( btnCancel_Click ) );
        }
        #endregion
    }
}
