/*
 * The File menu and a start-up folder path both lead to LoadDatabase. It has odxFactory read the
 * database into a local uOdx and keeps the result only when the read works and gives an object. It
 * then stores it in FOdx, hands its JSON data object to both tab views and puts the path in the
 * window title. Exceptions from the factory are caught and reported through ShowMessage, a static
 * delegate that other code can swap for another reporter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NormeRen
{
    /// <summary>
    /// Main window: opens a diagnostic database (an .odx file, a .pdx package or a folder of .odx
    /// files) and shows it in the diagnostic layers and COMPARAM-SPEC views.
    /// </summary>
    public class frmODXParser : Form
    {
        /// <summary>
        /// Tells the user why a load failed; a message box unless replaced.
        /// </summary>
        public static Action<string> ShowMessage = AText => MessageBox.Show(AText, "ODXParser");

        /// <summary>
        /// The database shown; null until a load succeeds.
        /// </summary>
        public uOdx FOdx;

        public frmODXParser()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Calling the base first raises the Load event for its handlers before the start-up
            // database is read.
            base.OnLoad(e);
            // A folder given on the command line is loaded as batch mode loads it.
            if (utilGlobal.StartupFibexFilePath != "")
                LoadDatabase(utilGlobal.StartupFibexFilePath, false);
        }

        /// <summary>
        /// Loads a file or package (AIsPackageFile true) or a folder of .odx files and shows it.
        /// On failure the user is told, and the views and FOdx keep what they had.
        /// </summary>
        public bool LoadDatabase(string ADatabasePath, bool AIsPackageFile)
        {
            uOdx LOdx = null;
            int LVersion = 0;
            try
            {
                // A false return and a null LOdx are both treated as failure and give the same
                // message.
                if (!odxFactory.LoadDiagnosticDatabase(ref LOdx, AIsPackageFile, ADatabasePath, ref LVersion) || LOdx == null)
                {
                    ShowMessage("Destination ODX Load is null");
                    return false;
                }
            }
            catch (Exception ex)
            {
                ShowMessage("Error Message:" + ex.Message);
                return false;
            }

            // Reached only after a successful load; the diagnostic layers view, then the
            // COMPARAM-SPEC view, each load from the same JSON data object.
            FOdx = LOdx;
            uDiagLayers.LoadComParamUI(FOdx.FOdxJsonDataObject);
            uComParameter.LoadComParamUI(FOdx.FOdxJsonDataObject);
            Text = "ODXParser - " + ADatabasePath;
            return true;
        }

        private void miOpenFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "ODX database (*.odx;*.pdx)|*.odx;*.pdx";
                // The chosen file always goes through the package path (AIsPackageFile true),
                // whether it ends in .odx or .pdx.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    LoadDatabase(dlg.FileName, true);
            }
        }

        private void miOpenFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // A folder loads with AIsPackageFile false, the same way as a start-up folder
                // path.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    LoadDatabase(dlg.SelectedPath, false);
            }
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds a File menu with three items and a tab control with one page per view, each view
        /// filling its page; layout stays suspended while controls are added and is resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            msMain = new MenuStrip();
            miFile = new ToolStripMenuItem();
            miOpenFile = new ToolStripMenuItem();
            miOpenFolder = new ToolStripMenuItem();
            miExit = new ToolStripMenuItem();
            tcViews = new TabControl();
            tpDiagLayers = new TabPage();
            tpComParameter = new TabPage();
            uDiagLayers = new uDiagnosticLayers();
            uComParameter = new uCOMParameter();
            msMain.SuspendLayout();
            tcViews.SuspendLayout();
            tpDiagLayers.SuspendLayout();
            tpComParameter.SuspendLayout();
            SuspendLayout();
            //
            // msMain
            //
            msMain.Items.AddRange(new ToolStripItem[] { miFile });
            msMain.Name = "msMain";
            miFile.DropDownItems.AddRange(new ToolStripItem[] { miOpenFile, miOpenFolder, miExit });
            miFile.Name = "miFile";
            miFile.Text = "&File";
            miOpenFile.Name = "miOpenFile";
            miOpenFile.Text = "Open &file (.odx, .pdx)...";
            miOpenFile.Click += new EventHandler(miOpenFile_Click);
            miOpenFolder.Name = "miOpenFolder";
            miOpenFolder.Text = "Open f&older...";
            miOpenFolder.Click += new EventHandler(miOpenFolder_Click);
            miExit.Name = "miExit";
            miExit.Text = "E&xit";
            miExit.Click += new EventHandler(miExit_Click);
            //
            // tcViews
            //
            tcViews.Controls.Add(tpDiagLayers);
            tcViews.Controls.Add(tpComParameter);
            tcViews.Dock = DockStyle.Fill;
            tcViews.Name = "tcViews";
            tpDiagLayers.Controls.Add(uDiagLayers);
            tpDiagLayers.Name = "tpDiagLayers";
            tpDiagLayers.Text = "Diagnostic Layers";
            tpComParameter.Controls.Add(uComParameter);
            tpComParameter.Name = "tpComParameter";
            tpComParameter.Text = "COMPARAM-SPEC";
            uDiagLayers.Dock = DockStyle.Fill;
            uDiagLayers.Name = "uDiagLayers";
            uComParameter.Dock = DockStyle.Fill;
            uComParameter.Name = "uComParameter";
            //
            // frmODXParser
            //
            ClientSize = new Size(1000, 640);
            Controls.Add(tcViews);
            Controls.Add(msMain);
            MainMenuStrip = msMain;
            Name = "frmODXParser";
            Text = "ODXParser";
            msMain.ResumeLayout(false);
            msMain.PerformLayout();
            tcViews.ResumeLayout(false);
            tpDiagLayers.ResumeLayout(false);
            tpComParameter.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private MenuStrip msMain;
        private ToolStripMenuItem miFile;
        private ToolStripMenuItem miOpenFile;
        private ToolStripMenuItem miOpenFolder;
        private ToolStripMenuItem miExit;
        private TabControl tcViews;
        private TabPage tpDiagLayers;
        private TabPage tpComParameter;
        private uDiagnosticLayers uDiagLayers;
        private uCOMParameter uComParameter;
    }
}
