/*
 * A borderless form animates ten labels as a busy indicator. A threading timer calls StatusChange
 * every 800 ms, and StatusChange marshals onto the UI thread to paint the next label blue, then
 * turns them all white and starts again. The constructor sets m_running so that Load starts the
 * timer. Setting Running to false stops the timer, waits a second and closes the form.
 */
namespace QUADATIA.CommunicationLibrary
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class frmProgressBar : Form
    {
        private IContainer components = null;
        private List<Label> labels = new List<Label>();
        private byte m_index = 0;
        private bool m_running = false;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private System.Threading.Timer timer;

        public frmProgressBar()
        {
            this.InitializeComponent();
            // Created disabled with due time and period of -1; Running starts it.
            this.timer = new System.Threading.Timer(new TimerCallback(this.StatusChange), null, -1, -1);
            // This order sets the fill sequence; label10 is shown but never animated.
            Label[] items = new Label[] { this.label11, this.label9, this.label7, this.label5, this.label8, this.label6, this.label4, this.label3, this.label2, this.label1 };
            this.labels.AddRange(items);
            this.m_running = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixes the size at 229 by 51 pixels before starting.
        /// </summary>
        private void frmProgressBar_Load(object sender, EventArgs e)
        {
            base.Height = 0x33;
            base.Width = 0xe5;
            if (this.m_running)
            {
                this.Running = true;
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmProgressBar));
            this.label10 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label11 = new Label();
            base.SuspendLayout();
            manager.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            manager.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.White;
            this.label1.Name = "label1";
            manager.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.White;
            this.label2.Name = "label2";
            manager.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.White;
            this.label3.Name = "label3";
            manager.ApplyResources(this.label4, "label4");
            this.label4.BackColor = Color.White;
            this.label4.Name = "label4";
            manager.ApplyResources(this.label5, "label5");
            this.label5.BackColor = Color.White;
            this.label5.Name = "label5";
            manager.ApplyResources(this.label6, "label6");
            this.label6.BackColor = Color.White;
            this.label6.Name = "label6";
            manager.ApplyResources(this.label7, "label7");
            this.label7.BackColor = Color.White;
            this.label7.Name = "label7";
            manager.ApplyResources(this.label8, "label8");
            this.label8.BackColor = Color.White;
            this.label8.Name = "label8";
            manager.ApplyResources(this.label9, "label9");
            this.label9.BackColor = Color.White;
            this.label9.Name = "label9";
            manager.ApplyResources(this.label11, "label11");
            this.label11.BackColor = Color.White;
            this.label11.Name = "label11";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            manager.ApplyResources(this, "$this");
            this.BackColor = SystemColors.AppWorkspace;
            this.ControlBox = false;
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label11);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmProgressBar";
            base.Load += new EventHandler(this.frmProgressBar_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Invoke runs the painting on the UI thread and blocks the timer thread until it is done.
        /// With Index 0 to 9 it paints labels[Index] blue; at 10 it whitens all of them. The next
        /// increment gives 11, which the Index setter wraps to 0, so one cycle is ten fills plus
        /// one clear.
        /// </summary>
        public void StatusChange(object data)
        {
            EventHandler method = delegate (object sender, EventArgs e) {
                if (this.Index == 10)
                {
                    foreach (Label label in this.labels)
                    {
                        label.BackColor = Color.White;
                    }
                }
                else
                {
                    this.labels[this.Index].BackColor = Color.Blue;
                }
                this.Index = (byte)(this.Index + 1);
            };
            try
            {
                base.Invoke(method);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        public bool Running
        {
            get
            {
                return this.m_running;
            }
            set
            {
                this.m_running = value;
                if (this.m_running)
                {
                    this.Index = 0;
                    this.timer.Change(0, 800);
                }
                else
                {
                    this.timer.Change(-1, -1);
                    Application.DoEvents();
                    // Waits 1000 ms before closing so the last state stays visible.
                    Thread.Sleep(0x3e8);
                    base.Close();
                }
            }
        }

        /// <summary>
        /// Values above the label count, 10, wrap to 0, so 10 itself stays valid and means "clear
        /// all".
        /// </summary>
        public byte Index
        {
            get
            {
                return this.m_index;
            }
            set
            {
                this.m_index = value;
                if (this.Index > this.labels.Count)
                {
                    this.m_index = 0;
                }
            }
        }
    }
}
