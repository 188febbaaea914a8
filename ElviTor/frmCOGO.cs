/*
 * Hosts a set of measuring tools in one borderless form whose top panel carries a caption button
 * and a close button. The caption button, or the Print key, drops down a menu. Every tool entry in
 * that menu routes to one shared click handler, which builds the chosen tool control on first use,
 * keeps it in a field and passes it to DisplayControl, relabelling the caption with the entry's
 * text. The constructor runs that handler once for the Indirect entry, so a tool is already
 * showing when the form opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public class frmCOGO : FormEx
    {
        // Fields
        private PanelEx pnlTop;
        private IContainer components;
        private QUADATIAButton cmdCaption;
        private QUADATIAButton cmdClose;
        private ContextMenu mnuMain;
        private MenuItem mItmIncludedAngle;
        private MenuItem mItmIndirect;
        private MenuItem mItmDMS;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private MenuItem menuItem3;
        private MenuItem mItmSetting;
        private MenuItem mItmAbout;
        private MenuItem mItmHelp;
        private MenuItem mItmLength;
        private MenuItem mItmAreaMenu;
        private MenuItem mItmArea;
        private MenuItem mItmAreaInView;
        private MenuItem mItmCoordShow;
        /// <summary>
        /// The tool controls below stay null until their menu entry is first chosen; once built
        /// they are reused, so whatever a user entered in one survives switching to another.
        /// </summary>
        private ctlLength ucLength;
        private ctlArea ucArea;
        private ctlAreaInView ucAreaInView;
        private ctlIndirect ucIndirect;
        private ctlDms ucDms;
        private ctlCoordShow ucCoordShow;
        private ctlIncludedAngle ucAngle;

        // Methods
        public frmCOGO()
        {
            this.InitializeComponent();
            this.cmdClose.Visible = true;
            // Must follow InitializeComponent, since the handler reads the menu items and writes
            // cmdCaption.Text; passing mItmIndirect as sender selects that tool.
            this.mItmIndirect_Click(this.mItmIndirect, new EventArgs());
        }

        private void cmdABOUT_Click(object sender, EventArgs e)
        {
            // Escape lands here; the form closes only when the frmNinePatch dialog returns OK, and
            // otherwise it stays open.
            if (frmNinePatch.MyShowDialog(this, OneofNinePatch.COGO) == DialogResult.OK)
            {
                this.cmdClose_Click(this, new EventArgs());
            }
        }

        private void cmdCaption_Click(object sender, EventArgs e)
        {
            // A point of (0, Height) in the button's coordinates puts the menu's top-left corner
            // at the button's bottom-left corner, so the menu opens directly beneath it.
            this.mnuMain.Show(this.cmdCaption, new Point(0, this.cmdCaption.Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCOGO));
            this.mnuMain = new ContextMenu();
            this.mItmDMS = new MenuItem();
            this.mItmCoordShow = new MenuItem();
            this.mItmAreaMenu = new MenuItem();
            this.mItmArea = new MenuItem();
            this.mItmAreaInView = new MenuItem();
            this.mItmLength = new MenuItem();
            this.mItmIndirect = new MenuItem();
            this.mItmIncludedAngle = new MenuItem();
            this.menuItem1 = new MenuItem();
            this.menuItem2 = new MenuItem();
            this.menuItem3 = new MenuItem();
            this.mItmSetting = new MenuItem();
            this.mItmAbout = new MenuItem();
            this.mItmHelp = new MenuItem();
            this.cmdCaption = new QUADATIAButton(this.components);
            this.pnlTop = new PanelEx(this.components);
            this.cmdClose = new QUADATIAButton(this.components);
            this.pnlTop.SuspendLayout();
            base.SuspendLayout();
            this.mnuMain.MenuItems.Add(this.mItmDMS);
            this.mnuMain.MenuItems.Add(this.mItmCoordShow);
            this.mnuMain.MenuItems.Add(this.mItmAreaMenu);
            this.mnuMain.MenuItems.Add(this.mItmLength);
            this.mnuMain.MenuItems.Add(this.mItmIndirect);
            this.mnuMain.MenuItems.Add(this.mItmIncludedAngle);
            resources.ApplyResources(this.mItmDMS, "mItmDMS");
            this.mItmDMS.Click += new EventHandler(this.mItmIndirect_Click);
            resources.ApplyResources(this.mItmCoordShow, "mItmCoordShow");
            this.mItmCoordShow.Click += new EventHandler(this.mItmIndirect_Click);
            this.mItmAreaMenu.MenuItems.Add(this.mItmArea);
            this.mItmAreaMenu.MenuItems.Add(this.mItmAreaInView);
            resources.ApplyResources(this.mItmAreaMenu, "mItmAreaMenu");
            resources.ApplyResources(this.mItmArea, "mItmArea");
            this.mItmArea.Click += new EventHandler(this.mItmIndirect_Click);
            resources.ApplyResources(this.mItmAreaInView, "mItmAreaInView");
            this.mItmAreaInView.Click += new EventHandler(this.mItmIndirect_Click);
            resources.ApplyResources(this.mItmLength, "mItmLength");
            this.mItmLength.Click += new EventHandler(this.mItmIndirect_Click);
            resources.ApplyResources(this.mItmIndirect, "mItmIndirect");
            this.mItmIndirect.Click += new EventHandler(this.mItmIndirect_Click);
            resources.ApplyResources(this.mItmIncludedAngle, "mItmIncludedAngle");
            this.mItmIncludedAngle.Click += new EventHandler(this.mItmIndirect_Click);
            resources.ApplyResources(this.menuItem1, "menuItem1");
            resources.ApplyResources(this.menuItem2, "menuItem2");
            resources.ApplyResources(this.menuItem3, "menuItem3");
            resources.ApplyResources(this.mItmSetting, "mItmSetting");
            resources.ApplyResources(this.mItmAbout, "mItmAbout");
            resources.ApplyResources(this.mItmHelp, "mItmHelp");
            this.cmdCaption.AsSwitch = false;
            this.cmdCaption.ButtonBackground = null;
            this.cmdCaption.ButtonBorder = true;
            this.cmdCaption.ButtonBorderColor = Color.Gray;
            this.cmdCaption.ButtonBorderPressedColor = Color.Black;
            this.cmdCaption.ButtonBorderWidth = 1;
            this.cmdCaption.ButtonPressedColor = Color.LightBlue;
            this.cmdCaption.ButtonTransparanceBackground = false;
            this.cmdCaption.Checked = false;
            this.cmdCaption.DialogResult = DialogResult.None;
            this.cmdCaption.FlatApperance = false;
            this.cmdCaption.ForeColor = Color.Black;
            resources.ApplyResources(this.cmdCaption, "cmdCaption");
            this.cmdCaption.Name = "cmdCaption";
            this.cmdCaption.Tag = "MENU";
            this.cmdCaption.Click += new EventHandler(this.cmdCaption_Click);
            this.pnlTop.BoardColor = Color.Black;
            this.pnlTop.BoardLine = true;
            this.pnlTop.Controls.Add(this.cmdClose);
            this.pnlTop.Controls.Add(this.cmdCaption);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Tag = "Dialog";
            this.cmdClose.AsSwitch = false;
            this.cmdClose.ButtonBackground = (Image) resources.GetObject("cmdClose.ButtonBackground");
            this.cmdClose.ButtonBorder = true;
            this.cmdClose.ButtonBorderColor = Color.Gray;
            this.cmdClose.ButtonBorderPressedColor = Color.Black;
            this.cmdClose.ButtonBorderWidth = 1;
            this.cmdClose.ButtonPressedColor = Color.LightBlue;
            this.cmdClose.ButtonTransparanceBackground = true;
            this.cmdClose.Checked = false;
            this.cmdClose.DialogResult = DialogResult.None;
            this.cmdClose.FlatApperance = false;
            resources.ApplyResources(this.cmdClose, "cmdClose");
            this.cmdClose.ForeColor = Color.White;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Tag = "CLOSE";
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            base.ControlBox = false;
            base.Controls.Add(this.pnlTop);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmMathAideDecision";
            this.pnlTop.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void mItmIndirect_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Control outerC = null;
            // A sender that matches none of the branches leaves outerC null, and that null is
            // still passed on.
            if (sender == this.mItmLength)
            {
                if (this.ucLength == null)
                {
                    this.ucLength = new ctlLength();
                }
                outerC = this.ucLength;
            }
            else if (sender == this.mItmArea)
            {
                if (this.ucArea == null)
                {
                    this.ucArea = new ctlArea();
                }
                outerC = this.ucArea;
            }
            else if (sender == this.mItmAreaInView)
            {
                if (this.ucAreaInView == null)
                {
                    this.ucAreaInView = new ctlAreaInView();
                }
                outerC = this.ucAreaInView;
            }
            else if (sender == this.mItmCoordShow)
            {
                if (this.ucCoordShow == null)
                {
                    this.ucCoordShow = new ctlCoordShow();
                }
                outerC = this.ucCoordShow;
            }
            else if (sender == this.mItmDMS)
            {
                if (this.ucDms == null)
                {
                    this.ucDms = new ctlDms();
                }
                outerC = this.ucDms;
            }
            else if (sender == this.mItmIncludedAngle)
            {
                if (this.ucAngle == null)
                {
                    this.ucAngle = new ctlIncludedAngle();
                }
                outerC = this.ucAngle;
            }
            else if (sender == this.mItmIndirect)
            {
                if (this.ucIndirect == null)
                {
                    this.ucIndirect = new ctlIndirect();
                }
                outerC = this.ucIndirect;
            }
            // The cast assumes the sender is a MenuItem, which holds for every subscription and
            // for the constructor's call.
            this.cmdCaption.Text = (sender as MenuItem).Text;
            this.DisplayControl(outerC);
            Cursor.Current = Cursors.Default;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void RegistAccelerator()
        {
            base.AddKey(this.cmdCaption, Keys.Print, new EventHandler(this.cmdCaption_Click));
            base.AddKey(this, Keys.Escape, new EventHandler(this.cmdABOUT_Click));
        }
    }
}
