namespace JaldaVio.FeatureLayers
{
    #region

    using global::JaldaVio.DisplaySettings;
    using global::JaldaVio.Features;
    using global::JaldaVio.Features.Collections;
    using System.Drawing;

    #endregion

    /// <summary>
    /// A feature layer that contains polygons, and identification information about the layer
    /// </summary>
    public sealed class PolygonLayer : IFeatureLayer
    {
        #region Fields (6)

        private readonly PolygonDisplaySettings displaySettings;
        private readonly PolygonDisplaySettings highlightDisplaySettings;
        private bool inspectable;
        private bool clickable;
        private bool doubleClickable;
        private bool visible;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Every flag starts true, and DisplayName defaults to the id. Both settings objects exist
        /// before the collection is built.
        /// </summary>
        internal PolygonLayer(JaldaVio map, string id, object tag = null)
        {
            Map = map;
            FeatureType = FeatureTypeOption.Polygon;
            Id = id;
            DisplayName = id;
            inspectable = true;
            clickable = true;
            doubleClickable = true;
            visible = true;
            displaySettings = new PolygonDisplaySettings();
            // The default highlight look is a dark blue stroke with a red fill. Normal settings
            // keep the PolygonDisplaySettings defaults.
            highlightDisplaySettings = new PolygonDisplaySettings
                                           {
                                               StrokeColor = Color.DarkBlue,
                                               FillColor = Color.Red
                                           };
            Collection = new PolygonCollection(this);
            Tag = tag;
        }

        #endregion
        
        #region Fields

        private JaldaVio map;
        private FeatureTypeOption featureType;
        private string id;
        private string displayName;
        private PolygonCollection collection;
        private object tag;

        #endregion

        #region Properties

        /// <summary>
        ///   Gets a reference to the Map to which this polygon belongs.
        /// </summary>
        public JaldaVio Map
        {
            get { return map; }
            private set { map = value; }
        }

        /// <summary>
        ///   Gets the type of feature i.e. Polyline, Polygon or Icon.
        /// </summary>
        /// <value>A <see cref="FeatureTypeOption"/> object.</value>
        public FeatureTypeOption FeatureType
        {
            get { return featureType; }
            private set { featureType = value; }
        }

        /// <summary>
        ///   Gets a value representing the Id of the polygon layer.
        /// </summary>
        /// <value>A <see cref="System.String"/> representing the id of the
        ///   polygon layer.</value>
        public string Id
        {
            get { return id; }
            private set { id = value; }
        }

        /// <summary>
        ///   Gets or sets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }

        /// <summary>
        ///   Gets or sets a value indicating whether this layer is inspectable.
        /// </summary>
        /// <value><c>true</c> if inspectable; otherwise, <c>false</c>.</value>
        public bool Inspectable
        {
            get { return inspectable; }
            set
            {
                // Setting the current value does nothing, so items changed one by one keep their
                // own state until the layer value actually flips.
                if (inspectable != value)
                {
                    inspectable = value;
                    // This touches every polygon, so the cost grows with Collection.Count.
                    for (int i = 0; i < Collection.Count; i++)
                    {
                        Collection.MakeInspectable(i, value);
                    }
                }
            }
        }

        /// <summary>
        ///   Gets or sets a value indicating whether this layer is clickable.
        /// </summary>
        /// <value><c>true</c> if clickable; otherwise, <c>false</c>.</value>
        public bool Clickable
        {
            get { return clickable; }
            set
            {
                // Same rule as Inspectable: the per-item calls only run on a real change.
                if (clickable != value)
                {
                    clickable = value;
                    for (int i = 0; i < Collection.Count; i++)
                    {
                        Collection.MakeClickable(i, value);
                    }
                }
            }
        }

        public bool DoubleClickable
        {
            get { return doubleClickable; }
            set
            {
                // Same rule as Inspectable: the per-item calls only run on a real change.
                if (doubleClickable != value)
                {
                    doubleClickable = value;
                    for (int i = 0; i < Collection.Count; i++)
                    {
                        Collection.MakeDoubleClickable(i, value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible.
        /// </summary>
        /// <value>
        ///   <c>true</c> if visible; otherwise, <c>false</c>.
        /// </value>
        public bool Visible
        {
            get { return visible; }
            set
            {
                // Same rule as Inspectable: the per-item calls only run on a real change.
                if (visible != value)
                {
                    visible = value;
                    for (int i = 0; i < Collection.Count; i++)
                    {
                        Collection.MakeVisible(i, value);
                    }
                }
            }
        }

        /// <summary>
        ///   Gets or sets the display settings.
        /// </summary>
        /// <value>The display settings.</value>
        public IDisplaySettings DisplaySettings
        {
            get { return displaySettings; }
            set
            {
                // Null or any other settings type is ignored without error, and the current
                // settings stay as they were.
                var settings = value as PolygonDisplaySettings;
                if (settings != null)
                {
                    // The values are copied into the layer's own instance, so the object returned
                    // by the getter never changes identity. That instance is what each polygon is
                    // given below.
                    displaySettings.CopyFrom(settings);
                    // Unlike the flag setters, this pushes to every polygon even when the values
                    // are unchanged.
                    for (int i = 0; i < Collection.Count; i++)
                    {
                        Collection.SetDisplaySettings(i, DisplayModeOption.Normal, displaySettings);
                    }
                }
            }
        }

        /// <summary>
        ///   Gets or sets the highlight display settings.
        /// </summary>
        /// <value>The highlight display settings.</value>
        public IDisplaySettings HighlightDisplaySettings
        {
            get { return highlightDisplaySettings; }
            set
            {
                var settings = value as PolygonDisplaySettings;
                // Null or any other settings type is ignored, as in DisplaySettings.
                if (settings != null)
                {
                    highlightDisplaySettings.CopyFrom(settings);
                    for (int i = 0; i < Collection.Count; i++)
                    {
                        // Only the Highlight mode of each polygon is updated here. Normal-mode
                        // settings are left alone.
                        Collection.SetDisplaySettings(i, DisplayModeOption.Highlight, highlightDisplaySettings);
                    }
                }
            }
        }

        /// <summary>
        ///   Gets the collection.
        /// </summary>
        /// <value>The collection.</value>
        public PolygonCollection Collection
        {
            get { return collection; }
            private set { collection = value; }
        }

        /// <summary>
        ///   Gets or sets the tag.
        /// </summary>
        /// <value>The tag.</value>
        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        #endregion
    }
}
