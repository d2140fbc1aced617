/*
 * Edits a marker layer's normal and highlight display settings plus its description, inspect,
 * click, double-click and visibility flags. Assigning Layer pulls all of these from the layer into
 * the controls. The apply button pushes them back in a fixed order. Apply refuses to run until a
 * layer has been set, and reports other failures in the status label.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using JaldaVio.DisplaySettings;
using JaldaVio.DisplaySettings.GUI;

namespace JaldaVio.FeatureLayers.GUI
{
  public partial class MarkerLayerProperties : UserControl, ILayerProperties
  {
    #region Private Member Variables
    private System.ComponentModel.IContainer components = null;
    private GroupBox groupBox;
    private TableLayoutPanel tableLayoutPanel;
    private CheckBox doubleClickableCheckBox;
    private Label showDescriptionLabel;
    private CheckBox showDescriptionCheckBox;
    private Label inspectableLabel;
    private CheckBox inspectableCheckBox;
    private Label clickableLabel;
    private CheckBox clickableCheckBox;
    private Label doubleClickableLabel;
    private MarkerDisplaySettingsControl displaySettingsControl;
    private MarkerDisplaySettingsControl highlightDisplaySettingsControl;
    private Button applyButton;
    private Label visibleLabel;
    private Label statusLabel;
    private CheckBox visibleCheckBox;

    /// <summary>
    /// Holds only a MarkerLayer assigned through Layer; remains null until then.
    /// </summary>
    private MarkerLayer layer;
    #endregion //Private Member Variables

    /// <summary>Initializes a new instance of the <see cref="MarkerLayerProperties"/> class.</summary>
    public MarkerLayerProperties() => InitializeComponent();
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }

    #region Public Properties
    /// <summary>
    /// The IFeatureLayer that this control is displaying properties for.
    /// </summary>
    public IFeatureLayer Layer
    {
      get { return layer; }
      set
      {
        // A null or non-marker value returns early, keeping the current layer and leaving the
        // controls untouched.
        var markerLayer = (value as MarkerLayer);
        if (markerLayer == null) return;
        layer = markerLayer;
        LoadLayerSettings();
      }
    }

    /// <summary>The title for this layer properties control, which is displayed as the title to the group box that wraps the control.</summary>
    public string Title
    {
      get { return groupBox.Text; }
      set { groupBox.Text = value; }
    }
    #endregion //Public Properties

    #region Private Helper Methods
    private void LoadLayerSettings()
    {
      statusLabel.Text = EncodedStringReader.bag("");
      if (layer == null)
      {
        statusLabel.Text = EncodedStringReader.bag("s^FZM\u001FRJLK\u001FQPK\u001F]Z\u001FZROKF");
        return;
      }
      // These are direct casts, unlike the heatmap panel's `as`. Settings of another type throw
      // InvalidCastException here, and that exception reaches the code that set Layer.
      displaySettingsControl.DisplaySettings = (MarkerDisplaySettings)layer.DisplaySettings;
      highlightDisplaySettingsControl.DisplaySettings = (MarkerDisplaySettings)layer.HighlightDisplaySettings;
      showDescriptionCheckBox.Checked = layer.ShowDescription;
      inspectableCheckBox.Checked = layer.Inspectable;
      clickableCheckBox.Checked = layer.Clickable;
      doubleClickableCheckBox.Checked = layer.DoubleClickable;
      visibleCheckBox.Checked = layer.Visible;
    }

    private void applyButton_Click(object sender, EventArgs e)
    {
      statusLabel.Text = EncodedStringReader.bag("");
      // Guards against clicking apply before any layer was assigned; the status label shows a
      // message and nothing is written.
      if (layer == null)
      {
        statusLabel.Text = EncodedStringReader.bag("s^FZM\u001FRJLK\u001FQPK\u001F]Z\u001FZROKF");
        return;
      }
      try
      {
        // Saving from the UI comes before assignment so the layer receives the edited objects, not
        // the ones loaded by LoadLayerSettings.
        displaySettingsControl.SaveDisplaySettingsFromUi();
        highlightDisplaySettingsControl.SaveDisplaySettingsFromUi();
        layer.DisplaySettings = displaySettingsControl.DisplaySettings;
        layer.HighlightDisplaySettings = highlightDisplaySettingsControl.DisplaySettings;
        // The flags are copied after the settings. An exception while saving or assigning settings
        // leaves them at their old values on the layer.
        layer.ShowDescription = showDescriptionCheckBox.Checked;
        layer.Inspectable = inspectableCheckBox.Checked;
        layer.Clickable = clickableCheckBox.Checked;
        layer.DoubleClickable = doubleClickableCheckBox.Checked;
        layer.Visible = visibleCheckBox.Checked;
      }
      catch (Exception ex)
      {
        statusLabel.Text = ex.ToString();
      }
    }
    #endregion //Private Helper Methods
  }
}
