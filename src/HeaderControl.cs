/*
 * A user control that shows a section title, a collapse button, a content area that hosts one
 * child control and a filter control at the bottom. Filter text changes arrive from the filter
 * control, are stored in CurrentFilterValue and are then passed on through a static event.
 * Collapsing moves the splitter of the SplitContainer that holds this control and saves the old
 * splitter distance so the next click can restore it. The Model setter hands the same model to the
 * filter control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserAdministrator2
{
    /// <summary>
    /// Class that implements the header on the left side of the screen. Contains 
    /// a label which shows the section header. Furhtermore it has a collapse 
    /// button, which reduces the height of the header section.
    /// </summary>
    public partial class HeaderControl : UserControl
    {
        public delegate void FilterValueChangedHandler(object sender, FilterValueChangedEventArgs args);

        public string CurrentFilterValue { get; private set; }

        /// <summary>
        /// Static, so one subscription receives filter changes from every HeaderControl instance;
        /// the sender is the HeaderControl, not the filter control.
        /// </summary>
        public static event FilterValueChangedHandler FilterValueChangedEvent;

        public void OnFilterValueChanged(object sender, FilterValueChangedEventArgs args)
        {
            // Stored before the event is raised, so a handler that reads CurrentFilterValue from
            // the sender already sees the new text.
            this.CurrentFilterValue = args.CurrentFilterText;
            if (FilterValueChangedEvent != null)
            {
                FilterValueChangedEvent(this, args);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HeaderControl()
        {
            this.InitializeComponent();
            this.CurrentFilterValue = "";
            // Wired after InitializeComponent because filterControl only exists once the designer
            // code has created it.
            this.filterControl.FilterValueChanged += OnFilterValueChanged;
        }

        /// <summary>
        /// Culture changed handler.
        /// </summary>
        public void CultureChanged()
        {
            this.filterControl.CultureChanged();
        }

        #region collapse

        /// <summary>
        /// Splitter distance saved when collapsing and written back when restoring; it stays 0
        /// until the first collapse.
        /// </summary>
        private int originalSize;

        private bool IsMinimized(Panel panel)
        {
            return panel.Size.Height <= 35;
        }

        private SplitContainer ParentSplitContainer
        {
            get
            {
                // Requires this control to sit directly in a SplitterPanel; any other parent makes
                // the cast yield null and the Parent access throws.
                return (this.Parent as SplitterPanel).Parent as SplitContainer;
            }
        }

        /// <summary>
        /// In Panel1 the splitter moves to 35 pixels from the top, so only the header strip stays
        /// visible. In Panel2 it moves to Height - 35, for example 565 in a 600-pixel container, so
        /// a 35-pixel strip stays at the bottom.
        /// </summary>
        private void setCollapsed(bool collapse)
        {
            if (collapse)
            {
                // hide
                if (ParentSplitContainer.Panel1 == this.Parent as SplitterPanel)
                {
                    originalSize = ParentSplitContainer.SplitterDistance;
                    ParentSplitContainer.SplitterDistance = 35;
                }
                else
                {
                    originalSize = ParentSplitContainer.SplitterDistance;
                    ParentSplitContainer.SplitterDistance = ParentSplitContainer.Height - 35;
                }

                collapseButton.Text = "v";
            }
            else
            {
                // Restore
                this.collapseButton.Text = "^";
                ParentSplitContainer.SplitterDistance = originalSize;
            }
        }

        #endregion collapse

        #region handlers

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The click handler uses this to choose a direction: a content panel of height exactly 0
        /// counts as collapsed and the click restores; any other height makes the click collapse.
        /// </summary>
        private bool Collapsed
        {
            get
            {
                return contentPanel.Size.Height == 0;
            }
        }

        private void collapseButton_Click(object sender, EventArgs e)
        {
            setCollapsed(!Collapsed);
        }

        #endregion handlers

        #region properties

        internal UserAdministratorModel Model
        {
            get
            {
                return model;
            }
            set
            {
                model = value;
                // Passed on so the filter control and the header work on the same model.
                filterControl.Model = model;
            }
        }

        public string Title
        {
            get
            {
                return headerLabel.Text;
            }
            set
            {
                // Auto-size lets the label grow past its designer width of 50 to fit the new text.
                headerLabel.AutoSize = true;
                headerLabel.Text = value;
                headerLabel.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        public Panel ContentPanel
        {
            get
            {
                return contentPanel;
            }
        }

        /// <summary>
        /// The content panel holds at most one hosted control set through here. The getter returns
        /// its first child, or null when it is empty.
        /// </summary>
        public Control Control
        {
            get
            {
                if (contentPanel.Controls.Count == 0)
                {
                    return null;
                }
                else
                {
                    return contentPanel.Controls[0] as Control;
                }
            }

            set
            {
                // Earlier controls are removed from the panel but not disposed; a null value just
                // leaves the panel empty.
                contentPanel.Controls.Clear();
                if (value != null)
                {
                    contentPanel.Controls.Add(value);
                    value.Dock = DockStyle.Fill;
                    value.Visible = true;
                }
            }
        }

        public bool CollapseButtonVisible
        {
            get
            {
                return this.collapseButton.Visible;
            }
            set
            {
                this.collapseButton.Visible = value;
            }
        }

        private UserAdministratorModel model;
        #endregion
    }

    public class FilterValueChangedEventArgs : System.EventArgs
    {
        public FilterValueChangedEventArgs()
        {
            // Starts as an empty string, so handlers never see null unless a caller sets it.
            this.CurrentFilterText = "";
        }

        public string CurrentFilterText { get; set; }
    }
}
