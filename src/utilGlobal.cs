/*
 * Holds one shared, writable static path string that starts out empty.
 */
using System.Windows.Forms;


namespace NormeRen
{
    public class utilGlobal
    {

        public static string StartupFibexFilePath = "";
    }
}
