using System;
using System.ComponentModel;
using System.Text;

namespace ElviTor
{
    public partial class RoverDifference
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ComboBox cbRefType;
        public System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkGlonass;
        private System.Windows.Forms.ComboBox cbCutoff;
        private System.Windows.Forms.Label labelCutoff;
        private System.Windows.Forms.CheckBox checkGga;
        private System.Windows.Forms.ComboBox cbGgaInterval;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoverDifference));
            this.cbRefType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkGlonass = new System.Windows.Forms.CheckBox();
            this.cbCutoff = new System.Windows.Forms.ComboBox();
            this.labelCutoff = new System.Windows.Forms.Label();
            this.checkGga = new System.Windows.Forms.CheckBox();
            this.cbGgaInterval = new System.Windows.Forms.ComboBox();
            base.SuspendLayout();
            resources.ApplyResources(this.cbRefType, StringLookup.Strings.aph(52492));
            this.cbRefType.Name = StringLookup.Strings.aph(52514);
            resources.ApplyResources(this.label5, StringLookup.Strings.aph(52536));
            this.label5.Name = StringLookup.Strings.aph(52552);
            resources.ApplyResources(this.checkGlonass, StringLookup.Strings.aph(52568));
            this.checkGlonass.Name = StringLookup.Strings.aph(52610);
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(52652)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(52690)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(52730)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(52770)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(52810)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(52850)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(52890)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(52930)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(52970)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53010)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53050)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53092)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53134)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53176)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53218)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53260)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53302)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53344)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53386)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53428)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53470)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53512)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53554)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53596)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53638)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53680)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53722)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53764)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53806)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53848)));
            this.cbCutoff.Items.Add(resources.GetString(StringLookup.Strings.aph(53890)));
            resources.ApplyResources(this.cbCutoff, StringLookup.Strings.aph(53932));
            this.cbCutoff.Name = StringLookup.Strings.aph(53958);
            resources.ApplyResources(this.labelCutoff, StringLookup.Strings.aph(53984));
            this.labelCutoff.Name = StringLookup.Strings.aph(54000);
            resources.ApplyResources(this.checkGga, StringLookup.Strings.aph(54016));
            this.checkGga.Name = StringLookup.Strings.aph(54040);
            this.checkGga.CheckStateChanged += new System.EventHandler(this.checkGga_CheckStateChanged);
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54064)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54108)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54154)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54200)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54246)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54292)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54338)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54384)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54430)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54476)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54522)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54570)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54618)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54666)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54714)));
            this.cbGgaInterval.Items.Add(resources.GetString(StringLookup.Strings.aph(54762)));
            resources.ApplyResources(this.cbGgaInterval, StringLookup.Strings.aph(54810));
            this.cbGgaInterval.Name = StringLookup.Strings.aph(54842);
            base.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.Controls.Add(this.cbGgaInterval);
            base.Controls.Add(this.cbCutoff);
            base.Controls.Add(this.labelCutoff);
            base.Controls.Add(this.checkGga);
            base.Controls.Add(this.checkGlonass);
            base.Controls.Add(this.cbRefType);
            base.Controls.Add(this.label5);
            base.Name = StringLookup.Strings.aph(54874);
            resources.ApplyResources(this, StringLookup.Strings.aph(54908));
            base.ResumeLayout(false);
        }
    }
}
