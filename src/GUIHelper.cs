using System.Drawing;
using System.Windows.Forms;

namespace UserAdministrator2
{
    /// <summary>
    /// Drawing shared by the lists of function right groups and data access groups.
    /// </summary>
    class GUIHelper
    {
        /// <summary>
        /// The image of a data access group node; a blank placeholder, as no art exists.
        /// </summary>
        public static Image DataAccessGroupImage
        {
            get { return new Bitmap(16, 16); }
        }

        public static void DrawFunctionGroup(object sender, DrawItemEventArgs e)
        {
            DrawName(sender, e);
        }

        public static void DrawDataAccessGroup(object sender, DrawItemEventArgs e)
        {
            DrawName(sender, e);
        }

        /// <summary>
        /// Draws the Name of one ListBox item, a selected item on UISettings.SelectionBrush.
        /// </summary>
        private static void DrawName(object sender, DrawItemEventArgs e)
        {
            ListBox listBox = (ListBox)sender;
            if (e.Index < 0)
            {
                return;
            }
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                e.Graphics.FillRectangle(UISettings.SelectionBrush, e.Bounds);
            }
            else
            {
                using (Brush background = new SolidBrush(listBox.BackColor))
                {
                    e.Graphics.FillRectangle(background, e.Bounds);
                }
            }
            string name = ((IUserAdministratorDataObject)listBox.Items[e.Index]).Name;
            TextRenderer.DrawText(e.Graphics, name, e.Font, e.Bounds, listBox.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
