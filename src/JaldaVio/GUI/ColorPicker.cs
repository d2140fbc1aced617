/*
 * Picks a color's RGB and its alpha separately. The color dialog supplies RGB and the track bar
 * supplies alpha. selectedColor holds the combined ARGB value, which the preview label shows as
 * its background.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace JaldaVio.GUI
{
  public partial class ColorPicker : UserControl
  {
    private System.ComponentModel.IContainer components = null;
    private Label colorPreviewLabel;
    private Button chooseColorButton;
    private TableLayoutPanel tableLayoutPanel;
    private TrackBar alphaTrackBar;
    private Color selectedColor;

    /// <summary>Initializes a new instance of the <see cref="ColorPicker"/> class.</summary>
    public ColorPicker()
    {
      InitializeComponent();
      // Black is fully opaque (A = 255), so UpdateColorDisplay starts the track bar at 255.
      selectedColor = Color.Black;
      UpdateColorDisplay();
    }

    #region Public Properties
    /// <summary>The color selected with this color picker.</summary>
    public Color Color
    {
      get { return selectedColor; }
      set
      {
        selectedColor = value;
        UpdateColorDisplay();
      }
    }

    /// <summary>Whether the alpha track bar is enabled.</summary>
    public bool AlphaBindingEnable
    {
      // Disabling the bar only blocks user edits; the Color setter still moves it through
      // UpdateColorDisplay.
      get { return alphaTrackBar.Enabled; }
      set { alphaTrackBar.Enabled = value; }
    }
    #endregion

    #region Event Responders
    private void chooseColorButton_Click(object sender, EventArgs e)
    {
      var dlg = new System.Windows.Forms.ColorDialog() { Color = selectedColor };
      if (System.Windows.Forms.DialogResult.OK != dlg.ShowDialog()) return;
      // The dialog's own alpha is dropped in favour of the bar's. For example, bar at 128 and red
      // chosen gives ARGB (128, 255, 0, 0).
      selectedColor = System.Drawing.Color.FromArgb(alphaTrackBar.Value, dlg.Color);
      UpdateColorDisplay();
    }

    private void alphaTrackBar_ValueChanged(object sender, EventArgs e)
    {
      // Keeps the current RGB and replaces only alpha, so dragging the bar never changes the hue.
      selectedColor = Color.FromArgb(alphaTrackBar.Value, selectedColor);
      colorPreviewLabel.BackColor = selectedColor;
    }
    #endregion //Event Responders

    private void UpdateColorDisplay()
    {
      // TrackBar throws if A falls outside its Minimum–Maximum, so the bar's range must cover
      // 0–255. A change here raises ValueChanged, which rebuilds the same color.
      alphaTrackBar.Value = selectedColor.A;
      colorPreviewLabel.BackColor = selectedColor;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }
  }
}
