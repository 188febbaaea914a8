/*
 * Edits the rover's correction settings kept in Document.EnvironmentSet.OemRoverSet. Initialize
 * fills the format list from Document.Analyzer.SupportRefType and loads the stored values into the
 * controls; Release calls GetViewData to write the edits back. Because list positions follow
 * SupportRefType order, the selected index maps straight back to a RefType.
 */
using System;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public partial class RoverDifference : UserControlEx, IGetViewData
    {
        public RoverDifference()
        {
            this.InitializeComponent();
        }

        protected override void Initialize()
        {
            base.Initialize();
                       
            this.cbRefType.Items.Clear();
            foreach (RefType type in Document.Analyzer.SupportRefType)
            {
                this.cbRefType.Items.Add(ProtocolGps.RefType2Str(type));
            }
            // GLONASS can be toggled only when the receiver reports it; Checked is set again below
            // from the stored setting, so only Enabled keeps this value.
            this.checkGlonass.Enabled = this.checkGlonass.Checked = Document.GpsMsg.GpsInformation.Data.Glonass;
            // Magellan receivers get RTCM32 and a fixed cut-off text instead of the stored values;
            // if RTCM32 is not in the list, IndexOf gives -1 and nothing is selected.
            if (Document.GpsMsg is MagellanData)
            {
                string str;
                str = ProtocolGps.RefType2Str(RefType.RTCM32);
                this.cbRefType.SelectedIndex = this.cbRefType.Items.IndexOf(str);
                this.cbCutoff.Text = StringLookup.Strings.aph(52484);
            }
            else
            {
                string str = ProtocolGps.RefType2Str(Document.EnvironmentSet.OemRoverSet.RefType_Out);
                this.cbRefType.SelectedIndex = this.cbRefType.Items.IndexOf(str);
                // A stored format that is not supported falls back to the first entry; an empty
                // list would make this assignment throw.
                if (this.cbRefType.SelectedIndex == -1)
                {
                    this.cbRefType.SelectedIndex = 0;
                }
                this.cbCutoff.Text = Document.EnvironmentSet.OemRoverSet.ecutoff.ToString();
            }
            this.checkGlonass.Checked = Document.EnvironmentSet.OemRoverSet.IsUsingGlonass;
            // CheckStateChanged fires only when the state actually changes, and that handler is
            // what syncs cbGgaInterval.Enabled.
            this.checkGga.Checked = Document.EnvironmentSet.OemRoverSet.GgaNeed;
            this.cbGgaInterval.Text = Document.EnvironmentSet.OemRoverSet.GgaInterval.ToString();
        }

        protected override void Release()
        {
            // Edits are saved before the base teardown runs.
            this.GetViewData();
            base.Release();
        }

        private void OnGlonassKey(object s, EventArgs e)
        {
            this.checkGlonass.Checked = !this.checkGlonass.Checked;
        }

        private void checkGga_CheckStateChanged(object s, EventArgs e)
        {
            // The interval is still saved by GetViewData while disabled.
            this.cbGgaInterval.Enabled = this.checkGga.Checked;
        }

        protected override void RegistAccelerator()
        {
            base.AddKey(this.checkGlonass, Keys.G, new EventHandler(this.OnGlonassKey));
        }

        public bool GetViewData()
        {
            // The list holds the SupportRefType formats in their order, so the index picks the
            // format shown. Index -1 leaves RefType_Out unchanged.
            if (this.cbRefType.SelectedIndex >= 0)
            {
                Document.EnvironmentSet.OemRoverSet.RefType_Out = Document.Analyzer.SupportRefType[this.cbRefType.SelectedIndex];
            }
            // Empty or non-numeric cut-off or interval text keeps the stored value.
            int cutOff;
            if (int.TryParse(this.cbCutoff.Text, out cutOff))
            {
                Document.EnvironmentSet.OemRoverSet.ecutoff = cutOff;
            }
            Document.EnvironmentSet.OemRoverSet.IsUsingGlonass = this.checkGlonass.Checked;
            Document.EnvironmentSet.OemRoverSet.GgaNeed = this.checkGga.Checked;
            int interval;
            if (int.TryParse(this.cbGgaInterval.Text, out interval))
            {
                Document.EnvironmentSet.OemRoverSet.GgaInterval = interval;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it can be null here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
