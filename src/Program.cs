/*
 * Entry point that opens the configurator window on a single-threaded apartment thread, with
 * visual styles enabled.
 */
namespace _6450_0112_Configurator
{
    internal static class Program
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Cannot break up Main function.")]
        [System.STAThread]
        private static void Main()
        {
            try
            {
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                System.Windows.Forms.Application.Run(new MainForm());
            }
            catch (System.Exception e)
            {
                // Any exception escaping the form, including bridge initialization in the MainForm
                // constructor, is shown in a message box, and then the program exits.
                System.Windows.Forms.MessageBox.Show(e.Message, "Configuration Error");
            }
        }
    }
}
