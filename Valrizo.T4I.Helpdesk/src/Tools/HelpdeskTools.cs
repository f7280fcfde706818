using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using Valrizo.T4I.Helpdesk.Configuration;
using Valrizo.T4I.Types.Impl;

namespace Valrizo.T4I.Helpdesk.Tools
{
    public class HelpdeskTools
    {
        /// <summary>
        ///     Temp folder where inventor temporary files are stored.
        /// </summary>
        public static readonly string
            TempDirectoryT4I = Path.Combine(Path.GetTempPath(), "Valrizo", "T4I");

        /// <summary>
        ///     Helpdesk folder is created in temp folder, eg C:\Temp
        /// </summary>
        public static readonly string HelpdeskDirectory = Path.Combine(TempDirectoryT4I, "Helpdesk");

        private HelpdeskConfig c;

        #region Constructor

        public HelpdeskTools(HelpdeskConfig config) => c = config;

        #endregion

        #region Properties

        /// <summary>
        ///     Helpdesk Directoty info
        /// </summary>
        private DirectoryInfo HelpdeskDirectoryInfo => Directory.CreateDirectory(HelpdeskDirectory);

        #endregion

        #region Public Methods

        /// <summary>
        ///     Make screenshot
        /// </summary>
        public void CaptureImage(Point sourcePoint,
                                 Point destinationPoint,
                                 Rectangle selectionRectangle,
                                 string filePath)
        {
            using (var bitmap = new Bitmap(selectionRectangle.Width, selectionRectangle.Height))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.CopyFromScreen(sourcePoint, destinationPoint, selectionRectangle.Size);
                }

                bitmap.Save(filePath, ImageFormat.Jpeg);
            }
        }

        /// <summary>
        ///     Open default web browser application with the wetransfer web page.
        /// </summary>
        public void StartWeTransfer()
        {
            try
            {
                ShellTools.ShellStart(new ProcessStartInfo {FileName = "https://vendor.wetransfer.example", UseShellExecute = true});
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to start your web browser application.", ex);
            }

        }

        /// <summary>
        ///     Delete Helpdesk temp folder
        /// </summary>
        public void DeleteHelpdeskFolder() => HelpdeskDirectoryInfo.Delete(true);

        /// <summary>
        ///     Make screenshot from the Inventor application window
        /// </summary>
        /// <param name="iApp"></param>
        public void InventorWindowCapture(Inventor.Application iApp)
        {
            Thread.Sleep(250);
            var r = new Rectangle(iApp.Left, iApp.Top, iApp.Width, iApp.Height);
            var p = new Point(iApp.Left, iApp.Top);

            CaptureImage(p, Point.Empty, r, ScreenShotFileName());
        }

        /// <summary>
        ///     Open Helpdesk folder in temp folder
        /// </summary>
        public void OpenHelpdeskFolder()
        {
            var info = HelpdeskDirectoryInfo;
            var windowsPath = Environment.GetEnvironmentVariable("WINDIR");
            var explorer = Path.Combine(windowsPath, "explorer.exe");
            var process = new Process {StartInfo = {FileName = explorer, Arguments = info.FullName}};
            process.Start();
        }

        /// <summary>
        ///     Open Helpdesk url from config
        /// </summary>
        public void OpenHelpdeskWeb() => ShellTools.ShellStart(new ProcessStartInfo
            {
                FileName = c.HelpdeskUrl,
                UseShellExecute = true
            });

        public void OpenHelpWebpage() => ShellTools.ShellStart(new ProcessStartInfo
            {
                FileName = "https://help.vendor.example/t4i",
                UseShellExecute = true
            });

        /// <summary>
        ///     Sceenshot from primary screen to Helpdesk folder in temp
        /// </summary>
        public void ScreenCapture()
        {
            Thread.Sleep(250);
            var rect = Screen.GetBounds(Screen.GetBounds(Point.Empty));
            CaptureImage(Point.Empty, Point.Empty, rect, ScreenShotFileName());
        }

        /// <summary>
        ///     Zip together Helpdesk folder content and create a new zip file nex to Helpdesk folder
        /// </summary>
        public void ZipHelpdeskFolder()
        {
            var newZipFileName = string.Format("Helpdesk_{0:yyyyMMdd-HHmmss}.zip", DateTime.Now);
            var zipPath = Path.Combine(TempDirectoryT4I, newZipFileName);
            if (File.Exists(zipPath)) File.Delete(zipPath);
            ZipFile.CreateFromDirectory(HelpdeskDirectoryInfo.FullName, zipPath);
        }

        /// <summary>
        ///  Ask country or server if we don't know which one
        /// </summary>
        public static void CheckAndUpdateSupportCountry(HelpdeskConfig config)
        {
            var needsCountry = string.IsNullOrWhiteSpace(config.HelpdeskUrl)
                               || string.IsNullOrWhiteSpace(config.TeamViewerQsUrl);
            if (!needsCountry) return;

            var dlg = new SelectSupportCountryDlg {config = config};
            dlg.ShowDialog();
        }

        /// <summary>
        ///  Ask country or server if we don't know which one
        /// </summary>
        public void CheckAndUpdateSupportCountry()
        {
            CheckAndUpdateSupportCountry(c);
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///     Screenshot file name in Helpdesk folder
        /// </summary>
        private string ScreenShotFileName()
        {
            var folder = HelpdeskDirectoryInfo.FullName;
            var prefix = c.ScreenCapturePrefix;
            for (var i = 0; i < 999; i++)
            {
                var file = string.Format("{0}{1:0##}.jpg", prefix, i);
                var path = Path.Combine(folder, file);
                if (!File.Exists(path))
                    return path;
            }

            throw new IndexOutOfRangeException("Too many images in folder");
        }

        #endregion
    }
}
