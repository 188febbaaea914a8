/*
 * A modal WinForms dialog that imports, previews and clears the three road data sets held on
 * Document.SurveySet: alignment, profile and transects. One shared instance is reached through
 * Instance, and ShowDialog(boss) refills the three path labels from SurveySet before showing it.
 * Each import handler gets a path from Document.SelectFile and loads it into the matching
 * SurveySet object; on success it records the path and updates the label, and an alignment import
 * also builds sections and seeds station defaults and the staking point from the first section.
 * Show buttons open viewer forms on the loaded objects, delete buttons swap in fresh empty
 * objects, and OK marks the stake point as defined when alignment sections exist.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using ElviTor.Properties;
using QUADATIA.UI.Controls;
using RoadAlgorithm;

namespace ElviTor
{
    /// <summary>
    /// 道路数据管理
    /// </summary>
    public class frmRoadData : FormEx
    {
        /// <summary>
        /// Holds the single form built on the first read of Instance; every caller shares it and
        /// its controls, so label text and handlers persist between showings.
        /// </summary>
        private static frmRoadData m_Instance;  //静态变量定义方式为m_Instance；
        private System.ComponentModel.IContainer components;    //控件；
        private System.Windows.Forms.Label txtAlignmentFileName;
        private QUADATIA.UI.Controls.QUADATIAButton btnAlignmentUse;
        private QUADATIA.UI.Controls.QUADATIAButton btnProfileUse;
        private QUADATIA.UI.Controls.QUADATIAButton btnTransectsUse;
        private System.Windows.Forms.Label txtProfileFileName;
        private System.Windows.Forms.Label txtTransectsFileName;
        private QUADATIA.UI.Controls.QUADATIAButton btnShowAlignment;
        private QUADATIA.UI.Controls.QUADATIAButton btnShowProfile;
        private QUADATIA.UI.Controls.QUADATIAButton btnShowTransects;
        private QUADATIA.UI.Controls.QUADATIAButton btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private QUADATIA.UI.Controls.QUADATIAButton btnDeAlignment;
        private QUADATIA.UI.Controls.QUADATIAButton btnDeProfile;
        private QUADATIA.UI.Controls.QUADATIAButton btnDeTransects;

        /// <summary>
        /// 类静态实例（唯一区）
        /// </summary>
        public static frmRoadData Instance
        {
            get
            {
                // Lazy creation: the constructor is private, so this is the only place the form is
                // built.
                if (m_Instance == null)
                    m_Instance = new frmRoadData();
                return m_Instance;
            }
        }

        /// <summary>
        /// Hides rather than overrides Form.ShowDialog, so this path (Boss assignment and label
        /// refresh) only runs when the call goes through a frmRoadData reference; a call through a
        /// Form reference skips both.
        /// </summary>
        public new DialogResult ShowDialog(Control boss)
        {
            this.Boss = boss;
            // The instance is reused, so Initialize must run on each showing to pick up paths
            // changed since the last one.
            this.Initialize();
            return base.ShowDialog();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private frmRoadData()
        {
            InitializeComponent();
            // Set once at construction because the same object is shown again through Instance.
            this.KeepWhenClosing = true;
        }

        /// <summary>
        /// 窗体内值初始化
        /// </summary>
        protected override void Initialize()
        {
            // Base initialization runs first, then the labels mirror the stored paths, which are
            // empty after a delete.
            base.Initialize();
            this.txtAlignmentFileName.Text = Document.SurveySet.RoadAlignmentFilePath;
            this.txtProfileFileName.Text = Document.SurveySet.RoadProfileFilePath;
            this.txtTransectsFileName.Text = Document.SurveySet.RoadTransectsFilePath;
        }

        /// <summary>
        /// 导入中线文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlignmentUse_Click(object sender, EventArgs e)
        {
            // SelectFile fills fd by reference; anything but OK (a cancel, for example) leaves
            // SurveySet and the labels untouched.
            FileDialogResult fd = new FileDialogResult();
            DialogResult dr = Document.SelectFile(this, true, Resources.strCadFile, Resources.strAlignment, ref fd);
            if (dr == DialogResult.OK)
            {
                // The filter index picks the loader: 1 uses LoadFile, 2 uses LoadFileXY, 0 uses
                // LoadFileSec, and any other index falls to LoadFilePolingData. The four branches
                // end with the same defaulting steps.
                if (fd.SelectedFilterIndex == 1)   //Landxml
                {
                    // A false load result skips every later step and shows the not-exist message.
                    if (Document.SurveySet.RoadAlignment.LoadFile(fd.SelectedFileFullPath))
                    {
                        // This message appears as soon as loading succeeds, before sections are
                        // derived, so it can be followed by strAlignmentInfoErr.
                        MessageBox.Show(Resources.strCADreadFinishedprogram);
              
                        // MakeJDData must succeed before MakeAlignmentSections runs; if either
                        // step fails, only the error message is shown and the stored path and
                        // label keep their previous values.
                        if (Document.SurveySet.RoadAlignment.MakeJDData())
                        {
                            //建立路线断面数据
                            bool bRight = Document.SurveySet.RoadAlignment.MakeAlignmentSections();
                            // Sections[0] is read with no count check, so this branch relies on a
                            // true bRight meaning at least one section exists.
                            if (bRight)
                            {
                                //boundbox
                                Document.SurveySet.RoadAlignment.InitSectionBoundBox();

                                //二立刃数据默认值
                                Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
                                // Reading frmStakeSamplePoint.Instance may create that form; its
                                // oldStation is copied from the new sampling station so both start
                                // at the first section's L0.
                                frmStakeSamplePoint.Instance.oldStation = Document.SurveySet.RoadStakePtSamplingStation;

                                //横断面测量放样桩号默认值
                                Document.MySet.RoadCrossSectionSurveyStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
                                //获得该桩号点坐标
                                Document.SurveySet.RoadAlignment.GetPosAtL(Document.SurveySet.RoadAlignment.Sections[0].L0, ref Document.SurveySet.StakingPointRoad.Xyh.x, ref Document.SurveySet.StakingPointRoad.Xyh.y);
                                // The path is stored only after every derivation step has
                                // succeeded, so a later Initialize shows only files that were
                                // fully processed.
                                Document.SurveySet.RoadAlignmentFilePath = fd.SelectedFileFullPath;
                                this.txtAlignmentFileName.Text = Document.SurveySet.RoadAlignmentFilePath;
                                // Copies the SurveySet drawing flag onto the alignment object that
                                // was just loaded.
                                Document.SurveySet.RoadAlignment.IsDrawJDs = Document.SurveySet.IsDrawJDs;
                            }
                            else
                            {
                                MessageBox.Show(Resources.strAlignmentInfoErr);
                            }

                        }
                        else
                        {
                            MessageBox.Show(Resources.strAlignmentInfoErr);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.strAlignmentFilNotExist);
                    }
                }
                else if (fd.SelectedFilterIndex == 2)    //DXF
                {
                    // Same sequence as the filter-1 branch, with LoadFileXY as the loader.
                    if (Document.SurveySet.RoadAlignment.LoadFileXY(fd.SelectedFileFullPath))
                    {
                        MessageBox.Show(Resources.strCADreadFinishedprogram);

                        if (Document.SurveySet.RoadAlignment.MakeJDData())
                        {
                            //建立路线断面数据
                            bool bRight = Document.SurveySet.RoadAlignment.MakeAlignmentSections();
                            // Defaults are set exactly as in the filter-1 branch.
                            if (bRight)
                            {
                                //boundbox
                                Document.SurveySet.RoadAlignment.InitSectionBoundBox();

                                //二立刃数据默认值
                                Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
                                frmStakeSamplePoint.Instance.oldStation = Document.SurveySet.RoadStakePtSamplingStation;

                                //横断面测量放样桩号默认值
                                Document.MySet.RoadCrossSectionSurveyStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
                                //获得该桩号点坐标
                                Document.SurveySet.RoadAlignment.GetPosAtL(Document.SurveySet.RoadAlignment.Sections[0].L0, ref Document.SurveySet.StakingPointRoad.Xyh.x, ref Document.SurveySet.StakingPointRoad.Xyh.y);
                                Document.SurveySet.RoadAlignmentFilePath = fd.SelectedFileFullPath;
                                this.txtAlignmentFileName.Text = Document.SurveySet.RoadAlignmentFilePath;
                                Document.SurveySet.RoadAlignment.IsDrawJDs = Document.SurveySet.IsDrawJDs;
                            }
                            else
                            {
                                MessageBox.Show(Resources.strAlignmentInfoErr);
                            }
                        }
                        else
                        {
                            MessageBox.Show(Resources.strAlignmentInfoErr);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Resources.strAlignmentFilNotExist);
                    }
                }
                else if(fd.SelectedFilterIndex == 0)
                {
                    // This branch skips MakeJDData and checks that MakeSectionData produced
                    // sections before it uses Sections[0].
                    if (Document.SurveySet.RoadAlignment.LoadFileSec(fd.SelectedFileFullPath))
                    {
                        MessageBox.Show(Resources.strCADreadFinishedprogram);

                        // MakeJDData is skipped here, and no result from MakeSectionData is
                        // checked; success is judged on the next line from Sections alone.
                        Document.SurveySet.RoadAlignment.MakeSectionData();
                        if (Document.SurveySet.RoadAlignment.Sections == null || !Document.SurveySet.RoadAlignment.Sections.Any())
                        {
                            MessageBox.Show(Resources.strAlignmentInfoErr);
                            // An early return leaves the previous path and label unchanged, even
                            // though the load succeeded.
                            return;
                        }

                        //boundbox
                        Document.SurveySet.RoadAlignment.InitSectionBoundBox();

                        //二立刃数据默认值
                        Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
                        frmStakeSamplePoint.Instance.oldStation = Document.SurveySet.RoadStakePtSamplingStation;

                        //横断面测量放样桩号默认值
                        Document.MySet.RoadCrossSectionSurveyStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
                        //获得该桩号点坐标
                        Document.SurveySet.RoadAlignment.GetPosAtL(Document.SurveySet.RoadAlignment.Sections[0].L0, ref Document.SurveySet.StakingPointRoad.Xyh.x, ref Document.SurveySet.StakingPointRoad.Xyh.y);
                        Document.SurveySet.RoadAlignmentFilePath = fd.SelectedFileFullPath;
                        this.txtAlignmentFileName.Text = Document.SurveySet.RoadAlignmentFilePath;
                        Document.SurveySet.RoadAlignment.IsDrawJDs = Document.SurveySet.IsDrawJDs;

                    }
                    else
                    {
                        MessageBox.Show(Resources.strAlignmentFilNotExist);
                    }
                }
                else
                {
                    // MakeJDData is also skipped here; MakeAlignmentSectionsPolingData builds the
                    // sections directly from the loaded data.
                    if (Document.SurveySet.RoadAlignment.LoadFilePolingData(fd.SelectedFileFullPath))
                    {
                        MessageBox.Show(Resources.strCADreadFinishedprogram);

                        //建立路线断面数据
                        bool bRight = Document.SurveySet.RoadAlignment.MakeAlignmentSectionsPolingData();
                        if (bRight)
                        {
                            //boundbox
                            Document.SurveySet.RoadAlignment.InitSectionBoundBox();

                            //二立刃数据默认值
                            Document.SurveySet.RoadStakePtSamplingStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
                            frmStakeSamplePoint.Instance.oldStation = Document.SurveySet.RoadStakePtSamplingStation;

                            //横断面测量放样桩号默认值
                            Document.MySet.RoadCrossSectionSurveyStation = Document.SurveySet.RoadAlignment.Sections[0].L0;
                            //获得该桩号点坐标
                            Document.SurveySet.RoadAlignment.GetPosAtL(Document.SurveySet.RoadAlignment.Sections[0].L0, ref Document.SurveySet.StakingPointRoad.Xyh.x, ref Document.SurveySet.StakingPointRoad.Xyh.y);
                            Document.SurveySet.RoadAlignmentFilePath = fd.SelectedFileFullPath;
                            this.txtAlignmentFileName.Text = Document.SurveySet.RoadAlignmentFilePath;
                            Document.SurveySet.RoadAlignment.IsDrawJDs = Document.SurveySet.IsDrawJDs;
                        }
                        else
                        {
                            MessageBox.Show(Resources.strAlignmentInfoErr);
                        }


                    }
                    else
                    {

                        MessageBox.Show(Resources.strAlignmentFilNotExist);
                    }
                }
            }
        }

        /// <summary>
        /// 导入纵断面文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnProfileUse_Click(object sender, EventArgs e)
        {
            FileDialogResult fd = new FileDialogResult();
            // Profile import uses the XML filter; only the path and the staking height change, and
            // the alignment is not touched.
            DialogResult dr = Document.SelectFile(this, true, Resources.strXmlFile, Resources.strProfile, ref fd);
            if (dr == DialogResult.OK)
            {
                // On failure the profile-specific not-exist message is shown and nothing else
                // changes.
                if (Document.SurveySet.RoadProfile.LoadFile(fd.SelectedFileFullPath))
                {
                    MessageBox.Show(Resources.strCADreadFinishedprogram);

                    Document.SurveySet.RoadProfileFilePath = fd.SelectedFileFullPath;
                    this.txtProfileFileName.Text = Document.SurveySet.RoadProfileFilePath;
                    // The height is taken at RoadStakePtSamplingStation, which an alignment import
                    // sets to the first section's L0. If the profile is loaded before any
                    // alignment, h is computed at whatever station was already stored.
                    Document.SurveySet.RoadProfile.GetHeightAtL(Document.SurveySet.RoadStakePtSamplingStation, ref Document.SurveySet.StakingPointRoad.Xyh.h);
                }
                else
                {
                    MessageBox.Show(Resources.strProfileFilNotExist);
                }
            }
        }

        /// <summary>
        /// 导入横断面文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTransectsUse_Click(object sender, EventArgs e)
        {
            FileDialogResult fd = new FileDialogResult();
            // Transect import uses the CSV filter and does no derivation: a successful load only
            // records the path.
            DialogResult dr = Document.SelectFile(this, true, Resources.strCsvFile, Resources.strTransects, ref fd);
            if (dr == DialogResult.OK)
            {
                if (Document.SurveySet.RoadTransect.LoadFile(fd.SelectedFileFullPath))
                {
                    MessageBox.Show(Resources.strCADreadFinishedprogram);

                    Document.SurveySet.RoadTransectsFilePath = fd.SelectedFileFullPath;
                    this.txtTransectsFileName.Text = Document.SurveySet.RoadTransectsFilePath;
                }
                else
                {
                    MessageBox.Show(Resources.strAlignmentFilNotExist);
                }
            }
        }

        /// <summary>
        /// 中线显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowAlignment_Click(object sender, EventArgs e)
        {
            // With no sections the button does nothing and shows no message.
            if (Document.SurveySet.RoadAlignment.Sections != null)
            {
                // The wait cursor covers only the viewer's construction and is reset before the
                // modal dialog opens.
                Cursor.Current = Cursors.WaitCursor;
                frmShowCenterLine dlg = new frmShowCenterLine();
                Cursor.Current = Cursors.Default;

                // The viewer receives the SurveySet alignment object itself and is parented to
                // this dialog through Boss.
                dlg.roadAlignment = Document.SurveySet.RoadAlignment;
                dlg.Boss = this;
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// 纵断面显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowProfile_Click(object sender, EventArgs e)
        {
            // Preview needs ProfData; a profile that was never loaded or was deleted gives a
            // silent no-op only if ProfData is null.
            if (Document.SurveySet.RoadProfile.ProfData != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                frmShowProfile dlg = new frmShowProfile();
                Cursor.Current = Cursors.Default;

                dlg.roadProfile = Document.SurveySet.RoadProfile;
                dlg.Boss = this;

                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// 横断面显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowTransects_Click(object sender, EventArgs e)
        {
            // LeftData.Length is read directly, so this check requires a RoadTransect to keep
            // LeftData non-null, including the fresh object created by btnDeTransects_Click.
            if (Document.SurveySet.RoadTransect.LeftData.Length > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                frmShowTransect dlg = new frmShowTransect();
                Cursor.Current = Cursors.Default;
                
                dlg.roadTransect = Document.SurveySet.RoadTransect;
                dlg.Boss = this;
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <paramname="sender">触发对象</param>
        /// <paramname="e">触发事件</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //中线文件修改
            if (Document.SurveySet.RoadAlignment.Sections != null)
            {
                // The flag is only ever set here, never cleared; with null Sections it keeps its
                // earlier value.
                Document.SurveySet.IsStakePointDefined = true;
            }

            // btnOK has DialogResult None, so this assignment is what closes the modal dialog and
            // makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;   //窗体返回确定
        }

        /// <summary>
        /// 快捷键定义
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Plain letter keys trigger the imports and Enter confirms; the same letter with
            // Control opens the matching preview.
            base.AddKey(this.btnOK, Keys.Enter, new EventHandler(btnOK_Click));
            base.AddKey(this.btnAlignmentUse, Keys.H, new EventHandler(btnAlignmentUse_Click));
            base.AddKey(this.btnProfileUse, Keys.V, new EventHandler(btnProfileUse_Click));
            base.AddKey(this.btnTransectsUse, Keys.C, new EventHandler(btnTransectsUse_Click));
            
            // These overloads also receive the show and import button texts joined together as a
            // fourth argument.
            base.AddKey(this.btnShowAlignment, Keys.H | Keys.Control, new EventHandler(btnShowAlignment_Click), this.btnShowAlignment.Text + btnAlignmentUse.Text);
            base.AddKey(this.btnShowProfile, Keys.V | Keys.Control, new EventHandler(btnShowProfile_Click), this.btnShowProfile.Text + btnProfileUse.Text);
            base.AddKey(this.btnShowTransects, Keys.C | Keys.Control, new EventHandler(btnShowTransects_Click), this.btnShowTransects.Text + btnTransectsUse.Text);
        }

        
        /// <summary>
        /// 删除
        /// </summary>
        /// <paramname="sender">触发对象</param>
        /// <paramname="e">触发事件</param>
        private void btnDeAlignment_Click_1(object sender, EventArgs e)
        {
            // Swaps in a fresh alignment object and clears the stored path, so the next Initialize
            // shows an empty label; IsStakeRoadDefined is reset here, not IsStakePointDefined.
            Document.SurveySet.RoadAlignment = null;
            Document.SurveySet.RoadAlignment = new RoadAlignment();
            Document.SurveySet.RoadAlignmentFilePath = "";
            this.txtAlignmentFileName.Text = "";
            Document.SurveySet.IsStakeRoadDefined = false;
        }

        /// <summary>
        /// The profile is replaced and its path cleared; the staking height computed at import is
        /// left as it was.
        /// </summary>
        private void btnDeProfile_Click(object sender, EventArgs e)
        {
            Document.SurveySet.RoadProfile = new RoadProfile();
            Document.SurveySet.RoadProfileFilePath = "";
            this.txtProfileFileName.Text = "";
        }
        /// <summary>
        /// The transects are replaced and their path cleared; the transect preview then depends on
        /// the fresh object's LeftData.
        /// </summary>
        private void btnDeTransects_Click(object sender, EventArgs e)
        {
            Document.SurveySet.RoadTransect = new RoadTransect();
            Document.SurveySet.RoadTransectsFilePath = "";
            this.txtTransectsFileName.Text = "";

        }
        /// <summary>      /// 资源释放
        /// </summary>
        /// <param name="disposing">指示是否释放所有资源</param>
        protected override void Dispose( bool disposing )
        {
            // Disposes only the designer container, which owns the QUADATIAButton controls created with
            // it.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            // The base call runs for both values of disposing, after the container has been
            // released.
            base.Dispose( disposing );
        }

        /// <summary>
        /// 窗体控件定义
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRoadData));
            this.txtAlignmentFileName = new System.Windows.Forms.Label();
            this.btnAlignmentUse = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnProfileUse = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnTransectsUse = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txtProfileFileName = new System.Windows.Forms.Label();
            this.txtTransectsFileName = new System.Windows.Forms.Label();
            this.btnShowAlignment = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnShowProfile = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnShowTransects = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDeAlignment = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnDeProfile = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnDeTransects = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.SuspendLayout();
            // 
            // txtAlignmentFileName
            // 
            resources.ApplyResources(this.txtAlignmentFileName, "txtAlignmentFileName");   //资源化
            this.txtAlignmentFileName.Name = "txtAlignmentFileName";    //名称
            // 
            // btnAlignmentUse
            // 
            resources.ApplyResources(this.btnAlignmentUse, "btnAlignmentUse");   //资源化
            this.btnAlignmentUse.AsSwitch = false;    //普通按钮，不是radio
            this.btnAlignmentUse.ButtonBackground = null; //按钮背景
            this.btnAlignmentUse.ButtonBorder = true;  //按钮边框
            this.btnAlignmentUse.ButtonBorderColor = System.Drawing.Color.Black;  //按钮边框颜色
            this.btnAlignmentUse.ButtonBorderPressedColor = System.Drawing.Color.Black;  //按下边框颜色
            this.btnAlignmentUse.ButtonBorderWidth = 1;   //按钮边框宽度
            this.btnAlignmentUse.ButtonPressedColor = System.Drawing.Color.LightBlue;   //按压颜色
            this.btnAlignmentUse.ButtonTransparanceBackground = true;     //透明
            this.btnAlignmentUse.Checked = false; //自选按钮
            this.btnAlignmentUse.DialogResult = System.Windows.Forms.DialogResult.None;   //对话框返回
            this.btnAlignmentUse.FlatApperance = false;   //平坦效果取消
            this.btnAlignmentUse.Name = "btnAlignmentUse";     //名称
            this.btnAlignmentUse.Click += new System.EventHandler(this.btnAlignmentUse_Click);    //点击事件绑定
            // 
            // btnProfileUse
            // 
            resources.ApplyResources(this.btnProfileUse, "btnProfileUse");   //资源化
            this.btnProfileUse.AsSwitch = false;    //普通按钮，不是radio
            this.btnProfileUse.ButtonBackground = null; //按钮背景
            this.btnProfileUse.ButtonBorder = true;  //按钮边框
            this.btnProfileUse.ButtonBorderColor = System.Drawing.Color.Black;  //按钮边框颜色
            this.btnProfileUse.ButtonBorderPressedColor = System.Drawing.Color.Black;  //按下边框颜色
            this.btnProfileUse.ButtonBorderWidth = 1;   //按钮边框宽度
            this.btnProfileUse.ButtonPressedColor = System.Drawing.Color.LightBlue;   //按压颜色
            this.btnProfileUse.ButtonTransparanceBackground = true;     //透明
            this.btnProfileUse.Checked = false; //自选按钮
            this.btnProfileUse.DialogResult = System.Windows.Forms.DialogResult.None;   //对话框返回
            this.btnProfileUse.FlatApperance = false;   //平坦效果取消
            this.btnProfileUse.Name = "btnProfileUse";     //名称
            this.btnProfileUse.Click += new System.EventHandler(this.btnProfileUse_Click);    //点击事件绑定
            // 
            // btnTransectsUse
            // 
            resources.ApplyResources(this.btnTransectsUse, "btnTransectsUse");   //资源化
            this.btnTransectsUse.AsSwitch = false;    //普通按钮，不是radio
            this.btnTransectsUse.ButtonBackground = null; //按钮背景
            this.btnTransectsUse.ButtonBorder = true;  //按钮边框
            this.btnTransectsUse.ButtonBorderColor = System.Drawing.Color.Black;  //按钮边框颜色
            this.btnTransectsUse.ButtonBorderPressedColor = System.Drawing.Color.Black;  //按下边框颜色
            this.btnTransectsUse.ButtonBorderWidth = 1;   //按钮边框宽度
            this.btnTransectsUse.ButtonPressedColor = System.Drawing.Color.LightBlue;   //按压颜色
            this.btnTransectsUse.ButtonTransparanceBackground = true;     //透明
            this.btnTransectsUse.Checked = false; //自选按钮
            this.btnTransectsUse.DialogResult = System.Windows.Forms.DialogResult.None;   //对话框返回
            this.btnTransectsUse.FlatApperance = false;   //平坦效果取消
            this.btnTransectsUse.Name = "btnTransectsUse";     //名称
            this.btnTransectsUse.Click += new System.EventHandler(this.btnTransectsUse_Click);    //点击事件绑定
            // 
            // txtProfileFileName
            // 
            resources.ApplyResources(this.txtProfileFileName, "txtProfileFileName");   //资源化
            this.txtProfileFileName.Name = "txtProfileFileName";    //名称
            // 
            // txtTransectsFileName
            // 
            resources.ApplyResources(this.txtTransectsFileName, "txtTransectsFileName");   //资源化
            this.txtTransectsFileName.Name = "txtTransectsFileName";
            // 
            // btnShowAlignment
            // 
            resources.ApplyResources(this.btnShowAlignment, "btnShowAlignment");   //资源化
            this.btnShowAlignment.AsSwitch = false;    //普通按钮，不是radio
            this.btnShowAlignment.ButtonBackground = null; //按钮背景
            this.btnShowAlignment.ButtonBorder = true;  //按钮边框
            this.btnShowAlignment.ButtonBorderColor = System.Drawing.Color.Black;  //按钮边框颜色
            this.btnShowAlignment.ButtonBorderPressedColor = System.Drawing.Color.Black;  //按下边框颜色
            this.btnShowAlignment.ButtonBorderWidth = 1;   //按钮边框宽度
            this.btnShowAlignment.ButtonPressedColor = System.Drawing.Color.LightBlue;   //按压颜色
            this.btnShowAlignment.ButtonTransparanceBackground = true;     //透明
            this.btnShowAlignment.Checked = false; //自选按钮
            this.btnShowAlignment.DialogResult = System.Windows.Forms.DialogResult.None;   //对话框返回
            this.btnShowAlignment.FlatApperance = false;   //平坦效果取消
            this.btnShowAlignment.Name = "btnShowAlignment";
            this.btnShowAlignment.Click += new System.EventHandler(this.btnShowAlignment_Click);
            // 
            // btnShowProfile
            // 
            resources.ApplyResources(this.btnShowProfile, "btnShowProfile");   //资源化
            this.btnShowProfile.AsSwitch = false;    //普通按钮，不是radio
            this.btnShowProfile.ButtonBackground = null; //按钮背景
            this.btnShowProfile.ButtonBorder = true;  //按钮边框
            this.btnShowProfile.ButtonBorderColor = System.Drawing.Color.Black;  //按钮边框颜色
            this.btnShowProfile.ButtonBorderPressedColor = System.Drawing.Color.Black;  //按下边框颜色
            this.btnShowProfile.ButtonBorderWidth = 1;   //按钮边框宽度
            this.btnShowProfile.ButtonPressedColor = System.Drawing.Color.LightBlue;   //按压颜色
            this.btnShowProfile.ButtonTransparanceBackground = true;     //透明
            this.btnShowProfile.Checked = false; //自选按钮
            this.btnShowProfile.DialogResult = System.Windows.Forms.DialogResult.None;   //对话框返回
            this.btnShowProfile.FlatApperance = false;   //平坦效果取消
            this.btnShowProfile.Name = "btnShowProfile";
            this.btnShowProfile.Click += new System.EventHandler(this.btnShowProfile_Click);
            // 
            // btnShowTransects
            // 
            resources.ApplyResources(this.btnShowTransects, "btnShowTransects");   //资源化
            this.btnShowTransects.AsSwitch = false;    //普通按钮，不是radio
            this.btnShowTransects.ButtonBackground = null; //按钮背景
            this.btnShowTransects.ButtonBorder = true;  //按钮边框
            this.btnShowTransects.ButtonBorderColor = System.Drawing.Color.Black;  //按钮边框颜色
            this.btnShowTransects.ButtonBorderPressedColor = System.Drawing.Color.Black;  //按下边框颜色
            this.btnShowTransects.ButtonBorderWidth = 1;   //按钮边框宽度
            this.btnShowTransects.ButtonPressedColor = System.Drawing.Color.LightBlue;   //按压颜色
            this.btnShowTransects.ButtonTransparanceBackground = true;     //透明
            this.btnShowTransects.Checked = false; //自选按钮
            this.btnShowTransects.DialogResult = System.Windows.Forms.DialogResult.None;   //对话框返回
            this.btnShowTransects.FlatApperance = false;   //平坦效果取消
            this.btnShowTransects.Name = "btnShowTransects";
            this.btnShowTransects.Click += new System.EventHandler(this.btnShowTransects_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");   //资源化
            this.btnOK.AsSwitch = false;    //普通按钮，不是radio
            this.btnOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOK.ButtonBackground")));  //背景图片定义为确定；
            this.btnOK.ButtonBorder = true;  //按钮边框
            this.btnOK.ButtonBorderColor = System.Drawing.Color.Transparent;  //按钮边框颜色
            this.btnOK.ButtonBorderPressedColor = System.Drawing.Color.Black;  //按下边框颜色
            this.btnOK.ButtonBorderWidth = 0;   //按钮边框宽度
            this.btnOK.ButtonPressedColor = System.Drawing.Color.LightBlue;   //按压颜色
            this.btnOK.ButtonTransparanceBackground = true;     //透明
            this.btnOK.Checked = false; //自选按钮
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;   //对话框返回
            this.btnOK.FlatApperance = false;   //平坦效果取消
            this.btnOK.Name = "btnOK";
            this.btnOK.Tag = "btn";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");   //资源化
            this.label1.Name = "label1";    //名称
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");   //资源化
            this.label2.Name = "label2";    //名称
            // 
            // btnDeAlignment
            // 
            resources.ApplyResources(this.btnDeAlignment, "btnDeAlignment");   //资源化
            this.btnDeAlignment.AsSwitch = false;    //普通按钮，不是radio
            this.btnDeAlignment.ButtonBackground = null; //按钮背景
            this.btnDeAlignment.ButtonBorder = true;  //按钮边框
            this.btnDeAlignment.ButtonBorderColor = System.Drawing.Color.Black;  //按钮边框颜色
            this.btnDeAlignment.ButtonBorderPressedColor = System.Drawing.Color.Black;  //按下边框颜色
            this.btnDeAlignment.ButtonBorderWidth = 1;   //按钮边框宽度
            this.btnDeAlignment.ButtonPressedColor = System.Drawing.Color.LightBlue;   //按压颜色
            this.btnDeAlignment.ButtonTransparanceBackground = true;     //透明
            this.btnDeAlignment.Checked = false; //自选按钮
            this.btnDeAlignment.DialogResult = System.Windows.Forms.DialogResult.None;   //对话框返回
            this.btnDeAlignment.FlatApperance = false;   //平坦效果取消
            this.btnDeAlignment.Name = "btnDeAlignment";     //名称
            this.btnDeAlignment.Click += new System.EventHandler(this.btnDeAlignment_Click_1);    //点击事件绑定
            // 
            // btnDeProfile
            // 
            resources.ApplyResources(this.btnDeProfile, "btnDeProfile");   //资源化
            this.btnDeProfile.AsSwitch = false;    //普通按钮，不是radio
            this.btnDeProfile.ButtonBackground = null; //按钮背景
            this.btnDeProfile.ButtonBorder = true;  //按钮边框
            this.btnDeProfile.ButtonBorderColor = System.Drawing.Color.Black;  //按钮边框颜色
            this.btnDeProfile.ButtonBorderPressedColor = System.Drawing.Color.Black;  //按下边框颜色
            this.btnDeProfile.ButtonBorderWidth = 1;   //按钮边框宽度
            this.btnDeProfile.ButtonPressedColor = System.Drawing.Color.LightBlue;   //按压颜色
            this.btnDeProfile.ButtonTransparanceBackground = true;     //透明
            this.btnDeProfile.Checked = false; //自选按钮
            this.btnDeProfile.DialogResult = System.Windows.Forms.DialogResult.None;   //对话框返回
            this.btnDeProfile.FlatApperance = false;   //平坦效果取消
            this.btnDeProfile.Name = "btnDeProfile";     //名称
            this.btnDeProfile.Click += new System.EventHandler(this.btnDeProfile_Click);    //点击事件绑定
            // 
            // btnDeTransects
            // 
            resources.ApplyResources(this.btnDeTransects, "btnDeTransects");   //资源化
            this.btnDeTransects.AsSwitch = false;    //普通按钮，不是radio
            this.btnDeTransects.ButtonBackground = null; //按钮背景
            this.btnDeTransects.ButtonBorder = true;  //按钮边框
            this.btnDeTransects.ButtonBorderColor = System.Drawing.Color.Black;  //按钮边框颜色
            this.btnDeTransects.ButtonBorderPressedColor = System.Drawing.Color.Black;  //按下边框颜色
            this.btnDeTransects.ButtonBorderWidth = 1;   //按钮边框宽度
            this.btnDeTransects.ButtonPressedColor = System.Drawing.Color.LightBlue;   //按压颜色
            this.btnDeTransects.ButtonTransparanceBackground = true;     //透明
            this.btnDeTransects.Checked = false; //自选按钮
            this.btnDeTransects.DialogResult = System.Windows.Forms.DialogResult.None;   //对话框返回
            this.btnDeTransects.FlatApperance = false;   //平坦效果取消
            this.btnDeTransects.Name = "btnDeTransects";     //名称
            this.btnDeTransects.Click += new System.EventHandler(this.btnDeTransects_Click);    //点击事件绑定
            // 
            // frmRoadData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnShowTransects);
            this.Controls.Add(this.btnShowProfile);
            this.Controls.Add(this.btnDeTransects);
            this.Controls.Add(this.btnDeProfile);
            this.Controls.Add(this.btnDeAlignment);
            this.Controls.Add(this.btnShowAlignment);
            this.Controls.Add(this.btnTransectsUse);
            this.Controls.Add(this.btnProfileUse);
            this.Controls.Add(this.btnAlignmentUse);
            this.Controls.Add(this.txtTransectsFileName);
            this.Controls.Add(this.txtProfileFileName);
            this.Controls.Add(this.txtAlignmentFileName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmRoadData";
            this.ResumeLayout(false);

        }
    }
}
