using System.Reflection;
using System.Windows.Forms;

namespace Converter
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Control.DoubleBuffered is protected, so it is set through reflection.
        /// </summary>
        public static void DoubleBuffered(this Control control, bool enable)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, enable, null);
        }
    }
}
