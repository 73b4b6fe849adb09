using System.Drawing;

namespace UserAdministrator2.Properties
{
    /// <summary>
    /// The program's images. No art exists for them: each is a blank placeholder of its size.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap HeaderBack
        {
            get { return new Bitmap(226, 26); }
        }

        internal static Bitmap HeaderBackL
        {
            get { return new Bitmap(10, 26); }
        }

        internal static Bitmap HeaderBackR
        {
            get { return new Bitmap(10, 26); }
        }

        internal static Bitmap AddFunctionGroup
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap Delete
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
