namespace ElviTor
{
    partial class frmCustomExport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomExport));
            this.label1 = new System.Windows.Forms.Label();
            this.tbx_Split = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lst_PtNames = new System.Windows.Forms.ListBox();
            this.lst_PtNamesOutPut = new System.Windows.Forms.ListBox();
            this.tbx_Result = new System.Windows.Forms.TextBox();
            this.btn_Cancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btn_OK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_Add = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btn_Remove = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_Precision = new System.Windows.Forms.ComboBox();
            this.btn_Setting = new System.Windows.Forms.Button();
            this.cmnSetting = new System.Windows.Forms.ContextMenu();
            this.menuItemBlank = new System.Windows.Forms.MenuItem();
            this.menuItemComma = new System.Windows.Forms.MenuItem();
            this.menuItemSpace = new System.Windows.Forms.MenuItem();
            this.menuItemSemicolon = new System.Windows.Forms.MenuItem();
            this.btn_Load = new QUADATIA.UI.Controls.ImageButton();
            this.btn_Save = new QUADATIA.UI.Controls.ImageButton();
            this.cmb_BLFormat = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbx_Split
            // 
            resources.ApplyResources(this.tbx_Split, "tbx_Split");
            this.tbx_Split.Name = "tbx_Split";
            this.tbx_Split.TextChanged += new System.EventHandler(this.tbx_Split_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lst_PtNames
            // 
            resources.ApplyResources(this.lst_PtNames, "lst_PtNames");
            this.lst_PtNames.Name = "lst_PtNames";
            this.lst_PtNames.SelectedIndexChanged += new System.EventHandler(this.lst_PtNames_SelectedIndexChanged);
            // 
            // lst_PtNamesOutPut
            // 
            resources.ApplyResources(this.lst_PtNamesOutPut, "lst_PtNamesOutPut");
            this.lst_PtNamesOutPut.Name = "lst_PtNamesOutPut";
            this.lst_PtNamesOutPut.SelectedIndexChanged += new System.EventHandler(this.lst_PtNamesOutPut_SelectedIndexChanged);
            // 
            // tbx_Result
            // 
            resources.ApplyResources(this.tbx_Result, "tbx_Result");
            this.tbx_Result.Name = "tbx_Result";
            this.tbx_Result.ReadOnly = true;
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.AsSwitch = false;
            this.btn_Cancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.ButtonBackground")));
            this.btn_Cancel.ButtonBorder = true;
            this.btn_Cancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_Cancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btn_Cancel.ButtonBorderWidth = 1;
            this.btn_Cancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btn_Cancel.ButtonTransparanceBackground = true;
            this.btn_Cancel.Checked = false;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.FlatApperance = false;
            this.btn_Cancel.ForeColor = System.Drawing.Color.White;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Tag = "Cancel";
            // 
            // btn_OK
            // 
            resources.ApplyResources(this.btn_OK, "btn_OK");
            this.btn_OK.AsSwitch = false;
            this.btn_OK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btn_OK.ButtonBackground")));
            this.btn_OK.ButtonBorder = true;
            this.btn_OK.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_OK.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btn_OK.ButtonBorderWidth = 1;
            this.btn_OK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btn_OK.ButtonTransparanceBackground = true;
            this.btn_OK.Checked = false;
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_OK.FlatApperance = false;
            this.btn_OK.ForeColor = System.Drawing.Color.White;
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Tag = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // btn_Add
            // 
            resources.ApplyResources(this.btn_Add, "btn_Add");
            this.btn_Add.AsSwitch = false;
            this.btn_Add.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btn_Add.ButtonBackground")));
            this.btn_Add.ButtonBorder = true;
            this.btn_Add.ButtonBorderColor = System.Drawing.Color.Black;
            this.btn_Add.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btn_Add.ButtonBorderWidth = 1;
            this.btn_Add.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btn_Add.ButtonTransparanceBackground = false;
            this.btn_Add.Checked = false;
            this.btn_Add.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Add.FlatApperance = false;
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_Remove
            // 
            resources.ApplyResources(this.btn_Remove, "btn_Remove");
            this.btn_Remove.AsSwitch = false;
            this.btn_Remove.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btn_Remove.ButtonBackground")));
            this.btn_Remove.ButtonBorder = true;
            this.btn_Remove.ButtonBorderColor = System.Drawing.Color.Black;
            this.btn_Remove.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btn_Remove.ButtonBorderWidth = 1;
            this.btn_Remove.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btn_Remove.ButtonTransparanceBackground = false;
            this.btn_Remove.Checked = false;
            this.btn_Remove.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Remove.FlatApperance = false;
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmb_Precision
            // 
            resources.ApplyResources(this.cmb_Precision, "cmb_Precision");
            this.cmb_Precision.Items.Add(resources.GetString("cmb_Precision.Items"));
            this.cmb_Precision.Items.Add(resources.GetString("cmb_Precision.Items1"));
            this.cmb_Precision.Items.Add(resources.GetString("cmb_Precision.Items2"));
            this.cmb_Precision.Items.Add(resources.GetString("cmb_Precision.Items3"));
            this.cmb_Precision.Items.Add(resources.GetString("cmb_Precision.Items4"));
            this.cmb_Precision.Items.Add(resources.GetString("cmb_Precision.Items5"));
            this.cmb_Precision.Items.Add(resources.GetString("cmb_Precision.Items6"));
            this.cmb_Precision.Items.Add(resources.GetString("cmb_Precision.Items7"));
            this.cmb_Precision.Items.Add(resources.GetString("cmb_Precision.Items8"));
            this.cmb_Precision.Items.Add(resources.GetString("cmb_Precision.Items9"));
            this.cmb_Precision.Name = "cmb_Precision";
            this.cmb_Precision.SelectedIndexChanged += new System.EventHandler(this.cmb_Precision_SelectedIndexChanged);
            // 
            // btn_Setting
            // 
            resources.ApplyResources(this.btn_Setting, "btn_Setting");
            this.btn_Setting.Name = "btn_Setting";
            this.btn_Setting.Click += new System.EventHandler(this.btn_Setting_Click);
            // 
            // cmnSetting
            // 
            this.cmnSetting.MenuItems.Add(this.menuItemBlank);
            this.cmnSetting.MenuItems.Add(this.menuItemComma);
            this.cmnSetting.MenuItems.Add(this.menuItemSpace);
            this.cmnSetting.MenuItems.Add(this.menuItemSemicolon);
            // 
            // menuItemBlank
            // 
            resources.ApplyResources(this.menuItemBlank, "menuItemBlank");
            this.menuItemBlank.Click += new System.EventHandler(this.mnu_Blank);
            // 
            // menuItemComma
            // 
            resources.ApplyResources(this.menuItemComma, "menuItemComma");
            this.menuItemComma.Click += new System.EventHandler(this.mnu_Comma);
            // 
            // menuItemSpace
            // 
            resources.ApplyResources(this.menuItemSpace, "menuItemSpace");
            this.menuItemSpace.Click += new System.EventHandler(this.mnu_Space);
            // 
            // menuItemSemicolon
            // 
            resources.ApplyResources(this.menuItemSemicolon, "menuItemSemicolon");
            this.menuItemSemicolon.Click += new System.EventHandler(this.mnu_Semicolon);
            // 
            // btn_Load
            // 
            resources.ApplyResources(this.btn_Load, "btn_Load");
            this.btn_Load.BackColor = System.Drawing.Color.White;
            this.btn_Load.BorderColor = System.Drawing.Color.Black;
            this.btn_Load.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btn_Load.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.btn_Load.ChangeCheckWhenClick = true;
            this.btn_Load.Checked = false;
            this.btn_Load.DrawFocusLine = true;
            this.btn_Load.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btn_Load.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("btn_Load.ImageDisabled")));
            this.btn_Load.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btn_Load.ImageEnabled")));
            this.btn_Load.ImageSize = new System.Drawing.Size(0, 0);
            this.btn_Load.IsCheckButton = false;
            this.btn_Load.MoveText = true;
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btn_Load.Space = 2;
            this.btn_Load.Tag = "Load";
            this.btn_Load.TransparenceImage = true;
            this.btn_Load.Click += new System.EventHandler(this.btn_Load_Click);
            // 
            // btn_Save
            // 
            resources.ApplyResources(this.btn_Save, "btn_Save");
            this.btn_Save.BackColor = System.Drawing.Color.White;
            this.btn_Save.BorderColor = System.Drawing.Color.Black;
            this.btn_Save.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btn_Save.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.btn_Save.ChangeCheckWhenClick = true;
            this.btn_Save.Checked = false;
            this.btn_Save.DrawFocusLine = true;
            this.btn_Save.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.btn_Save.ImageDisabled = ((System.Drawing.Bitmap)(resources.GetObject("btn_Save.ImageDisabled")));
            this.btn_Save.ImageEnabled = ((System.Drawing.Bitmap)(resources.GetObject("btn_Save.ImageEnabled")));
            this.btn_Save.ImageSize = new System.Drawing.Size(0, 0);
            this.btn_Save.IsCheckButton = false;
            this.btn_Save.MoveText = true;
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btn_Save.Space = 2;
            this.btn_Save.Tag = "Save";
            this.btn_Save.TransparenceImage = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // cmb_BLFormat
            // 
            resources.ApplyResources(this.cmb_BLFormat, "cmb_BLFormat");
            this.cmb_BLFormat.Items.Add(resources.GetString("cmb_BLFormat.Items"));
            this.cmb_BLFormat.Items.Add(resources.GetString("cmb_BLFormat.Items1"));
            this.cmb_BLFormat.Items.Add(resources.GetString("cmb_BLFormat.Items2"));
            this.cmb_BLFormat.Items.Add(resources.GetString("cmb_BLFormat.Items3"));
            this.cmb_BLFormat.Items.Add(resources.GetString("cmb_BLFormat.Items4"));
            this.cmb_BLFormat.Items.Add(resources.GetString("cmb_BLFormat.Items5"));
            this.cmb_BLFormat.Items.Add(resources.GetString("cmb_BLFormat.Items6"));
            this.cmb_BLFormat.Name = "cmb_BLFormat";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // frmCustomExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.cmb_BLFormat);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btn_Load);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Setting);
            this.Controls.Add(this.cmb_Precision);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.btn_Remove);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.tbx_Result);
            this.Controls.Add(this.lst_PtNamesOutPut);
            this.Controls.Add(this.lst_PtNames);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbx_Split);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmCustomExport";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbx_Split;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lst_PtNames;
        private System.Windows.Forms.ListBox lst_PtNamesOutPut;
        private System.Windows.Forms.TextBox tbx_Result;
        private QUADATIA.UI.Controls.QUADATIAButton btn_Cancel;
        private QUADATIA.UI.Controls.QUADATIAButton btn_OK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private QUADATIA.UI.Controls.QUADATIAButton btn_Add;
        private QUADATIA.UI.Controls.QUADATIAButton btn_Remove;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmb_Precision;
        private System.Windows.Forms.Button btn_Setting;
        private System.Windows.Forms.ContextMenu cmnSetting;
        private System.Windows.Forms.MenuItem menuItemBlank;
        private System.Windows.Forms.MenuItem menuItemComma;
        private System.Windows.Forms.MenuItem menuItemSpace;
        private System.Windows.Forms.MenuItem menuItemSemicolon;
        private QUADATIA.UI.Controls.ImageButton btn_Load;
        private QUADATIA.UI.Controls.ImageButton btn_Save;
        private System.Windows.Forms.ComboBox cmb_BLFormat;
        private System.Windows.Forms.Label label8;
    }
}
