/*
 * Shows live satellite status for a connected receiver, either as a sky plot or as a list,
 * switched by two check buttons. Initialize reads the receiver's elevation mask into the plot and
 * slider, subscribes to ephemeris updates and asks the receiver for satellite and ephemeris logs.
 * Release unsubscribes and sends a second request set. Each update is moved onto the UI thread and
 * drawn only in whichever view is active. Paired check boxes on the two panels mirror each other
 * and set the plot's constellation filters, and the slider's limit reaches the receiver only
 * through the limit button.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI.Controls;

#endregion

namespace ElviTor;

public class ctlGpsStatus : UserControlEx
{
    private IContainer components;

    private PanelEx pnlSatellitesList;

    private PanelEx pnlSkyPloter;

    private CheckBox cbGPS1;

    private ctlSkyPloter skyPloter;

    private CheckBox cbSBAS;

    private CheckBox cbGLONASS1;

    private CheckBox cbGPS2;

    private CheckBox cbGLONASS2;

    private CheckBox cbBDS;

    private TextBox txeLimit;

    private QUADATIAButton cbnLimit;

    private TrackBar tbcLimit;

    private ImageButton btnStatus;

    private ImageButton btnSkyPloter;

    private ImageButton btnStatusGlonass;

    private ImageButton btnStatusGps;

    private ListView lvewEph;

    private ColumnHeader chSatNum;

    private ColumnHeader chElevation;

    private ColumnHeader chAzimuth;

    private ColumnHeader chSnr1;

    private ColumnHeader chSnr2;

    private int currentIndex = -1;

    /// <summary>
    /// Release runs here only when disposing with a container present, so the Document event stops
    /// holding a reference to this control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            Release();
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Each list-panel check box shares a handler with a sky-panel box, cbBDS sharing cbSBAS's. The
    /// list borrows the plot's image list, so row icons match plot symbols. The slider runs from 0
    /// to 30.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ctlGpsStatus));
        pnlSatellitesList = new PanelEx(components);
        lvewEph = new ListView();
        chSatNum = new ColumnHeader();
        chElevation = new ColumnHeader();
        chAzimuth = new ColumnHeader();
        chSnr1 = new ColumnHeader();
        chSnr2 = new ColumnHeader();
        cbGPS2 = new CheckBox();
        cbGLONASS2 = new CheckBox();
        cbBDS = new CheckBox();
        skyPloter = new ctlSkyPloter();
        pnlSkyPloter = new PanelEx(components);
        txeLimit = new TextBox();
        cbnLimit = new QUADATIAButton(components);
        cbGPS1 = new CheckBox();
        cbSBAS = new CheckBox();
        cbGLONASS1 = new CheckBox();
        tbcLimit = new TrackBar();
        btnStatus = new ImageButton();
        btnSkyPloter = new ImageButton();
        btnStatusGlonass = new ImageButton();
        btnStatusGps = new ImageButton();
        ((Control)pnlSatellitesList).SuspendLayout();
        ((Control)pnlSkyPloter).SuspendLayout();
        SuspendLayout();
        pnlSatellitesList.BoardColor = Color.Black;
        pnlSatellitesList.BoardLine = true;
        ((Control)pnlSatellitesList).Controls.Add((Control)lvewEph);
        ((Control)pnlSatellitesList).Controls.Add((Control)cbGPS2);
        ((Control)pnlSatellitesList).Controls.Add((Control)cbGLONASS2);
        ((Control)pnlSatellitesList).Controls.Add((Control)cbBDS);
        componentResourceManager.ApplyResources(pnlSatellitesList, "pnlSatellitesList");
        ((Control)pnlSatellitesList).Name = "pnlSatellitesList";
        lvewEph.Columns.Add(chSatNum);
        lvewEph.Columns.Add(chElevation);
        lvewEph.Columns.Add(chAzimuth);
        lvewEph.Columns.Add(chSnr1);
        lvewEph.Columns.Add(chSnr2);
        componentResourceManager.ApplyResources(lvewEph, "lvewEph");
        lvewEph.FullRowSelect = true;
        lvewEph.Name = "lvewEph";
        lvewEph.SmallImageList = skyPloter.Images;
        lvewEph.View = View.Details;
        componentResourceManager.ApplyResources(chSatNum, "chSatNum");
        componentResourceManager.ApplyResources(chElevation, "chElevation");
        componentResourceManager.ApplyResources(chAzimuth, "chAzimuth");
        componentResourceManager.ApplyResources(chSnr1, "chSnr1");
        componentResourceManager.ApplyResources(chSnr2, "chSnr2");
        cbGPS2.Checked = true;
        cbGPS2.CheckState = CheckState.Checked;
        componentResourceManager.ApplyResources(cbGPS2, "cbGPS2");
        cbGPS2.Name = "cbGPS2";
        cbGPS2.CheckStateChanged += cbGPS_CheckStateChanged;
        cbGLONASS2.Checked = true;
        cbGLONASS2.CheckState = CheckState.Checked;
        componentResourceManager.ApplyResources(cbGLONASS2, "cbGLONASS2");
        cbGLONASS2.Name = "cbGLONASS2";
        cbGLONASS2.CheckStateChanged += cbGLONASS_CheckStateChanged;
        cbBDS.Checked = true;
        cbBDS.CheckState = CheckState.Checked;
        componentResourceManager.ApplyResources(cbBDS, "cbBDS");
        cbBDS.Name = "cbBDS";
        cbBDS.CheckStateChanged += cbSBAS_CheckStateChanged;
        componentResourceManager.ApplyResources(skyPloter, "SkyPloter");
        ((Control)skyPloter).Name = "SkyPloter";
        pnlSkyPloter.BoardColor = Color.Black;
        pnlSkyPloter.BoardLine = true;
        ((Control)pnlSkyPloter).Controls.Add((Control)txeLimit);
        ((Control)pnlSkyPloter).Controls.Add((Control)cbnLimit);
        ((Control)pnlSkyPloter).Controls.Add((Control)cbGPS1);
        ((Control)pnlSkyPloter).Controls.Add((Control)skyPloter);
        ((Control)pnlSkyPloter).Controls.Add((Control)cbSBAS);
        ((Control)pnlSkyPloter).Controls.Add((Control)cbGLONASS1);
        ((Control)pnlSkyPloter).Controls.Add((Control)tbcLimit);
        componentResourceManager.ApplyResources(pnlSkyPloter, "pnlSkyPloter");
        ((Control)pnlSkyPloter).Name = "pnlSkyPloter";
        componentResourceManager.ApplyResources(txeLimit, "txeLimit");
        txeLimit.Name = "txeLimit";
        cbnLimit.AsSwitch = false;
        cbnLimit.ButtonBackground = null;
        cbnLimit.ButtonBorder = true;
        cbnLimit.ButtonBorderColor = Color.Black;
        cbnLimit.ButtonBorderPressedColor = Color.Black;
        cbnLimit.ButtonBorderWidth = 1;
        cbnLimit.ButtonPressedColor = Color.LightBlue;
        cbnLimit.ButtonTransparanceBackground = true;
        cbnLimit.Checked = false;
        cbnLimit.DialogResult = DialogResult.None;
        cbnLimit.FlatApperance = false;
        componentResourceManager.ApplyResources(cbnLimit, "cbnLimit");
        ((Control)cbnLimit).Name = "cbnLimit";
        ((Control)cbnLimit).Click += cbnLimit_Click;
        cbGPS1.Checked = true;
        cbGPS1.CheckState = CheckState.Checked;
        componentResourceManager.ApplyResources(cbGPS1, "cbGPS1");
        cbGPS1.Name = "cbGPS1";
        cbGPS1.CheckStateChanged += cbGPS_CheckStateChanged;
        cbSBAS.Checked = true;
        cbSBAS.CheckState = CheckState.Checked;
        componentResourceManager.ApplyResources(cbSBAS, "cbSBAS");
        cbSBAS.Name = "cbSBAS";
        cbSBAS.CheckStateChanged += cbSBAS_CheckStateChanged;
        cbGLONASS1.Checked = true;
        cbGLONASS1.CheckState = CheckState.Checked;
        componentResourceManager.ApplyResources(cbGLONASS1, "cbGLONASS1");
        cbGLONASS1.Name = "cbGLONASS1";
        cbGLONASS1.CheckStateChanged += cbGLONASS_CheckStateChanged;
        componentResourceManager.ApplyResources(tbcLimit, "tbcLimit");
        tbcLimit.Maximum = 30;
        tbcLimit.Name = "tbcLimit";
        tbcLimit.ValueChanged += tbcLimit_ValueChanged;
        btnStatus.BorderColor = Color.Black;
        btnStatus.BorderStyle = ImageButton.BorderStyleType.Single;
        btnStatus.ButtonStyle = ImageButton.ButtonStyleType.Single;
        btnStatus.ChangeCheckWhenClick = false;
        btnStatus.Checked = false;
        btnStatus.DrawFocusLine = false;
        componentResourceManager.ApplyResources(btnStatus, "btnStatus");
        btnStatus.ImageAlign = ImageButton.Align.TOP;
        btnStatus.ImageDisabled = null;
        btnStatus.ImageEnabled = null;
        btnStatus.ImageSize = new Size(0, 0);
        btnStatus.IsCheckButton = true;
        btnStatus.MoveText = true;
        ((Control)btnStatus).Name = "btnStatus";
        btnStatus.PressedColorForSingleBorder = Color.LightCyan;
        btnStatus.Space = 2;
        btnStatus.TransparenceImage = false;
        ((Control)btnStatus).Click += btnStatus_Click;
        btnSkyPloter.BorderColor = Color.Black;
        btnSkyPloter.BorderStyle = ImageButton.BorderStyleType.Single;
        btnSkyPloter.ButtonStyle = ImageButton.ButtonStyleType.Single;
        btnSkyPloter.ChangeCheckWhenClick = false;
        btnSkyPloter.Checked = true;
        btnSkyPloter.DrawFocusLine = false;
        componentResourceManager.ApplyResources(btnSkyPloter, "btnSkyPloter");
        btnSkyPloter.ImageAlign = ImageButton.Align.TOP;
        btnSkyPloter.ImageDisabled = null;
        btnSkyPloter.ImageEnabled = null;
        btnSkyPloter.ImageSize = new Size(0, 0);
        btnSkyPloter.IsCheckButton = true;
        btnSkyPloter.MoveText = true;
        ((Control)btnSkyPloter).Name = "btnSkyPloter";
        btnSkyPloter.PressedColorForSingleBorder = Color.LightCyan;
        btnSkyPloter.Space = 2;
        btnSkyPloter.TransparenceImage = false;
        ((Control)btnSkyPloter).Click += btnSkyPloter_Click;

        btnStatusGlonass.BorderColor = Color.Black;
        btnStatusGlonass.BorderStyle = ImageButton.BorderStyleType.Single;
        btnStatusGlonass.ButtonStyle = ImageButton.ButtonStyleType.Single;
        btnStatusGlonass.ChangeCheckWhenClick = false;
        btnStatusGlonass.Checked = true;
        btnStatusGlonass.DrawFocusLine = false;
        componentResourceManager.ApplyResources(btnStatusGlonass, "btnStatusGlonass");
        btnStatusGlonass.ImageAlign = ImageButton.Align.TOP;
        btnStatusGlonass.ImageDisabled = null;
        btnStatusGlonass.ImageEnabled = null;
        btnStatusGlonass.ImageSize = new Size(0, 0);
        btnStatusGlonass.IsCheckButton = true;
        btnStatusGlonass.MoveText = true;
        ((Control)btnStatusGlonass).Name = "btnStatusGlonass";
        btnStatusGlonass.PressedColorForSingleBorder = Color.LightCyan;
        btnStatusGlonass.Space = 2;
        btnStatusGlonass.TransparenceImage = false;
        btnStatusGps.BorderColor = Color.Black;
        btnStatusGps.BorderStyle = ImageButton.BorderStyleType.Single;
        btnStatusGps.ButtonStyle = ImageButton.ButtonStyleType.Single;
        btnStatusGps.ChangeCheckWhenClick = false;
        btnStatusGps.Checked = false;
        btnStatusGps.DrawFocusLine = false;
        componentResourceManager.ApplyResources(btnStatusGps, "btnStatusGps");
        btnStatusGps.ImageAlign = ImageButton.Align.TOP;
        btnStatusGps.ImageDisabled = null;
        btnStatusGps.ImageEnabled = null;
        btnStatusGps.ImageSize = new Size(0, 0);
        btnStatusGps.IsCheckButton = true;
        btnStatusGps.MoveText = true;
        ((Control)btnStatusGps).Name = "btnStatusGps";
        btnStatusGps.PressedColorForSingleBorder = Color.LightCyan;
        btnStatusGps.Space = 2;
        btnStatusGps.TransparenceImage = false;
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        Controls.Add((Control)btnStatus);
        Controls.Add((Control)btnSkyPloter);
        Controls.Add((Control)pnlSatellitesList);
        Controls.Add((Control)pnlSkyPloter);
        Name = "ctlGpsStatus";
        componentResourceManager.ApplyResources(this, "$this");
        ((Control)pnlSatellitesList).ResumeLayout(performLayout: false);
        ((Control)pnlSkyPloter).ResumeLayout(performLayout: false);
        ResumeLayout(performLayout: false);
    }

    public ctlGpsStatus()
    {
        InitializeComponent();
    }

    protected override void Initialize()
    {
        ((Control)pnlSkyPloter).Visible = true;
        ((Control)pnlSatellitesList).Visible = false;

        if (!Document.EnvironmentSet.Gps.IsDemo && Document.EnvironmentSet.Gps.IsConnected)
        {
            // A result of -1 leaves the mask, slider, text and plot at their defaults.
            int val = Document.Analyzer.GetElevMask();
            if (val != -1)
            {
                Document.GpsMsg.GpsInformation.Data.Ecutoff = val;
                // The slider shows the mask capped at its Maximum of 30; it is set first, as its
                // ValueChanged handler overwrites the plot's limit.
                tbcLimit.Value = Math.Min(Document.GpsMsg.GpsInformation.Data.Ecutoff, tbcLimit.Maximum);
                // The plot and text get the uncapped mask while the slider is capped: a mask of 40
                // gives slider 30, text "40" and plot limit 40.
                skyPloter.Elevation = Document.GpsMsg.GpsInformation.Data.Ecutoff;
                skyPloter.LimitedElevation = Document.GpsMsg.GpsInformation.Data.Ecutoff;
                txeLimit.Text = Document.GpsMsg.GpsInformation.Data.Ecutoff.ToString();
            }
        }
        if (Document.EnvironmentSet.Gps.IsMessageMode)
        {
            // Big data mode stays on only while this view is open; Release turns it off.
            Document.EnvironmentSet.Gps.blMessageBigDataMode = true;
        }
        // Subscribing before the log requests lets the handler receive the first replies.
        Document.GpsMsg.Ephemeris.GetNewData += OnEphemerisNewData;
        if (Document.EnvironmentSet.Gps.IsConnected)
        {
            RequestLog[] rls = new RequestLog[3]
            {
                new RequestLog(LogData.BINARY_SATELLITE, LogType.REQUEST, 5, BackReceipt: false),
                new RequestLog(LogData.BINARY_GPS_EPHEMERIS, LogType.REQUEST, 1, BackReceipt: false),
                new RequestLog(LogData.BINARY_GGLONASS_EPHEMERIS, LogType.REQUEST, 1, BackReceipt: false)
            };
            Document.Analyzer.MixLog(rls);
        }
        // Chained assignments run right to left, so all four properties take the Gps flag. A
        // change in Checked raises the mirror handler, which updates the plot filter.
        cbGPS1.Checked = (cbGPS1.Enabled = (cbGPS2.Checked = (cbGPS2.Enabled = Document.GpsMsg.GpsInformation.Data.Gps)));
        cbGLONASS1.Checked = (cbGLONASS1.Enabled = (cbGLONASS2.Checked = (cbGLONASS2.Enabled = Document.GpsMsg.GpsInformation.Data.Glonass)));
        // cbBDS and cbSBAS both follow the Sbas flag.
        cbSBAS.Checked = (cbSBAS.Enabled = (cbBDS.Checked = (cbBDS.Enabled = Document.GpsMsg.GpsInformation.Data.Sbas)));
        // Although the sky panel was made visible above, this call leaves the list view showing at
        // start.
        btnStatus_Click(btnStatus, new EventArgs());
    }

    protected override void Release()
    {
        QuadatiaGps gps = Document.EnvironmentSet.Gps;
        // Unsubscribing here stops further updates reaching a control that is being torn down.
        Document.GpsMsg.Ephemeris.GetNewData -= OnEphemerisNewData;
        if (gps.IsConnected)
        {
            RequestLog[] rls = new RequestLog[4]
            {
                new RequestLog(LogData.BINARY_GLONASS_EPHEMERIS, LogType.REQUEST, 1, BackReceipt: false),
                new RequestLog(LogData.BINARY_GPS_EPHEMERIS, LogType.REQUEST, 1, BackReceipt: false),
                new RequestLog(LogData.BINARY_GGLONASS_EPHEMERIS, LogType.REQUEST, 1, BackReceipt: false),
                new RequestLog(LogData.BINARY_SATELLITE_NEW, LogType.DISABLE, 1, BackReceipt: false)
            };
            Document.Analyzer.MixLog(rls);
        }
        if (Document.EnvironmentSet.Gps.IsMessageMode)
        {
            Document.EnvironmentSet.Gps.blMessageBigDataMode = false;
        }
    }

    /// <summary>
    /// Invoke runs the update synchronously on the UI thread. Any exception from it, such as one
    /// raised after the handle is gone, is discarded.
    /// </summary>
    private void OnEphemerisNewData(Dictionary<int, satellite> mm)
    {
        EventHandler method = delegate
        {
            List<satellite> list = new List<satellite>();
            foreach (KeyValuePair<int, satellite> item in mm)
            {
                list.Add(item.Value);
            }
            list.Sort();
            // Only the active view is refreshed, so a newly shown view keeps stale data until the
            // next update.
            if (btnSkyPloter.Checked)
            {
                skyPloter.Ephemeris = list;
                ((Control)skyPloter).Invalidate();
            }
            else
            {
                lvewEph.Items.Clear();
                foreach (satellite item2 in list)
                {
                    // Satellites the plot has no icon for (index -1) are left out of the list.
                    int imageIndexBySatInfo = skyPloter.GetImageIndexBySatInfo(item2);
                    if (imageIndexBySatInfo != -1)
                    {
                        ListViewItem listViewItem = new ListViewItem(item2.Prn.ToString());
                        listViewItem.SubItems.Add(item2.Elevation.ToString());
                        listViewItem.SubItems.Add(item2.Azimuth.ToString());
                        listViewItem.SubItems.Add(item2.SignalToNoiseL1.ToString());
                        listViewItem.SubItems.Add(item2.SignalToNoiseL2.ToString());
                        listViewItem.ImageIndex = imageIndexBySatInfo;
                        lvewEph.Items.Add(listViewItem);
                    }
                }
            }
        };
        try
        {
            Invoke(method);
        }
        catch
        {
        }
    }

    private void btnSkyPloter_Click(object sender, EventArgs e)
    {
        // Each chained assignment sets a panel's visibility and its button's state to the same
        // value.
        btnStatus.Checked = (((Control)pnlSatellitesList).Visible = false);
        btnSkyPloter.Checked = (((Control)pnlSkyPloter).Visible = true);
    }

    private void btnStatus_Click(object sender, EventArgs e)
    {
        btnStatus.Checked = (((Control)pnlSatellitesList).Visible = true);
        btnSkyPloter.Checked = (((Control)pnlSkyPloter).Visible = false);
    }

    /// <summary>
    /// Copying to the partner raises this handler once more, but that pass assigns an unchanged
    /// value, so no further event fires and the recursion stops.
    /// </summary>
    private void cbGPS_CheckStateChanged(object sender, EventArgs e)
    {
        if (sender == cbGPS1)
        {
            cbGPS2.Checked = cbGPS1.Checked;
        }
        else
        {
            cbGPS1.Checked = cbGPS2.Checked;
        }
        skyPloter.IsViewGPS = cbGPS1.Checked;
        ((Control)skyPloter).Invalidate();
    }

    private void cbSBAS_CheckStateChanged(object sender, EventArgs e)
    {
        if (sender == cbSBAS)
        {
            cbBDS.Checked = cbSBAS.Checked;
        }
        else
        {
            cbSBAS.Checked = cbBDS.Checked;
        }
        skyPloter.IsViewSBAS = cbSBAS.Checked;
        ((Control)skyPloter).Invalidate();
    }

    private void cbGLONASS_CheckStateChanged(object sender, EventArgs e)
    {
        if (sender == cbGLONASS1)
        {
            cbGLONASS2.Checked = cbGLONASS1.Checked;
        }
        else
        {
            cbGLONASS1.Checked = cbGLONASS2.Checked;
        }
        skyPloter.IsViewGlonass = cbGLONASS1.Checked;
        ((Control)skyPloter).Invalidate();
    }

    /// <summary>
    /// Nothing happens while disconnected. The slider value is sent to the receiver, stored in the
    /// rover settings and set as the plot's elevation. Plotted satellites are cleared until the
    /// next update.
    /// </summary>
    private void cbnLimit_Click(object sender, EventArgs e)
    {
        if (!Document.Gps.IsConnected)
        {
            return;
        }
        int value = tbcLimit.Value;
        Document.Analyzer.SetEcutoff(value);
        Document.EnvironmentSet.OemRoverSet.ecutoff = value;
        skyPloter.Elevation = value;
        skyPloter.Ephemeris.Clear();
        ((Control)skyPloter).Invalidate();
        MessageBox.Show(ElviTor.Properties.Resources.wDjkukcLim());
    }

    private void tbcLimit_ValueChanged(object sender, EventArgs e)
    {
        // Moving the slider changes only the plotted limit and text; the receiver keeps its mask
        // until cbnLimit is clicked.
        skyPloter.LimitedElevation = tbcLimit.Value;
        txeLimit.Text = tbcLimit.Value.ToString();
        ((Control)skyPloter).Invalidate();
    }

    protected override void RegistAccelerator()
    {
        // The C key runs the same handler as clicking the limit button.
        AddKey(cbnLimit, Keys.C, cbnLimit_Click);
    }
}
