using System;
using System.Windows.Forms;
using GeneralClass;
using SystemClass;
namespace Example
{
    /// <summary>
    /// Short use of GlobalError: a message filled with the two command-line arguments, an error
    /// logged and shown in the detail dialog, and a Yes/No question.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            General.gblstrExecutableDir = Application.StartupPath;
            General.gblstrRGProductName = "Example";
            GlobalError.AddDefaultData();

            Console.WriteLine(GlobalError.GetMessage("MachineLoged", args[0], args[1]));
            GlobalError.ErrorHandling(106, new Exception("Disk full"), true, "Saving the bill failed", "Example");
            Console.WriteLine(GlobalError.ShowYesNoMsg("DBNtExDefData", "Example") ? "Yes" : "No");
        }
    }
}
