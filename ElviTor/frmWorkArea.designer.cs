namespace ElviTor
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using QUADATIA.UI.Controls;

    public partial class frmWorkArea : FormEx
    {
        private System.ComponentModel.IContainer components;
        private ListView lvwPointList;
        private System.Windows.Forms.ColumnHeader PointName;
        private System.Windows.Forms.ColumnHeader x;
        private System.Windows.Forms.ColumnHeader y;
        private System.Windows.Forms.ColumnHeader h;
        private QUADATIAButton btnCancel;
        private QUADATIAButton btnOK;
        private Label labMapSurveyEngineViewAllBackGround;
        private ImageButton IbtnAddPoint;
        private ImageButton IbtnRemovePoint;
        private ImageButton IbtnEditPoint;
        private ImageButton IbtnView;
        private Label labMapSurveyEngineViewAllBackGround11;
        private ImageButton IbtnLadFromFile;
        private ImageButton IbtnSaveToFile;
        private CheckBox xchkUseAuto;
        private CheckBox xChkIsCheckWorkArea;
        private QUADATIA.UI.Controls.MapCE mceWorkArea;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (frmWorkArea));
            this.lvwPointList = new System.Windows.Forms.ListView();
            this.PointName = new System.Windows.Forms.ColumnHeader();
            this.x = new System.Windows.Forms.ColumnHeader();
            this.y = new System.Windows.Forms.ColumnHeader();
            this.h = new System.Windows.Forms.ColumnHeader();
            this.btnCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.labMapSurveyEngineViewAllBackGround = new System.Windows.Forms.Label();
            this.IbtnAddPoint = new QUADATIA.UI.Controls.ImageButton();
            this.IbtnRemovePoint = new QUADATIA.UI.Controls.ImageButton();
            this.IbtnEditPoint = new QUADATIA.UI.Controls.ImageButton();
            this.IbtnView = new QUADATIA.UI.Controls.ImageButton();
            this.labMapSurveyEngineViewAllBackGround11 = new System.Windows.Forms.Label();
            this.IbtnLadFromFile = new QUADATIA.UI.Controls.ImageButton();
            this.IbtnSaveToFile = new QUADATIA.UI.Controls.ImageButton();
            this.xchkUseAuto = new System.Windows.Forms.CheckBox();
            this.xChkIsCheckWorkArea = new System.Windows.Forms.CheckBox();
            this.mceWorkArea = new QUADATIA.UI.Controls.MapCE();
            base.SuspendLayout();
            this.lvwPointList.Columns.Add(this.PointName);
            this.lvwPointList.Columns.Add(this.x);
            this.lvwPointList.Columns.Add(this.y);
            this.lvwPointList.Columns.Add(this.h);
            this.lvwPointList.FullRowSelect = true;
            resources.ApplyResources(this.lvwPointList, "lvwPointList");
            this.lvwPointList.Name = "lvwPointList";
            this.lvwPointList.View = System.Windows.Forms.View.Details;
            resources.ApplyResources(this.PointName, "PointName");
            resources.ApplyResources(this.x, "x");
            resources.ApplyResources(this.y, "y");
            resources.ApplyResources(this.h, "h");
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = ((System.Drawing.Image) (resources.GetObject("btnCancel.ButtonBackground")));
            this.btnCancel.ButtonBorder = true;
            this.btnCancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCancel.ButtonBorderWidth = 1;
            this.btnCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCancel.ButtonTransparanceBackground = true;
            this.btnCancel.Checked = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FlatApperance = false;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "{OK}";
            this.btnCancel.Click += new System.EventHandler(this.ExitClick);
            this.btnOK.AsSwitch = false;
            this.btnOK.ButtonBackground = ((System.Drawing.Image) (resources.GetObject("btnOK.ButtonBackground")));
            this.btnOK.ButtonBorder = true;
            this.btnOK.ButtonBorderColor = System.Drawing.Color.White;
            this.btnOK.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOK.ButtonBorderWidth = 1;
            this.btnOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOK.ButtonTransparanceBackground = true;
            this.btnOK.Checked = false;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FlatApperance = false;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.Tag = "{OK}";
            this.btnOK.Click += new System.EventHandler(this.SaveWorkAreaFiles);
            resources.ApplyResources(this.labMapSurveyEngineViewAllBackGround, "labMapSurveyEngineViewAllBackGround");
            this.labMapSurveyEngineViewAllBackGround.Name = "labMapSurveyEngineViewAllBackGround";
            this.IbtnAddPoint.BorderColor = System.Drawing.Color.Black;

            this.IbtnAddPoint.BorderStyle =
                ((ImageButton.BorderStyleType) (ImageButton.BorderStyleType.SingleBorder));
            this.IbtnAddPoint.ButtonStyle = ((ImageButton.ButtonStyleType) (ImageButton.ButtonStyleType.Default));
            this.IbtnAddPoint.ChangeCheckWhenClick = true;
            this.IbtnAddPoint.Checked = false;
            this.IbtnAddPoint.DrawFocusLine = false;
            this.IbtnAddPoint.ImageAlign = ((ImageButton.Align) (ImageButton.Align.Middle));
            this.IbtnAddPoint.ImageDisabled = ((System.Drawing.Bitmap) (null));
            this.IbtnAddPoint.ImageEnabled = ((System.Drawing.Bitmap) (resources.GetObject("IbtnAddPoint.ImageEnabled")));
            this.IbtnAddPoint.ImageSize = new System.Drawing.Size(20, 20);
            this.IbtnAddPoint.IsCheckButton = false;
            resources.ApplyResources(this.IbtnAddPoint, "IbtnAddPoint");
            this.IbtnAddPoint.MoveText = true;
            this.IbtnAddPoint.Name = "IbtnAddPoint";
            this.IbtnAddPoint.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;

            this.IbtnAddPoint.Space = 0;
            this.IbtnAddPoint.TransparenceImage = false;
            this.IbtnAddPoint.Click += new System.EventHandler(this.AddPoint);
            this.IbtnRemovePoint.BorderColor = System.Drawing.Color.Black;

            this.IbtnRemovePoint.BorderStyle =
                ((ImageButton.BorderStyleType) (ImageButton.BorderStyleType.SingleBorder));
            this.IbtnRemovePoint.ButtonStyle = ((ImageButton.ButtonStyleType) (ImageButton.ButtonStyleType.Default));
            this.IbtnRemovePoint.ChangeCheckWhenClick = true;
            this.IbtnRemovePoint.Checked = false;
            this.IbtnRemovePoint.DrawFocusLine = false;
            this.IbtnRemovePoint.ImageAlign = ((ImageButton.Align) (ImageButton.Align.Middle));
            this.IbtnRemovePoint.ImageDisabled = ((System.Drawing.Bitmap) (null));
            this.IbtnRemovePoint.ImageEnabled = ((System.Drawing.Bitmap) (resources.GetObject("IbtnRemovePoint.ImageEnabled")));
            this.IbtnRemovePoint.ImageSize = new System.Drawing.Size(20, 20);
            this.IbtnRemovePoint.IsCheckButton = false;
            resources.ApplyResources(this.IbtnRemovePoint, "IbtnRemovePoint");
            this.IbtnRemovePoint.MoveText = true;
            this.IbtnRemovePoint.Name = "IbtnRemovePoint";
            this.IbtnRemovePoint.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;

            this.IbtnRemovePoint.Space = 0;
            this.IbtnRemovePoint.TransparenceImage = false;
            this.IbtnRemovePoint.Click += new System.EventHandler(this.EditPoint);
            this.IbtnEditPoint.BorderColor = System.Drawing.Color.Black;

            this.IbtnEditPoint.BorderStyle = ((ImageButton.BorderStyleType) (ImageButton.BorderStyleType.SingleBorder));
            this.IbtnEditPoint.ButtonStyle = ((ImageButton.ButtonStyleType) (ImageButton.ButtonStyleType.Default));
            this.IbtnEditPoint.ChangeCheckWhenClick = true;
            this.IbtnEditPoint.Checked = false;
            this.IbtnEditPoint.DrawFocusLine = false;
            this.IbtnEditPoint.ImageAlign = ((ImageButton.Align) (ImageButton.Align.Middle));
            this.IbtnEditPoint.ImageDisabled = ((System.Drawing.Bitmap) (null));
            this.IbtnEditPoint.ImageEnabled = ((System.Drawing.Bitmap) (resources.GetObject("IbtnEditPoint.ImageEnabled")));
            this.IbtnEditPoint.ImageSize = new System.Drawing.Size(20, 20);
            this.IbtnEditPoint.IsCheckButton = false;
            resources.ApplyResources(this.IbtnEditPoint, "IbtnEditPoint");
            this.IbtnEditPoint.MoveText = true;
            this.IbtnEditPoint.Name = "IbtnEditPoint";
            this.IbtnEditPoint.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;

            this.IbtnEditPoint.Space = 0;
            this.IbtnEditPoint.TransparenceImage = false;
            this.IbtnEditPoint.Click += new System.EventHandler(this.DeletePoint);
            this.IbtnView.BorderColor = System.Drawing.Color.Black;

            this.IbtnView.BorderStyle = ((ImageButton.BorderStyleType) (ImageButton.BorderStyleType.SingleBorder));
            this.IbtnView.ButtonStyle = ((ImageButton.ButtonStyleType) (ImageButton.ButtonStyleType.Default));
            this.IbtnView.ChangeCheckWhenClick = true;
            this.IbtnView.Checked = false;
            this.IbtnView.DrawFocusLine = false;
            this.IbtnView.ImageAlign = ((ImageButton.Align) (ImageButton.Align.Middle));
            this.IbtnView.ImageDisabled = ((System.Drawing.Bitmap) (null));
            this.IbtnView.ImageEnabled = ((System.Drawing.Bitmap) (resources.GetObject("IbtnView.ImageEnabled")));
            this.IbtnView.ImageSize = new System.Drawing.Size(20, 20);
            this.IbtnView.IsCheckButton = true;
            resources.ApplyResources(this.IbtnView, "IbtnView");
            this.IbtnView.MoveText = true;
            this.IbtnView.Name = "IbtnView";
            this.IbtnView.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;

            this.IbtnView.Space = 0;
            this.IbtnView.TransparenceImage = false;
            this.IbtnView.Click += new System.EventHandler(this.ConvertViewStyle);
            resources.ApplyResources(this.labMapSurveyEngineViewAllBackGround11, "labMapSurveyEngineViewAllBackGround11");
            this.labMapSurveyEngineViewAllBackGround11.Name = "labMapSurveyEngineViewAllBackGround11";
            this.IbtnLadFromFile.BorderColor = System.Drawing.Color.Black;

            this.IbtnLadFromFile.BorderStyle =
                ((ImageButton.BorderStyleType) (ImageButton.BorderStyleType.SingleBorder));
            this.IbtnLadFromFile.ButtonStyle = ((ImageButton.ButtonStyleType) (ImageButton.ButtonStyleType.Default));
            this.IbtnLadFromFile.ChangeCheckWhenClick = true;
            this.IbtnLadFromFile.Checked = false;
            this.IbtnLadFromFile.DrawFocusLine = false;
            this.IbtnLadFromFile.ImageAlign = ((ImageButton.Align) (ImageButton.Align.Middle));
            this.IbtnLadFromFile.ImageDisabled = ((System.Drawing.Bitmap) (null));
            this.IbtnLadFromFile.ImageEnabled =
                ((System.Drawing.Bitmap) (resources.GetObject("IbtnLadFromFile.ImageEnabled")));
            this.IbtnLadFromFile.ImageSize = new System.Drawing.Size(20, 20);
            this.IbtnLadFromFile.IsCheckButton = false;
            resources.ApplyResources(this.IbtnLadFromFile, "IbtnLadFromFile");
            this.IbtnLadFromFile.MoveText = true;
            this.IbtnLadFromFile.Name = "IbtnLadFromFile";
            this.IbtnLadFromFile.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;

            this.IbtnLadFromFile.Space = 0;
            this.IbtnLadFromFile.TransparenceImage = false;
            this.IbtnLadFromFile.Click += new System.EventHandler(this.LoadWorkAreaFile);
            this.IbtnSaveToFile.BorderColor = System.Drawing.Color.Black;

            this.IbtnSaveToFile.BorderStyle = ((ImageButton.BorderStyleType) (ImageButton.BorderStyleType.SingleBorder));
            this.IbtnSaveToFile.ButtonStyle = ((ImageButton.ButtonStyleType) (ImageButton.ButtonStyleType.Default));
            this.IbtnSaveToFile.ChangeCheckWhenClick = true;
            this.IbtnSaveToFile.Checked = false;
            this.IbtnSaveToFile.DrawFocusLine = false;
            this.IbtnSaveToFile.ImageAlign = ((ImageButton.Align) (ImageButton.Align.Middle));
            this.IbtnSaveToFile.ImageDisabled = ((System.Drawing.Bitmap) (null));
            this.IbtnSaveToFile.ImageEnabled =
                ((System.Drawing.Bitmap) (resources.GetObject("IbtnSaveToFile.ImageEnabled")));
            this.IbtnSaveToFile.ImageSize = new System.Drawing.Size(20, 20);
            this.IbtnSaveToFile.IsCheckButton = false;
            resources.ApplyResources(this.IbtnSaveToFile, "IbtnSaveToFile");
            this.IbtnSaveToFile.MoveText = true;
            this.IbtnSaveToFile.Name = "IbtnSaveToFile";
            this.IbtnSaveToFile.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;

            this.IbtnSaveToFile.Space = 0;
            this.IbtnSaveToFile.TransparenceImage = false;
            this.IbtnSaveToFile.Click += new System.EventHandler(this.SaveWorkAreaFile);
            resources.ApplyResources(this.xchkUseAuto, "xchkUseAuto");
            this.xchkUseAuto.Name = "xchkUseAuto";
            this.xchkUseAuto.CheckStateChanged += new System.EventHandler(this.varToSrc);
            resources.ApplyResources(this.xChkIsCheckWorkArea, "xChkIsCheckWorkArea");
            this.xChkIsCheckWorkArea.Name = "xChkIsCheckWorkArea";
            this.xChkIsCheckWorkArea.CheckStateChanged += new System.EventHandler(this.xChkIsCheckWorkArea_CheckStateChanged);
            this.mceWorkArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.mceWorkArea, "mceWorkArea");
            this.mceWorkArea.Name = "mceWorkArea";
            this.mceWorkArea.ScaleIndex = 28;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.xChkIsCheckWorkArea);
            this.Controls.Add(this.xchkUseAuto);
            this.Controls.Add(this.IbtnSaveToFile);
            this.Controls.Add(this.IbtnLadFromFile);
            this.Controls.Add(this.IbtnView);
            this.Controls.Add(this.IbtnEditPoint);
            this.Controls.Add(this.IbtnRemovePoint);
            this.Controls.Add(this.IbtnAddPoint);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvwPointList);
            this.Controls.Add(this.labMapSurveyEngineViewAllBackGround);
            this.Controls.Add(this.labMapSurveyEngineViewAllBackGround11);
            this.Controls.Add(this.mceWorkArea);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmWorkArea";
            base.ResumeLayout(false);
        }

        #endregion
    }
}
