/*
 * Extracts every .zip archive found beside the running program into that same folder, deletes each
 * archive, then closes the window. The folder comes from getPathLocation, which both unzipData and
 * Decompress call. Extraction uses the Windows Shell COM object. Any failure is rethrown as a new
 * Exception carrying the inner message.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;


namespace unzipexe
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Extraction runs inside the constructor, so the window closes before it is shown, and
            // any exception leaves the constructor.
            unzipData();
        }

        public void getPathLocation(ref string ExecutablePath)
        {
            try
            {
                string sExecutablePathName = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                ExecutablePath = System.IO.Path.GetDirectoryName(sExecutablePathName);
            }
            catch (Exception exError)
            {
                throw new Exception("Error Occurred in AuditAdapter.getXMLDocumentFromXMLTemplate()" + exError.Message);
            }
        }

        public void unzipData()
        {
            try
            {
                string exePath = string.Empty;
                getPathLocation(ref exePath);
                DirectoryInfo dirinfo = new DirectoryInfo(exePath);
                // Only the top folder is searched; with no archives the loop is skipped and the
                // window still closes.
                foreach (FileInfo fi in dirinfo.GetFiles("*.zip"))
                {
                    Decompress(fi);
                }
                this.Close();
            }
            catch (Exception exError)
            {
                throw new Exception("Error Occurred in AuditAdapter.getXMLDocumentFromXMLTemplate()" + exError.Message);
            }
            

        }

        public void Decompress(FileInfo fi)
        {
            string exePath = string.Empty;
            getPathLocation(ref exePath);
            try
            {
                Shell32.Shell objShell = new Shell32.Shell();

                Shell32.Folder archiveFolder = objShell.NameSpace(fi.FullName);

                Shell32.Folder destinationFolder = objShell.NameSpace(exePath);

                // Flag 4 hides the shell's progress dialog. The items of the archive are copied
                // into the program's folder.
                destinationFolder.CopyHere(archiveFolder.Items(), 4);
                // The archive is deleted only if CopyHere returns without throwing.
                fi.Delete();
            }
            catch(Exception exError)
            {
                throw new Exception("Error Occurred in AuditAdapter.getXMLDocumentFromXMLTemplate()" + exError.Message);
            }

        }
    }
}
