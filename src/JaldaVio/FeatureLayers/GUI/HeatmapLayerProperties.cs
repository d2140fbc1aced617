/*
 * Edits a heatmap layer's normal and highlight display settings and its visibility. Assigning
 * Layer copies the layer's values into two settings controls and a checkbox. The apply button
 * later writes the edited values back onto the same layer object. Errors raised while applying are
 * shown as text in the status label rather than thrown to the caller.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using JaldaVio.DisplaySettings;
using JaldaVio.DisplaySettings.GUI;

namespace JaldaVio.FeatureLayers.GUI
{
  public partial class HeatmapLayerProperties : UserControl, ILayerProperties
  {
    /// <summary>
    /// Set only through the Layer setter, and only to a HeatmapLayer; null until the first such
    /// assignment.
    /// </summary>
    private HeatmapLayer layer;
    private System.ComponentModel.IContainer components = null;
    private GroupBox groupBox;
    private TableLayoutPanel tableLayoutPanel;
    private HeatmapDisplaySettingsControl displaySettingsControl;
    private Button applyButton;
    private Label statusLabel;
    private HeatmapDisplaySettingsControl highlightDisplaySettingsControl;
    private Label visibleLabel;
    private CheckBox visibleCheckBox;

    /// <summary>Initializes a new instance of the <see cref="HeatmapLayerProperties"/> class.</summary>
    public HeatmapLayerProperties() => InitializeComponent();
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }

    #region Public Properties
    /// <summary>The title for this layer properties control, which is displayed as the title to the group box that wraps the control.</summary>
    public string Title
    {
      get { return groupBox.Text; }
      set { groupBox.Text = value; }
    }

    /// <summary>
    /// The IFeatureLayer that this control is displaying properties for.
    /// </summary>
    public IFeatureLayer Layer
    {
      get { return layer; }
      set
      {
        // Any value that is not a HeatmapLayer, null included, is ignored. The previously shown
        // layer and its UI values then stay as they were.
        var heatmapLayer = (value as HeatmapLayer);
        if (heatmapLayer == null) return;
        layer = heatmapLayer;
        LoadLayerSettings();
      }
    }
    #endregion //Public Properties

    #region Private Helper Methods
    private void LoadLayerSettings()
    {
      statusLabel.Text = EncodedStringReader.bag("");
      if (layer == null)
      {
        statusLabel.Text = EncodedStringReader.bag("s^FZM\u001FRJLK\u001FQPK\u001F]Z\u001FQJSS");
        return;
      }
      // The `as` cast gives null, rather than throwing, when the layer's settings are not heatmap
      // settings.
      displaySettingsControl.DisplaySettings = (layer.DisplaySettings as HeatmapDisplaySettings);
      highlightDisplaySettingsControl.DisplaySettings = (layer.HighlightDisplaySettings as HeatmapDisplaySettings);
      visibleCheckBox.Checked = layer.Visible;
    }

    private void applyButton_Click(object sender, EventArgs e)
    {
      statusLabel.Text = EncodedStringReader.bag("");
      try
      {
        // Each settings control must first copy its UI into its DisplaySettings object; assigning
        // before saving would hand the layer the values loaded earlier.
        displaySettingsControl.SaveDisplaySettingsFromUi();
        highlightDisplaySettingsControl.SaveDisplaySettingsFromUi();
        layer.DisplaySettings = displaySettingsControl.DisplaySettings;
        layer.HighlightDisplaySettings = highlightDisplaySettingsControl.DisplaySettings;
        layer.Visible = visibleCheckBox.Checked;
      }
      catch (Exception ex)
      {
        // An exception at any step skips the assignments after it, so the layer can be left partly
        // updated; the full exception text, stack included, becomes the status.
        statusLabel.Text = ex.ToString();
      }
    }
    #endregion //Private Helper Methods
  }
}
