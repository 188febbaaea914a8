/*
 * Edits two survey points side by side, a source point and a local point. Each point is held in
 * three forms: latitude/longitude/height (code 0), X/Y/Z (code 1) and plane x/y/h (code 2,
 * labelled N and E). Each side shows one form in three text boxes. Ctrls2Coord copies the boxes
 * into that form, Coord2Ctrl derives the other two forms from it, and Coord2Ctrls writes a chosen
 * form to the labels, boxes and radio button. The radio handlers and the GPS, list and map buttons
 * all follow this read, derive and show order, and the two convert buttons carry a point from one
 * side to the other through the plane form. Initialize loads both points and their shown forms
 * from Document.SurveySet, and Release writes them back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
	/// <summary>
	/// User control for the source point (boxes txtX0 to txtX2) and the local point (boxes txtX3 to
	/// txtX5). Each side has a panel of three radio buttons that picks which coordinate form is
	/// shown.
	/// </summary>
	public class ctlCoordShow : UserControlEx
	{
		/// <summary>
		/// Form code shown on the source side: 0 is latitude/longitude/height, 1 is X/Y/Z and 2 is
		/// plane. It starts at 0, matching Radio_Source_BLH, which the designer checks.
		/// </summary>
		private int src;
		/// <summary>
		/// True only while Initialize is filling the control, so every radio CheckedChanged handler
		/// returns at once while Coord2Ctrls sets the stored radio buttons.
		/// </summary>
		private bool m_Dialog;
		private System.ComponentModel.IContainer components;
		private QUADATIATextBox txtX0;
		private QUADATIATextBox txtX1;
		private QUADATIATextBox txtX2;
		private System.Windows.Forms.Label lblCoord2;
		private System.Windows.Forms.Label lblCoord4;
		private System.Windows.Forms.Label lblCoord3;
		private QUADATIAButton btnOpenPointSelect;
		private QUADATIAButton btnOpenControlPointlList;
		private QUADATIAButton btnGetCoordByGPS;
		private System.Windows.Forms.Panel pnlSource;
		private System.Windows.Forms.RadioButton Radio_Source_XYh;
		private System.Windows.Forms.RadioButton Radio_Source_XYZ;
		private System.Windows.Forms.RadioButton Radio_Source_BLH;
		private QUADATIATextBox txtX3;
		private QUADATIATextBox txtX5;
		private QUADATIATextBox txtX4;
		private QUADATIAButton btnOpenControlPointlList2;
		private System.Windows.Forms.Panel pnlLocal;
		private System.Windows.Forms.RadioButton Radio_Local_XYZ;
		private System.Windows.Forms.RadioButton Radio_Local_XYh;
		private System.Windows.Forms.RadioButton Radio_Local_BLH;
		private System.Windows.Forms.Label lblCoord0;
		private System.Windows.Forms.Label lblCoord1;
		private QUADATIAButton btnGetCoordByGPS2;
		private QUADATIAButton btnOpenPointSelect2;
		private System.Windows.Forms.Label lblCoord5;
		private System.Windows.Forms.Label lblCoord7;
		private System.Windows.Forms.Label lblCoord6;
		private QUADATIAButton btnG2LConvert;
		private QUADATIAButton btnL2GConvert;
		/// <summary>
		/// Source point with all three forms. It is taken from Document.SurveySet in Initialize and
		/// assigned back in Release.
		/// </summary>
		private PointSet BasePoint;
		/// <summary>
		/// Local point with all three forms. It is converted with the PosConvert *AtLocal methods,
		/// while BasePoint uses the plain ones.
		/// </summary>
		private PointSet LocalPoint;
		/// <summary>
		/// Form code shown on the local side, using the same codes as src. It defaults to 2,
		/// matching Radio_Local_XYh, which the designer checks.
		/// </summary>
		private int dst = 2;

        /// <summary>
        /// Builds the child controls, then sets the source box input types to match the initial
        /// latitude/longitude mode. txtX2 is always Decimal because height is a plain number in
        /// every form.
        /// </summary>
        public ctlCoordShow()
		{
            InitializeComponent();
			this.txtX2.InputType = InputType.Decimal;
            this.txtX0.InputType = InputType.Lat;
            this.txtX1.InputType = InputType.Lon;
		}
		/// <summary>
		/// Binds the G, L and T keys to the GPS, control-point list and map-pick handlers of the
		/// source side only. The local-side buttons get no keys, and each key takes its caption
		/// from a resource string.
		/// </summary>
		protected override void RegistAccelerator()
		{
			base.AddKey(this.btnGetCoordByGPS, Keys.G, new EventHandler(this.btnGetCoordByGPS_Click), Properties.Resources.GetBaseFromGps);
			base.AddKey(this.btnOpenControlPointlList, Keys.L, new EventHandler(this.btnOpenControlPointlList_Click), Properties.Resources.OpenControlPointlList);
			base.AddKey(this.btnOpenPointSelect, Keys.T, new EventHandler(this.btnOpenPointSelect_Click), Properties.Resources.OpenPointSelect);
		}
		/// <summary>
		/// m_Dialog is raised around the two Coord2Ctrls calls. Setting Radio_*.Checked there would
		/// otherwise run the handlers, which read the boxes back into the points and re-derive
		/// forms while the load is still under way. src and dst must be set before the calls,
		/// because each Coord2Ctrls call picks its branch from them.
		/// </summary>
		protected override void Initialize()
		{
			this.m_Dialog = true;
            this.src = Document.SurveySet.TypeSource;
			this.dst = Document.SurveySet.TypeLocal;
			this.BasePoint = Document.SurveySet.PointSource;
			this.LocalPoint = Document.SurveySet.PointLocal;
			this.Coord2Ctrls(this.src, true);
			this.Coord2Ctrls(this.dst, false);
			this.m_Dialog = false;
		}
        /// <summary>
        /// First copies the shown boxes into the form of each point named by src and dst. It then
        /// stores both points and both form codes, so reopening the control shows the same forms.
        /// No conversion runs here: only the shown form is refreshed from the boxes.
        /// </summary>
        protected override void Release()
        {
            this.Ctrls2Coord(this.src, true);
            this.Ctrls2Coord(this.dst, false);
            Document.SurveySet.PointSource = this.BasePoint; 
            Document.SurveySet.PointLocal = this.LocalPoint; 
            Document.SurveySet.TypeSource = src;
            Document.SurveySet.TypeLocal = dst;
        }

		#region 按键事件
		/// <summary>
		/// Runs for both the newly checked and the unchecked radio button. The Checked test makes
		/// the unchecked one do nothing. The steps run in a set order: read the boxes into the old
		/// form (src still holds the old code), derive the other forms from it, show the new form,
		/// and only then set src. If src changed earlier, the boxes would be stored into the wrong
		/// form.
		/// </summary>
		private void Radio_Source_BLH_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_Dialog)
			{
				return;
			}
			if (this.Radio_Source_BLH.Checked)
			{
				this.Ctrls2Coord(this.src,true);
				this.Coord2Ctrl(this.src, true);
				this.lblCoord2.Text = Properties.Resources.Lat;
				this.lblCoord3.Text = Properties.Resources.Lon;
				this.lblCoord4.Text = Properties.Resources.Hei;
				this.txtX0.InputType = InputType.Lat;
				this.txtX1.InputType = InputType.Lon;
				// Latitude/longitude mode is the only mode with all three input buttons enabled.
				this.btnGetCoordByGPS.Enabled = (this.btnOpenControlPointlList.Enabled = (this.btnOpenPointSelect.Enabled = true));
				this.txtX0.data = this.BasePoint.blh.B;
				this.txtX1.data = this.BasePoint.blh.L;
				this.txtX2.data = this.BasePoint.blh.H;
				this.src = 0;
			}
		}

		/// <summary>
		/// Same read, derive and show order as the latitude/longitude handler, ending with src set
		/// to 1. In X/Y/Z mode all three input buttons are disabled, so values can only be typed or
		/// converted in.
		/// </summary>
		private void Radio_Source_XYZ_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_Dialog)
			{
				return;
			}
			if (this.Radio_Source_XYZ.Checked)
			{
				this.Ctrls2Coord(this.src,true);
				this.Coord2Ctrl(this.src, true);
				this.lblCoord2.Text = Properties.Resources.X;
				this.lblCoord3.Text = Properties.Resources.Y;
				this.lblCoord4.Text = Properties.Resources.Z;
				// The input type is set only when it differs. The height box txtX2 is already
				// Decimal.
				if (this.txtX0.InputType != InputType.Decimal)
				{
					this.txtX0.InputType = InputType.Decimal;
				}
				if (this.txtX1.InputType != InputType.Decimal)
				{
					this.txtX1.InputType = InputType.Decimal;
				}
				this.btnGetCoordByGPS.Enabled = (this.btnOpenControlPointlList.Enabled = (this.btnOpenPointSelect.Enabled = false));
				this.txtX0.data = this.BasePoint.xyz.X;
				this.txtX1.data = this.BasePoint.xyz.Y;
				this.txtX2.data = this.BasePoint.xyz.Z;
				this.src = 1;
			}
		}

		/// <summary>
		/// Plane mode keeps the list and map buttons but disables GPS, because the GPS handlers
		/// produce latitude/longitude.
		/// </summary>
		private void Radio_Source_XYh_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_Dialog)
			{
				return;
			}
			if (this.Radio_Source_XYh.Checked)
			{
				this.Ctrls2Coord(this.src,true);
				this.Coord2Ctrl(this.src,true);
				this.lblCoord2.Text = Properties.Resources.N;
				this.lblCoord3.Text = Properties.Resources.E;
				this.lblCoord4.Text = Properties.Resources.Hei;
				if (this.txtX0.InputType != InputType.Decimal)
				{
					this.txtX0.InputType = InputType.Decimal;
				}
				if (this.txtX1.InputType != InputType.Decimal)
				{
					this.txtX1.InputType = InputType.Decimal;
				}
				this.btnGetCoordByGPS.Enabled = false;
				this.btnOpenControlPointlList.Enabled = (this.btnOpenPointSelect.Enabled = true);
				this.txtX0.data = this.BasePoint.xyh.x;
				this.txtX1.data = this.BasePoint.xyh.y;
				this.txtX2.data = this.BasePoint.xyh.h;
				this.src = 2;
			}
		}

		/// <summary>
		/// Local-side copy of the source latitude/longitude handler. It works on txtX3 to txtX5 and
		/// LocalPoint, and sets dst instead of src.
		/// </summary>
		private void Radio_Local_BLH_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_Dialog)
			{
				return;
			}
			if (this.Radio_Local_BLH.Checked)
			{
				this.Ctrls2Coord(this.dst, false);
				this.Coord2Ctrl(this.dst, false);
				this.lblCoord5.Text = Properties.Resources.Lat;
				this.lblCoord6.Text = Properties.Resources.Lon;
				this.lblCoord7.Text = Properties.Resources.Hei;
				this.txtX3.InputType = InputType.Lat;
				this.txtX4.InputType = InputType.Lon;
				this.btnGetCoordByGPS2.Enabled = (this.btnOpenControlPointlList2.Enabled = (this.btnOpenPointSelect2.Enabled = true));
				this.txtX3.data = this.LocalPoint.blh.B;
				this.txtX4.data = this.LocalPoint.blh.L;
				this.txtX5.data = this.LocalPoint.blh.H;
				this.dst = 0;
			}
		}

		/// <summary>
		/// Local-side X/Y/Z handler. It disables all three local input buttons and sets dst to 1.
		/// </summary>
		private void Radio_Local_XYZ_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_Dialog)
			{
				return;
			}
			if (this.Radio_Local_XYZ.Checked)
			{
				this.Ctrls2Coord(this.dst, false);
				this.Coord2Ctrl(this.dst, false);
				this.lblCoord5.Text = Properties.Resources.X;
				this.lblCoord6.Text = Properties.Resources.Y;
				this.lblCoord7.Text = Properties.Resources.Z;
				if (this.txtX3.InputType != InputType.Decimal)
				{
					this.txtX3.InputType = InputType.Decimal;
				}
				if (this.txtX4.InputType != InputType.Decimal)
				{
					this.txtX4.InputType = InputType.Decimal;
				}
				this.btnGetCoordByGPS2.Enabled = (this.btnOpenControlPointlList2.Enabled = (this.btnOpenPointSelect2.Enabled = false));
				this.txtX3.data = this.LocalPoint.xyz.X;
				this.txtX4.data = this.LocalPoint.xyz.Y;
				this.txtX5.data = this.LocalPoint.xyz.Z;
				this.dst = 1;
			}
		}
		
		/// <summary>
		/// Local-side plane handler. It disables only the local GPS button and sets dst to 2.
		/// </summary>
		private void Radio_Local_XYh_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_Dialog)
			{
				return;
			}
			if (this.Radio_Local_XYh.Checked)
			{
				this.Ctrls2Coord(this.dst, false);
				this.Coord2Ctrl(this.dst, false);
				this.lblCoord5.Text = Properties.Resources.N;
				this.lblCoord6.Text = Properties.Resources.E;
				this.lblCoord7.Text = Properties.Resources.Hei;
				if (this.txtX3.InputType != InputType.Decimal)
				{
					this.txtX3.InputType = InputType.Decimal;
				}
				if (this.txtX4.InputType != InputType.Decimal)
				{
					this.txtX4.InputType = InputType.Decimal;
				}
				this.btnGetCoordByGPS2.Enabled = false;
				this.btnOpenControlPointlList2.Enabled = (this.btnOpenPointSelect2.Enabled = true);
				this.txtX3.data = this.LocalPoint.xyh.x;
				this.txtX4.data = this.LocalPoint.xyh.y;
				this.txtX5.data = this.LocalPoint.xyh.h;
				this.dst = 2;
			}
		}

        /// <summary>
        /// Works only when the receiver is connected or in demo mode; otherwise it shows a message
        /// and changes nothing.
        /// </summary>
        private void btnGetCoordByGPS_Click(object sender, EventArgs e)
        {
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                QUADATIA.Data.BLH blh = Document.GpsMsg.Position.Data.Blh84;
                // Subtracts the current antenna height from the GPS height. For example, 52.300
                // minus an antenna height of 1.800 gives a stored height of 50.500.
                blh.H -= Document.EnvironmentSet.AntCurrent.AntH;
                txtX0.data = blh.B;
                txtX1.data = blh.L;
                txtX2.data = blh.H;
                // This writes the latitude/longitude form directly, derives the other two forms
                // from it and then shows the form named by src.
                BasePoint.blh = blh;

                // Coord2Ctrl(0) fills xyh and xyz from the blh just written. Coord2Ctrls(src) then
                // overwrites the boxes with the form currently shown. Because this radio button is
                // already checked, setting Checked again raises no CheckedChanged.
                this.Coord2Ctrl(0, true);
                this.Coord2Ctrls(this.src, true);
            }
            else
            {
                // The return does nothing more, since the method ends here anyway.
                MessageBox.Show(Properties.Resources.CanntGetGPSMessage); return;
            }
            
        }

		/// <summary>
		/// IsShowBLH is cleared on the shared list dialog before each use. The same instance is
		/// also opened by the local-side list button.
		/// </summary>
		private void btnOpenControlPointlList_Click(object sender, EventArgs e)
		{
			frmPointFromList.Instance.IsShowBLH = false;
			if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
			{
                // In latitude/longitude mode, the way coordinates are read depends on the point's
                // type. A ControlPoint gives its Blh, a StakePoint has only a plane Xyh and goes
                // through Document.xyh2BLH, and a StorePoint gives its Blh84. If the point matches
                // none of these types, the boxes keep their old values and those values are
                // written back.
                if (this.Radio_Source_BLH.Checked)
                {
                    if (frmPointFromList.Instance.ReturnPt is ControlPoint)
                    {
                        txtX0.data = (frmPointFromList.Instance.ReturnPt as ControlPoint).Blh.B;
                        txtX1.data = (frmPointFromList.Instance.ReturnPt as ControlPoint).Blh.L;
                        txtX2.data = (frmPointFromList.Instance.ReturnPt as ControlPoint).Blh.H;
                    }
                    else if (frmPointFromList.Instance.ReturnPt is StakePoint)
                    {
                        QUADATIA.Data.BLH blh = new QUADATIA.Data.BLH();
                        QUADATIA.Data.XYH xyh = ((frmPointFromList.Instance.ReturnPt as StakePoint) as QUADATIA.Data.HDPoint).Xyh;
                        Document.xyh2BLH(xyh, ref blh);
                        txtX0.data = blh.B;
                        txtX1.data = blh.L;
                        txtX2.data = blh.H;
                    }
                    else if (frmPointFromList.Instance.ReturnPt is StorePoint)
                    {
                        txtX0.data = (frmPointFromList.Instance.ReturnPt as StorePoint).Blh84.B;
                        txtX1.data = (frmPointFromList.Instance.ReturnPt as StorePoint).Blh84.L;
                        txtX2.data = (frmPointFromList.Instance.ReturnPt as StorePoint).Blh84.H;
                    }

                    // The boxes are the single path into BasePoint in this branch, so every branch
                    // above ends up stored the same way.
                    BasePoint.blh.B = txtX0.data;
                    BasePoint.blh.L = txtX1.data;
                    BasePoint.blh.H = txtX2.data;
                }
                else
                {

                    // The radio handlers enable this button only in latitude/longitude and plane
                    // modes, so this branch serves plane mode, where the Xyh of any point type is
                    // used directly.
                    txtX0.data = frmPointFromList.Instance.ReturnPt.Xyh.x;
                    txtX1.data = frmPointFromList.Instance.ReturnPt.Xyh.y;
                    txtX2.data = frmPointFromList.Instance.ReturnPt.Xyh.h;

                    BasePoint.xyh = frmPointFromList.Instance.ReturnPt.Xyh;
                }
                // Derives the two forms not shown from the form named by src, which is the form
                // just written.
                this.Coord2Ctrl(this.src,true);
			}
		}

		/// <summary>
		/// Same flow as the list button, but the point comes from the map-pick dialog's SelectPt
		/// instead of ReturnPt.
		/// </summary>
		private void btnOpenPointSelect_Click(object sender, EventArgs e)
		{
			if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
			{
                if (Radio_Source_BLH.Checked)
                {
                    if (frmPointFromGraph.Instance.SelectPt is ControlPoint)
                    {
                        txtX0.data = (frmPointFromGraph.Instance.SelectPt as ControlPoint).Blh.B;
                        txtX1.data = (frmPointFromGraph.Instance.SelectPt as ControlPoint).Blh.L;
                        txtX2.data = (frmPointFromGraph.Instance.SelectPt as ControlPoint).Blh.H;
                    }
                    else if (frmPointFromGraph.Instance.SelectPt is StakePoint)
                    {
                        QUADATIA.Data.BLH blh = new QUADATIA.Data.BLH();
                        QUADATIA.Data.XYH xyh = ((frmPointFromGraph.Instance.SelectPt as StakePoint) as QUADATIA.Data.HDPoint).Xyh;
                        Document.xyh2BLH(xyh, ref blh);
                        txtX0.data = blh.B;
                        txtX1.data = blh.L;
                        txtX2.data = blh.H;
                    }
                    else if (frmPointFromGraph.Instance.SelectPt is StorePoint)
                    {
                        txtX0.data = (frmPointFromGraph.Instance.SelectPt as StorePoint).Blh84.B;
                        txtX1.data = (frmPointFromGraph.Instance.SelectPt as StorePoint).Blh84.L;
                        txtX2.data = (frmPointFromGraph.Instance.SelectPt as StorePoint).Blh84.H;
                    }
                    BasePoint.blh.B = txtX0.data;
                    BasePoint.blh.L = txtX1.data;
                    BasePoint.blh.H = txtX2.data;
                }
                else
                {
                    txtX0.data = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                    txtX1.data = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                    txtX2.data = frmPointFromGraph.Instance.SelectPt.Xyh.h;

                    BasePoint.xyh = frmPointFromGraph.Instance.SelectPt.Xyh;
                }
                this.Coord2Ctrl(this.src,true);
			}
		}

        /// <summary>
        /// Local-side GPS read. It applies the same antenna-height subtraction, stores the result
        /// in LocalPoint.blh, derives the other local forms through the *AtLocal conversions, and
        /// then shows the form named by dst.
        /// </summary>
        private void btnGetCoordByGPS2_Click(object sender, EventArgs e)
        {
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                QUADATIA.Data.BLH blh = Document.GpsMsg.Position.Data.Blh84;
                blh.H -= Document.EnvironmentSet.AntCurrent.AntH;
                txtX3.data = blh.B;
                txtX4.data = blh.L;
                txtX5.data = blh.H;
                LocalPoint.blh = blh;

                this.Coord2Ctrl(0, false);
                this.Coord2Ctrls(this.dst, false);
            }
            else
            {
                MessageBox.Show(Properties.Resources.CanntGetGPSMessage); return;
            }
        }
		/// <summary>
		/// Local-side list pick. Here only the latitude/longitude and plane modes write the point.
		/// In X/Y/Z mode neither branch runs, so Coord2Ctrl just re-derives the other forms from
		/// the existing xyz.
		/// </summary>
		private void btnOpenControlPointlList2_Click(object sender, EventArgs e)
		{
			frmPointFromList.Instance.IsShowBLH = false;
			if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
			{
                if (this.Radio_Local_BLH.Checked)
                {
                    if (frmPointFromList.Instance.ReturnPt is ControlPoint)
                    {
                        txtX3.data = (frmPointFromList.Instance.ReturnPt as ControlPoint).Blh.B;
                        txtX4.data = (frmPointFromList.Instance.ReturnPt as ControlPoint).Blh.L;
                        txtX5.data = (frmPointFromList.Instance.ReturnPt as ControlPoint).Blh.H;
                    }
                    else if (frmPointFromList.Instance.ReturnPt is StakePoint)
                    {
                        QUADATIA.Data.BLH blh = new QUADATIA.Data.BLH();
                        QUADATIA.Data.XYH xyh = ((frmPointFromList.Instance.ReturnPt as StakePoint) as QUADATIA.Data.HDPoint).Xyh;
                        Document.xyh2BLH(xyh, ref blh);
                        txtX3.data = blh.B;
                        txtX4.data = blh.L;
                        txtX5.data = blh.H;
                    }
                    else if (frmPointFromList.Instance.ReturnPt is StorePoint)
                    {
                        txtX3.data = (frmPointFromList.Instance.ReturnPt as StorePoint).Blh84.B;
                        txtX4.data = (frmPointFromList.Instance.ReturnPt as StorePoint).Blh84.L;
                        txtX5.data = (frmPointFromList.Instance.ReturnPt as StorePoint).Blh84.H;
                    }
                    
                    LocalPoint.blh.B = txtX3.data;
                    LocalPoint.blh.L = txtX4.data;
                    LocalPoint.blh.H = txtX5.data;
                }
                else if (this.Radio_Local_XYh.Checked)
                {

                    txtX3.data = frmPointFromList.Instance.ReturnPt.Xyh.x;
                    txtX4.data = frmPointFromList.Instance.ReturnPt.Xyh.y;
                    txtX5.data = frmPointFromList.Instance.ReturnPt.Xyh.h;
                    LocalPoint.xyh = frmPointFromList.Instance.ReturnPt.Xyh;
                }
                
                this.Coord2Ctrl(this.dst, false);
			}
		}

		/// <summary>
		/// Local-side map pick. It uses the same type dispatch as the list pick, with plain Xyh in
		/// the else branch.
		/// </summary>
		private void btnOpenPointSelect2_Click(object sender, EventArgs e)
		{
			if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
			{
                if (Radio_Local_BLH.Checked)
                {
                    if (frmPointFromGraph.Instance.SelectPt is ControlPoint)
                    {
                        txtX3.data = (frmPointFromGraph.Instance.SelectPt as ControlPoint).Blh.B;
                        txtX4.data = (frmPointFromGraph.Instance.SelectPt as ControlPoint).Blh.L;
                        txtX5.data = (frmPointFromGraph.Instance.SelectPt as ControlPoint).Blh.H;
                    }
                    else if (frmPointFromGraph.Instance.SelectPt is StakePoint)
                    {
                        QUADATIA.Data.BLH blh = new QUADATIA.Data.BLH();
                        QUADATIA.Data.XYH xyh = ((frmPointFromGraph.Instance.SelectPt as StakePoint) as QUADATIA.Data.HDPoint).Xyh;
                        Document.xyh2BLH(xyh, ref blh);
                        txtX3.data = blh.B;
                        txtX4.data = blh.L;
                        txtX5.data = blh.H;
                    }
                    else if (frmPointFromGraph.Instance.SelectPt is StorePoint)
                    {
                        txtX3.data = (frmPointFromGraph.Instance.SelectPt as StorePoint).Blh84.B;
                        txtX4.data = (frmPointFromGraph.Instance.SelectPt as StorePoint).Blh84.L;
                        txtX5.data = (frmPointFromGraph.Instance.SelectPt as StorePoint).Blh84.H;
                    }
                    LocalPoint.blh.B = txtX3.data;
                    LocalPoint.blh.L = txtX4.data;
                    LocalPoint.blh.H = txtX5.data;
                }
                else
                {
                    txtX3.data = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                    txtX4.data = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                    txtX5.data = frmPointFromGraph.Instance.SelectPt.Xyh.h;

                    LocalPoint.xyh = frmPointFromGraph.Instance.SelectPt.Xyh;
                }
                
                this.Coord2Ctrl(this.dst, false);
			}
		}


        /// <summary>
        /// Carries the source point to the local side. The source boxes are read and all source
        /// forms are re-derived first, so BasePoint.blh is current even when the shown form is
        /// X/Y/Z or plane. Document.BLH2XYh then turns that blh into a plane xyh, and the switch
        /// writes the form named by dst.
        /// </summary>
        private void btnG2LConvert_Click(object sender, EventArgs e)
        {
            this.Ctrls2Coord(this.src,true);
            this.Coord2Ctrl(this.src, true);

            QUADATIA.Data.XYH xyh = new QUADATIA.Data.XYH();
            Document.BLH2XYh(BasePoint.blh, ref xyh);
            switch (this.dst)
            {                
            case 0:
                {
                    // For local latitude/longitude, B and L come from the plane x,y through the
                    // local-system conversion, and the height is the plane h carried over
                    // unchanged.
                    Document.ProjectData.PosConvert.xtoBAtLocal(xyh.x, xyh.y, ref LocalPoint.blh.B, ref LocalPoint.blh.L);
                    LocalPoint.blh.H = xyh.h;

                    this.txtX3.data = LocalPoint.blh.B;
                    this.txtX4.data = LocalPoint.blh.L;
                    this.txtX5.data = LocalPoint.blh.H;
                } break;
            case 1:
                {
                    Document.ProjectData.PosConvert.xtoBAtLocal(xyh.x, xyh.y, ref LocalPoint.blh.B, ref LocalPoint.blh.L);
                    LocalPoint.blh.H = xyh.h;

                    // X/Y/Z is built from the local blh that was just computed, so the
                    // latitude/longitude step must come first.
                    Document.ProjectData.PosConvert.BtoXAtLocal(LocalPoint.blh, ref LocalPoint.xyz);
                    this.txtX3.data = LocalPoint.xyz.X;
                    this.txtX4.data = LocalPoint.xyz.Y;
                    this.txtX5.data = LocalPoint.xyz.Z;
                } break;
            case 2:
                {
                    // For local plane, the converted xyh is taken as is.
                    LocalPoint.xyh = xyh;
                    this.txtX3.data = LocalPoint.xyh.x;
                    this.txtX4.data = LocalPoint.xyh.y;
                    this.txtX5.data = LocalPoint.xyh.h;
                } break;
            }
            // Fills the two local forms not written by the switch, so all three stay consistent
            // with the shown one.
            this.Coord2Ctrl(this.dst, false);
        }

        /// <summary>
        /// Carries the local point to the source side. The plane xyh form is always the one used
        /// for the conversion, whatever dst is. That is why the boxes are read and Coord2Ctrl(dst)
        /// runs first: it brings LocalPoint.xyh up to date when latitude/longitude or X/Y/Z is
        /// shown.
        /// </summary>
        private void btnL2GConvert_Click(object sender, EventArgs e)
        {
            this.Ctrls2Coord(this.dst, false);
            this.Coord2Ctrl(this.dst, false);

            QUADATIA.Data.BLH tmpblh = new QUADATIA.Data.BLH();
            Document.xyh2BLH(LocalPoint.xyh, ref tmpblh);
            switch (this.src)
            {
            case 0:
                {                    
                    BasePoint.blh = tmpblh;
                    this.txtX0.data = BasePoint.blh.B;
                    this.txtX1.data = BasePoint.blh.L;
                    this.txtX2.data = BasePoint.blh.H;
                } break;
            case 1:
                {
                    Document.ProjectData.PosConvert.BtoX(tmpblh, ref BasePoint.xyz);
                    this.txtX0.data = BasePoint.xyz.X;
                    this.txtX1.data = BasePoint.xyz.Y;
                    this.txtX2.data = BasePoint.xyz.Z;
                } break;
            case 2:
                {
                    // Btox takes the height by ref and may change it. The copy H receives the
                    // result, which is then stored as the plane h.
                    double H = tmpblh.H;
                    Document.ProjectData.PosConvert.Btox(tmpblh.B, tmpblh.L, ref H, ref BasePoint.xyh.x, ref BasePoint.xyh.y);
                    BasePoint.xyh.h = H;
                    this.txtX0.data = BasePoint.xyh.x;
                    this.txtX1.data = BasePoint.xyh.y;
                    this.txtX2.data = BasePoint.xyh.h;
                } break;
            }
            // Derives the other two source forms from the form just written.
            this.Coord2Ctrl(this.src, true);
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// Despite its name, this method touches no controls. It derives the two forms of one point
        /// not named by type from the form that is, using the plain conversions for the source
        /// point and the *AtLocal ones for the local point. An unknown type does nothing.
        /// </summary>
        private void Coord2Ctrl(int type, bool blnSrc)
        {
            // Holds the height passed by ref to Btox/BtoxAtLocal, so the blh height itself is
            // never changed by those calls.
            double H = 0;
            if (blnSrc)
            {
                switch (type)
                {
                    // From latitude/longitude: plane x,y come from B,L, the plane h is whatever
                    // Btox leaves in H, and X/Y/Z comes from the full blh.
                    case 0:
                        {
                            H = BasePoint.blh.H;
                            Document.ProjectData.PosConvert.Btox(BasePoint.blh.B, BasePoint.blh.L,
                                ref H, ref BasePoint.xyh.x, ref BasePoint.xyh.y);
                            BasePoint.xyh.h = H;

                            Document.ProjectData.PosConvert.BtoX(BasePoint.blh, ref BasePoint.xyz);
                            break;
                        }
                    case 1:
                        {
                            // The height is taken after XtoB fills blh. So the plane height is
                            // derived from the ellipsoid height computed from XYZ.
                            Document.ProjectData.PosConvert.XtoB(BasePoint.xyz, ref BasePoint.blh);
                            H = BasePoint.blh.H;
                            Document.ProjectData.PosConvert.Btox(BasePoint.blh.B, BasePoint.blh.L,
                                ref H, ref BasePoint.xyh.x, ref BasePoint.xyh.y);
                            BasePoint.xyh.h = H;
                            break;
                        }
                    // From plane: B,L come from x,y, the ellipsoid height is set equal to the
                    // plane h, and X/Y/Z is then built from that blh. So X/Y/Z must be computed
                    // after blh is complete.
                    case 2:
                        {
                            Document.ProjectData.PosConvert.xtoB(BasePoint.xyh.x, BasePoint.xyh.y,
                                ref BasePoint.blh.B, ref BasePoint.blh.L);
                            BasePoint.blh.H = BasePoint.xyh.h;

                            Document.ProjectData.PosConvert.BtoX(BasePoint.blh, ref BasePoint.xyz);
                            break;
                        }
                }
            }
            else
            {
                switch (type)
                {
                    // Local counterpart of case 0, using the local-system conversions.
                    case 0:
                        {
                            H = LocalPoint.blh.H;
                            Document.ProjectData.PosConvert.BtoxAtLocal(LocalPoint.blh.B, LocalPoint.blh.L,
                                ref H, ref LocalPoint.xyh.x, ref LocalPoint.xyh.y);
                            LocalPoint.xyh.h = H;

                            Document.ProjectData.PosConvert.BtoXAtLocal(LocalPoint.blh, ref LocalPoint.xyz);
                            break;
                        }
                    // Local counterpart of case 1. The height is read after XtoBAtLocal fills blh.
                    case 1:
                        {
                            Document.ProjectData.PosConvert.XtoBAtLocal(LocalPoint.xyz, ref LocalPoint.blh);
                            H = LocalPoint.blh.H;
                            Document.ProjectData.PosConvert.BtoxAtLocal(LocalPoint.blh.B, LocalPoint.blh.L,
                                ref H, ref LocalPoint.xyh.x, ref LocalPoint.xyh.y);
                            LocalPoint.xyh.h = H;
                            break;
                        }
                    // Local counterpart of case 2. The local blh height equals the plane h before
                    // X/Y/Z is derived.
                    case 2:
                        {
                            Document.ProjectData.PosConvert.xtoBAtLocal(LocalPoint.xyh.x, LocalPoint.xyh.y,
                                ref LocalPoint.blh.B, ref LocalPoint.blh.L);
                            LocalPoint.blh.H = LocalPoint.xyh.h;

                            Document.ProjectData.PosConvert.BtoXAtLocal(LocalPoint.blh, ref LocalPoint.xyz);
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Copies the three boxes of one side into the form named by type, with no conversion.
        /// Source boxes go to BasePoint and local boxes to LocalPoint. An unknown type leaves both
        /// points untouched.
        /// </summary>
        private void Ctrls2Coord(int type, bool blnSrc)
        {
            if (blnSrc)
            {
                switch (type)
                {
                    case 0:
                        this.BasePoint.blh.B = this.txtX0.data;
                        this.BasePoint.blh.L = this.txtX1.data;
                        this.BasePoint.blh.H = this.txtX2.data;
                        break;
                    case 1:
                        this.BasePoint.xyz.X = this.txtX0.data;
                        this.BasePoint.xyz.Y = this.txtX1.data;
                        this.BasePoint.xyz.Z = this.txtX2.data;
                        break;
                    case 2:
                        this.BasePoint.xyh.x = this.txtX0.data;
                        this.BasePoint.xyh.y = this.txtX1.data;
                        this.BasePoint.xyh.h = this.txtX2.data;
                        break;
                }
            }
            else
            {
                switch (type)
                {
                    case 0:
                        this.LocalPoint.blh.B = this.txtX3.data;
                        this.LocalPoint.blh.L = this.txtX4.data;
                        this.LocalPoint.blh.H = this.txtX5.data;
                        break;
                    case 1:
                        this.LocalPoint.xyz.X = this.txtX3.data;
                        this.LocalPoint.xyz.Y = this.txtX4.data;
                        this.LocalPoint.xyz.Z = this.txtX5.data;
                        break;
                    case 2:
                        this.LocalPoint.xyh.x = this.txtX3.data;
                        this.LocalPoint.xyh.y = this.txtX4.data;
                        this.LocalPoint.xyh.h = this.txtX5.data;
                        break;
                }
            }
        }
		/// <summary>
		/// Shows one form of one side. It sets the labels, the box input types, the box values and
		/// the matching radio button. Inside this method, src is the bool parameter that picks the
		/// side, not the field. Checking the radio raises its handler unless m_Dialog is set or the
		/// radio is already checked.
		/// </summary>
		private void Coord2Ctrls(int type, bool src)
		{
			if (src)
            {
				switch (type)
				{
				case 0:
                    // This branch sets the source labels and input types.
                    // The source labels are set for mode 0.
                    this.lblCoord2.Text = Properties.Resources.Lat;
                    this.lblCoord3.Text = Properties.Resources.Lon;
                    this.lblCoord4.Text = Properties.Resources.Hei;
                    this.txtX0.InputType = InputType.Lat;
                    this.txtX1.InputType = InputType.Lon;
					this.txtX0.data = this.BasePoint.blh.B;
					this.txtX1.data = this.BasePoint.blh.L;
					this.txtX2.data = this.BasePoint.blh.H;
					this.Radio_Source_BLH.Checked = true;
					break;
				// Latitude/longitude mode is the only one that gives the first two boxes Lat/Lon
				// input types, so modes 1 and 2 must reset them to Decimal.
				case 1:
                    this.lblCoord2.Text = Properties.Resources.X;
                    this.lblCoord3.Text = Properties.Resources.Y;
                    this.lblCoord4.Text = Properties.Resources.Z;
                    if (this.txtX0.InputType != InputType.Decimal)
					{
						this.txtX0.InputType = InputType.Decimal;
					}
					if (this.txtX1.InputType != InputType.Decimal)
					{
						this.txtX1.InputType = InputType.Decimal;
					}
					this.txtX0.data = this.BasePoint.xyz.X;
					this.txtX1.data = this.BasePoint.xyz.Y;
					this.txtX2.data = this.BasePoint.xyz.Z;
					this.Radio_Source_XYZ.Checked = true;
					break;
				// Plane mode here sets the labels to the X/Y/Z resource strings, while the plane
				// radio handler uses N, E and Hei.
				case 2:
                    this.lblCoord2.Text = Properties.Resources.X;
                    this.lblCoord3.Text = Properties.Resources.Y;
                    this.lblCoord4.Text = Properties.Resources.Z;
                    if (this.txtX0.InputType != InputType.Decimal)
					{
						this.txtX0.InputType = InputType.Decimal;
					}
					if (this.txtX1.InputType != InputType.Decimal)
					{
						this.txtX1.InputType = InputType.Decimal;
					}
					this.txtX0.data = this.BasePoint.xyh.x;
					this.txtX1.data = this.BasePoint.xyh.y;
					this.txtX2.data = this.BasePoint.xyh.h;
					this.Radio_Source_XYh.Checked = true;
					break;
				}
				// The source side returns here, and the code below handles the local side.
				return;
			}
			switch (type)
			{
			case 0:
                this.lblCoord5.Text = Properties.Resources.Lat;
                this.lblCoord6.Text = Properties.Resources.Lon;
                this.lblCoord7.Text = Properties.Resources.Hei;
				this.txtX3.InputType = InputType.Lat;
				this.txtX4.InputType = InputType.Lon;
				this.txtX3.data = this.LocalPoint.blh.B;
				this.txtX4.data = this.LocalPoint.blh.L;
				this.txtX5.data = this.LocalPoint.blh.H;
                this.Radio_Local_BLH.Checked = true;
                break;
			case 1:
                this.lblCoord5.Text = Properties.Resources.X;
                this.lblCoord6.Text = Properties.Resources.Y;
                this.lblCoord7.Text = Properties.Resources.Z;
				if (this.txtX3.InputType != InputType.Decimal)
				{
					this.txtX3.InputType = InputType.Decimal;
				}
				if (this.txtX4.InputType != InputType.Decimal)
				{
					this.txtX4.InputType = InputType.Decimal;
				}
				this.txtX3.data = this.LocalPoint.xyz.X;
				this.txtX4.data = this.LocalPoint.xyz.Y;
				this.txtX5.data = this.LocalPoint.xyz.Z;
				this.Radio_Local_XYZ.Checked = true;
				break;
			case 2:
                this.lblCoord5.Text = Properties.Resources.X;
                this.lblCoord6.Text = Properties.Resources.Y;
                this.lblCoord7.Text = Properties.Resources.Z;
                if (this.txtX3.InputType != InputType.Decimal)
				{
					this.txtX3.InputType = InputType.Decimal;
				}
				if (this.txtX4.InputType != InputType.Decimal)
				{
					this.txtX4.InputType = InputType.Decimal;
				}
				this.txtX3.data = this.LocalPoint.xyh.x;
				this.txtX4.data = this.LocalPoint.xyh.y;
				this.txtX5.data = this.LocalPoint.xyh.h;
				this.Radio_Local_XYh.Checked = true;
				break;
			}
		}
        #endregion   

		/// <summary>
		/// Disposes the designer container that owns the buttons created with this.components, then
		/// lets the base class finish.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout code. It creates the boxes, labels, buttons and two radio panels, wires
		/// every Click and CheckedChanged handler, and takes text, positions and button images from
		/// the resource file. Radio_Source_BLH and Radio_Local_XYh start checked, matching the
		/// default src of 0 and dst of 2.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlCoordShow));
			this.txtX0 = new QUADATIATextBox();
			this.txtX1 = new QUADATIATextBox();
			this.txtX2 = new QUADATIATextBox();
			this.lblCoord2 = new System.Windows.Forms.Label();
			this.lblCoord4 = new System.Windows.Forms.Label();
			this.lblCoord3 = new System.Windows.Forms.Label();
			this.btnOpenPointSelect = new QUADATIAButton(this.components);
			this.btnOpenControlPointlList = new QUADATIAButton(this.components);
			this.btnGetCoordByGPS = new QUADATIAButton(this.components);
			this.pnlSource = new System.Windows.Forms.Panel();
			this.Radio_Source_XYh = new System.Windows.Forms.RadioButton();
			this.Radio_Source_XYZ = new System.Windows.Forms.RadioButton();
			this.Radio_Source_BLH = new System.Windows.Forms.RadioButton();
			this.txtX3 = new QUADATIATextBox();
			this.txtX5 = new QUADATIATextBox();
			this.txtX4 = new QUADATIATextBox();
			this.btnOpenControlPointlList2 = new QUADATIAButton(this.components);
			this.pnlLocal = new System.Windows.Forms.Panel();
			this.Radio_Local_XYZ = new System.Windows.Forms.RadioButton();
			this.Radio_Local_XYh = new System.Windows.Forms.RadioButton();
			this.Radio_Local_BLH = new System.Windows.Forms.RadioButton();
			this.lblCoord0 = new System.Windows.Forms.Label();
			this.lblCoord1 = new System.Windows.Forms.Label();
			this.btnGetCoordByGPS2 = new QUADATIAButton(this.components);
			this.btnOpenPointSelect2 = new QUADATIAButton(this.components);
			this.lblCoord5 = new System.Windows.Forms.Label();
			this.lblCoord7 = new System.Windows.Forms.Label();
			this.lblCoord6 = new System.Windows.Forms.Label();
			this.btnG2LConvert = new QUADATIAButton(this.components);
			this.btnL2GConvert = new QUADATIAButton(this.components);
			this.pnlSource.SuspendLayout();
			this.pnlLocal.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtX0
			// 
			this.txtX0.CaptionText = null;
			this.txtX0.data = 0D;
			this.txtX0.InputType = InputType.Lat;
			resources.ApplyResources(this.txtX0, "txtX0");
			this.txtX0.Name = "txtX0";
			// 
			// txtX1
			// 
			this.txtX1.CaptionText = null;
			this.txtX1.data = 0D;
			this.txtX1.InputType = InputType.Lon;
			resources.ApplyResources(this.txtX1, "txtX1");
			this.txtX1.Name = "txtX1";
			// 
			// txtX2
			// 
			this.txtX2.CaptionText = null;
			this.txtX2.data = 0D;
			this.txtX2.InputType = InputType.Decimal;
			resources.ApplyResources(this.txtX2, "txtX2");
			this.txtX2.Name = "txtX2";
			// 
			// lblCoord2
			// 
			resources.ApplyResources(this.lblCoord2, "lblCoord2");
			this.lblCoord2.Name = "lblCoord2";
			// 
			// lblCoord4
			// 
			resources.ApplyResources(this.lblCoord4, "lblCoord4");
			this.lblCoord4.Name = "lblCoord4";
			// 
			// lblCoord3
			// 
			resources.ApplyResources(this.lblCoord3, "lblCoord3");
			this.lblCoord3.Name = "lblCoord3";
			// 
			// btnOpenPointSelect
			// 
			this.btnOpenPointSelect.AsSwitch = false;
			this.btnOpenPointSelect.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOpenPointSelect.ButtonBackground")));
			this.btnOpenPointSelect.ButtonBorder = true;
			this.btnOpenPointSelect.ButtonBorderColor = System.Drawing.Color.Gray;
			this.btnOpenPointSelect.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.btnOpenPointSelect.ButtonBorderWidth = 1;
			this.btnOpenPointSelect.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btnOpenPointSelect.ButtonTransparanceBackground = false;
			this.btnOpenPointSelect.Checked = false;
			this.btnOpenPointSelect.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOpenPointSelect.FlatApperance = false;
			resources.ApplyResources(this.btnOpenPointSelect, "btnOpenPointSelect");
			this.btnOpenPointSelect.Name = "btnOpenPointSelect";
			this.btnOpenPointSelect.Click += new System.EventHandler(this.btnOpenPointSelect_Click);
			// 
			// btnOpenControlPointlList
			// 
			this.btnOpenControlPointlList.AsSwitch = false;
			this.btnOpenControlPointlList.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOpenControlPointlList.ButtonBackground")));
			this.btnOpenControlPointlList.ButtonBorder = true;
			this.btnOpenControlPointlList.ButtonBorderColor = System.Drawing.Color.Gray;
			this.btnOpenControlPointlList.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.btnOpenControlPointlList.ButtonBorderWidth = 1;
			this.btnOpenControlPointlList.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btnOpenControlPointlList.ButtonTransparanceBackground = false;
			this.btnOpenControlPointlList.Checked = false;
			this.btnOpenControlPointlList.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOpenControlPointlList.FlatApperance = false;
			resources.ApplyResources(this.btnOpenControlPointlList, "btnOpenControlPointlList");
			this.btnOpenControlPointlList.Name = "btnOpenControlPointlList";
			this.btnOpenControlPointlList.Click += new System.EventHandler(this.btnOpenControlPointlList_Click);
			// 
			// btnGetCoordByGPS
			// 
			this.btnGetCoordByGPS.AsSwitch = false;
			this.btnGetCoordByGPS.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnGetCoordByGPS.ButtonBackground")));
			this.btnGetCoordByGPS.ButtonBorder = true;
			this.btnGetCoordByGPS.ButtonBorderColor = System.Drawing.Color.Gray;
			this.btnGetCoordByGPS.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.btnGetCoordByGPS.ButtonBorderWidth = 1;
			this.btnGetCoordByGPS.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btnGetCoordByGPS.ButtonTransparanceBackground = false;
			this.btnGetCoordByGPS.Checked = false;
			this.btnGetCoordByGPS.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnGetCoordByGPS.FlatApperance = false;
			resources.ApplyResources(this.btnGetCoordByGPS, "btnGetCoordByGPS");
			this.btnGetCoordByGPS.Name = "btnGetCoordByGPS";
			this.btnGetCoordByGPS.Click += new System.EventHandler(this.btnGetCoordByGPS_Click);
			// 
			// pnlSource
			// 
			this.pnlSource.Controls.Add(this.Radio_Source_XYh);
			this.pnlSource.Controls.Add(this.Radio_Source_XYZ);
			this.pnlSource.Controls.Add(this.Radio_Source_BLH);
			resources.ApplyResources(this.pnlSource, "pnlSource");
			this.pnlSource.Name = "pnlSource";
			// 
			// Radio_Source_XYh
			// 
			resources.ApplyResources(this.Radio_Source_XYh, "Radio_Source_XYh");
			this.Radio_Source_XYh.Name = "Radio_Source_XYh";
			this.Radio_Source_XYh.CheckedChanged += new System.EventHandler(this.Radio_Source_XYh_CheckedChanged);
			// 
			// Radio_Source_XYZ
			// 
			resources.ApplyResources(this.Radio_Source_XYZ, "Radio_Source_XYZ");
			this.Radio_Source_XYZ.Name = "Radio_Source_XYZ";
			this.Radio_Source_XYZ.CheckedChanged += new System.EventHandler(this.Radio_Source_XYZ_CheckedChanged);
			// 
			// Radio_Source_BLH
			// 
			this.Radio_Source_BLH.Checked = true;
			resources.ApplyResources(this.Radio_Source_BLH, "Radio_Source_BLH");
			this.Radio_Source_BLH.Name = "Radio_Source_BLH";
			this.Radio_Source_BLH.CheckedChanged += new System.EventHandler(this.Radio_Source_BLH_CheckedChanged);
			// 
			// txtX3
			// 
			this.txtX3.CaptionText = null;
			this.txtX3.data = 0D;
			this.txtX3.InputType = InputType.Decimal;
			resources.ApplyResources(this.txtX3, "txtX3");
			this.txtX3.Name = "txtX3";
			// 
			// txtX5
			// 
			this.txtX5.CaptionText = null;
			this.txtX5.data = 0D;
			this.txtX5.InputType = InputType.Decimal;
			resources.ApplyResources(this.txtX5, "txtX5");
			this.txtX5.Name = "txtX5";
			// 
			// txtX4
			// 
			this.txtX4.CaptionText = null;
			this.txtX4.data = 0D;
			this.txtX4.InputType = InputType.Decimal;
			resources.ApplyResources(this.txtX4, "txtX4");
			this.txtX4.Name = "txtX4";
			// 
			// btnOpenControlPointlList2
			// 
			this.btnOpenControlPointlList2.AsSwitch = false;
			this.btnOpenControlPointlList2.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOpenControlPointlList2.ButtonBackground")));
			this.btnOpenControlPointlList2.ButtonBorder = true;
			this.btnOpenControlPointlList2.ButtonBorderColor = System.Drawing.Color.Gray;
			this.btnOpenControlPointlList2.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.btnOpenControlPointlList2.ButtonBorderWidth = 1;
			this.btnOpenControlPointlList2.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btnOpenControlPointlList2.ButtonTransparanceBackground = false;
			this.btnOpenControlPointlList2.Checked = false;
			this.btnOpenControlPointlList2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOpenControlPointlList2.FlatApperance = false;
			resources.ApplyResources(this.btnOpenControlPointlList2, "btnOpenControlPointlList2");
			this.btnOpenControlPointlList2.Name = "btnOpenControlPointlList2";
			this.btnOpenControlPointlList2.Click += new System.EventHandler(this.btnOpenControlPointlList2_Click);
			// 
			// pnlLocal
			// 
			this.pnlLocal.Controls.Add(this.Radio_Local_XYZ);
			this.pnlLocal.Controls.Add(this.Radio_Local_XYh);
			this.pnlLocal.Controls.Add(this.Radio_Local_BLH);
			resources.ApplyResources(this.pnlLocal, "pnlLocal");
			this.pnlLocal.Name = "pnlLocal";
			// 
			// Radio_Local_XYZ
			// 
			resources.ApplyResources(this.Radio_Local_XYZ, "Radio_Local_XYZ");
			this.Radio_Local_XYZ.Name = "Radio_Local_XYZ";
			this.Radio_Local_XYZ.CheckedChanged += new System.EventHandler(this.Radio_Local_XYZ_CheckedChanged);
			// 
			// Radio_Local_XYh
			// 
			this.Radio_Local_XYh.Checked = true;
			resources.ApplyResources(this.Radio_Local_XYh, "Radio_Local_XYh");
			this.Radio_Local_XYh.Name = "Radio_Local_XYh";
			this.Radio_Local_XYh.CheckedChanged += new System.EventHandler(this.Radio_Local_XYh_CheckedChanged);
			// 
			// Radio_Local_BLH
			// 
			resources.ApplyResources(this.Radio_Local_BLH, "Radio_Local_BLH");
			this.Radio_Local_BLH.Name = "Radio_Local_BLH";
			this.Radio_Local_BLH.TabStop = false;
			this.Radio_Local_BLH.CheckedChanged += new System.EventHandler(this.Radio_Local_BLH_CheckedChanged);
			// 
			// lblCoord0
			// 
			resources.ApplyResources(this.lblCoord0, "lblCoord0");
			this.lblCoord0.Name = "lblCoord0";
			// 
			// lblCoord1
			// 
			resources.ApplyResources(this.lblCoord1, "lblCoord1");
			this.lblCoord1.Name = "lblCoord1";
			// 
			// btnGetCoordByGPS2
			// 
			this.btnGetCoordByGPS2.AsSwitch = false;
			this.btnGetCoordByGPS2.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnGetCoordByGPS2.ButtonBackground")));
			this.btnGetCoordByGPS2.ButtonBorder = true;
			this.btnGetCoordByGPS2.ButtonBorderColor = System.Drawing.Color.Gray;
			this.btnGetCoordByGPS2.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.btnGetCoordByGPS2.ButtonBorderWidth = 1;
			this.btnGetCoordByGPS2.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btnGetCoordByGPS2.ButtonTransparanceBackground = false;
			this.btnGetCoordByGPS2.Checked = false;
			this.btnGetCoordByGPS2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnGetCoordByGPS2.FlatApperance = false;
			resources.ApplyResources(this.btnGetCoordByGPS2, "btnGetCoordByGPS2");
			this.btnGetCoordByGPS2.Name = "btnGetCoordByGPS2";
			this.btnGetCoordByGPS2.Click += new System.EventHandler(this.btnGetCoordByGPS2_Click);
			// 
			// btnOpenPointSelect2
			// 
			this.btnOpenPointSelect2.AsSwitch = false;
			this.btnOpenPointSelect2.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOpenPointSelect2.ButtonBackground")));
			this.btnOpenPointSelect2.ButtonBorder = true;
			this.btnOpenPointSelect2.ButtonBorderColor = System.Drawing.Color.Gray;
			this.btnOpenPointSelect2.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.btnOpenPointSelect2.ButtonBorderWidth = 1;
			this.btnOpenPointSelect2.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btnOpenPointSelect2.ButtonTransparanceBackground = false;
			this.btnOpenPointSelect2.Checked = false;
			this.btnOpenPointSelect2.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOpenPointSelect2.FlatApperance = false;
			resources.ApplyResources(this.btnOpenPointSelect2, "btnOpenPointSelect2");
			this.btnOpenPointSelect2.Name = "btnOpenPointSelect2";
			this.btnOpenPointSelect2.Click += new System.EventHandler(this.btnOpenPointSelect2_Click);
			// 
			// lblCoord5
			// 
			resources.ApplyResources(this.lblCoord5, "lblCoord5");
			this.lblCoord5.Name = "lblCoord5";
			// 
			// lblCoord7
			// 
			resources.ApplyResources(this.lblCoord7, "lblCoord7");
			this.lblCoord7.Name = "lblCoord7";
			// 
			// lblCoord6
			// 
			resources.ApplyResources(this.lblCoord6, "lblCoord6");
			this.lblCoord6.Name = "lblCoord6";
			// 
			// btnG2LConvert
			// 
			this.btnG2LConvert.AsSwitch = false;
			this.btnG2LConvert.ButtonBackground = null;
			this.btnG2LConvert.ButtonBorder = true;
			this.btnG2LConvert.ButtonBorderColor = System.Drawing.Color.White;
			this.btnG2LConvert.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.btnG2LConvert.ButtonBorderWidth = 1;
			this.btnG2LConvert.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btnG2LConvert.ButtonTransparanceBackground = true;
			this.btnG2LConvert.Checked = false;
			this.btnG2LConvert.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnG2LConvert.FlatApperance = false;
			resources.ApplyResources(this.btnG2LConvert, "btnG2LConvert");
			this.btnG2LConvert.Name = "btnG2LConvert";
			this.btnG2LConvert.Click += new System.EventHandler(this.btnG2LConvert_Click);
			// 
			// btnL2GConvert
			// 
			this.btnL2GConvert.AsSwitch = false;
			this.btnL2GConvert.ButtonBackground = null;
			this.btnL2GConvert.ButtonBorder = true;
			this.btnL2GConvert.ButtonBorderColor = System.Drawing.Color.White;
			this.btnL2GConvert.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.btnL2GConvert.ButtonBorderWidth = 1;
			this.btnL2GConvert.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btnL2GConvert.ButtonTransparanceBackground = true;
			this.btnL2GConvert.Checked = false;
			this.btnL2GConvert.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnL2GConvert.FlatApperance = false;
			resources.ApplyResources(this.btnL2GConvert, "btnL2GConvert");
			this.btnL2GConvert.Name = "btnL2GConvert";
			this.btnL2GConvert.Click += new System.EventHandler(this.btnL2GConvert_Click);
			// 
			// ctlCoordShow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btnL2GConvert);
			this.Controls.Add(this.btnG2LConvert);
			this.Controls.Add(this.lblCoord1);
			this.Controls.Add(this.lblCoord0);
			this.Controls.Add(this.pnlLocal);
			this.Controls.Add(this.pnlSource);
			this.Controls.Add(this.btnOpenPointSelect2);
			this.Controls.Add(this.btnOpenPointSelect);
			this.Controls.Add(this.btnOpenControlPointlList2);
			this.Controls.Add(this.btnOpenControlPointlList);
			this.Controls.Add(this.btnGetCoordByGPS2);
			this.Controls.Add(this.btnGetCoordByGPS);
			this.Controls.Add(this.lblCoord6);
			this.Controls.Add(this.lblCoord3);
			this.Controls.Add(this.lblCoord7);
			this.Controls.Add(this.lblCoord4);
			this.Controls.Add(this.lblCoord5);
			this.Controls.Add(this.lblCoord2);
			this.Controls.Add(this.txtX4);
			this.Controls.Add(this.txtX5);
			this.Controls.Add(this.txtX1);
			this.Controls.Add(this.txtX3);
			this.Controls.Add(this.txtX2);
			this.Controls.Add(this.txtX0);
			this.Name = "ctlCoordShow";
			resources.ApplyResources(this, "$this");
			this.pnlSource.ResumeLayout(false);
			this.pnlLocal.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
