/*
 * Stand-in for the DevExpress WinForms assembly, which is commercial and not served here: only the
 * members the library names. XtraMessageBox shows its message through System.Windows.Forms, and
 * CurrencyDataController holds the process-wide threading-detection switch.
 */
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace DevExpress.Data
{
    public static class CurrencyDataController
    {
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}
