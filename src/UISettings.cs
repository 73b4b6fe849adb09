using System.Drawing;

namespace UserAdministrator2
{
    /// <summary>
    /// Shared colors and brush for forms and controls: light gray form backgrounds, a lighter gray
    /// (238, 238, 238) for controls, and a light gray selection brush.
    /// </summary>
    class UISettings
    {

        public static Color FormBackgroundColor
        {
            get 
            {
                return (Color.FromKnownColor(KnownColor.LightGray)); 
            }
        }
        
        public static Color ControlBackgroundColor
        {
            get 
            {
                return (Color.FromArgb(238,238,238)); 
            }
        }

        public static Brush SelectionBrush
        {
            get 
            {
                return (Brushes.LightGray); 
            }
            
        }
        
    }
}
