using System.Windows.Forms;

namespace UserAdministrator2
{
    /// <summary>
    /// HeaderControl for lists (ListBox)
    /// </summary>
    partial class ListBoxHeaderControl : HeaderControl
    {
        /// <summary>
        /// Listbox draw item callback
        /// </summary>
        private HeaderControl.DrawItem itemDrawer = null;
        /// <summary>
        /// Constructor
        /// </summary>
        public ListBoxHeaderControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dynamic draw item callback
        /// Important DrawMode is updated
        /// </summary>
        public HeaderControl.DrawItem ItemDrawer
        {
            get { return itemDrawer; }
            set 
            { 
                // Owner drawing is switched on only while a callback is set, so clearing it brings
                // back the ListBox's own rendering instead of leaving items undrawn.
                itemDrawer = value;
                if (itemDrawer != null)
                {
                    listBox1.DrawMode = DrawMode.OwnerDrawFixed;
                }
                else
                {
                    listBox1.DrawMode = DrawMode.Normal;
                }
            }
        }

        /// <summary>
        /// Forwards draw item event to user function
        /// </summary>
        /// <param name="sender">Called object</param>
        /// <param name="e">Call information</param>
        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem fires only in an owner-draw mode, but the check keeps a callback cleared
            // during painting from being invoked as null.
            if (ItemDrawer != null)
            {
                ItemDrawer(sender, e);
            }
        }
    }
}
