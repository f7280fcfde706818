/*
 * Starts TeamViewer QuickSupport and downloads it when needed. Start looks for a runnable copy in
 * a fixed order: first an extracted TeamViewer.exe under the temp folder, then TeamViewerQS.exe in
 * the user's Downloads folder, then the copy this class downloads into its own temp folder. If
 * none qualifies, it throws FileNotFoundException. TryDownload fills that last location from the
 * configured URL and falls back to a built-in URL, so a successful download gives Start its third
 * candidate. CookieAwareWebClient is a WebClient that keeps cookies between its own requests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using Valrizo.T4I.Helpdesk.Configuration;
using Valrizo.T4I.Types.Impl;
using log4net;
using static Valrizo.T4I.Helpdesk.Properties.Resources;

namespace Valrizo.T4I.Helpdesk.Tools
{
    public class TeamViewerLauncher
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly HelpdeskConfig config;
        /// <summary>
        /// Fallback source used by TryDownload when the download from the configured
        /// TeamViewerQsUrl throws.
        /// </summary>
        private readonly string defaultTeamViewerDownloadUrl = "https://download.teamviewer.com/download/TeamViewerQS.exe";
        /// <summary>
        /// First candidate in Start; this class only checks for and runs a file here and never
        /// writes it.
        /// </summary>
        private readonly string extractedTeamViewerExe = Path.Combine(Path.GetTempPath(), @"TeamViewer\TeamViewer.exe");

        /// <summary>
        /// Download target folder; TryDownload creates it and saves TeamViewerQS.exe inside it (see
        /// TeamViewerQsExe).
        /// </summary>
        private readonly string teamViewerDirectoryName =
            Path.Combine(Path.GetTempPath(), @"Valrizo\T4I\TeamViewerQS");

        private readonly string teamViewerQsExeFileName = "TeamViewerQS.exe";

        public TeamViewerLauncher(HelpdeskConfig config) => this.config = config;
        /// <summary>
        /// Resolved through the shell known-folder lookup, so a localized or relocated Downloads
        /// folder is still found.
        /// </summary>
        public string DownloadedTeamViewerExe =>
            Path.Combine(KnownFolders.GetPath(KnownFolder.Downloads), teamViewerQsExeFileName);

        private bool Downloaded => File.Exists(TeamViewerQsExe);

        private string TeamViewerDownloadUrl => config.TeamViewerQsUrl;

        private string TeamViewerQsExe => Path.Combine(teamViewerDirectoryName, teamViewerQsExeFileName);

        public void OpenDownloadPage()
        {
            try
            {
                ShellTools.ShellStart(new ProcessStartInfo(TeamViewerDownloadUrl) {UseShellExecute = true});
            }
            catch (Exception e)
            {
                Log.Error("Open download page failed: " + TeamViewerDownloadUrl, e);
            }
        }

        /// <summary>
        ///     Start TeamViewer from the extracted, the downloaded or the previously downloaded TeamViewerQS.exe.
        /// </summary>
        /// <exception cref="Exception"></exception>
        public void Start()
        {
            // The first existing candidate with an MZ header wins; if starting it fails, the error
            // is logged and rethrown rather than falling through to the next candidate.
            if (File.Exists(extractedTeamViewerExe) && IsExecutable(extractedTeamViewerExe)) //previously extracted version
            {
                try
                {
                    Process.Start(extractedTeamViewerExe);
                }
                catch (Exception e)
                {
                    Log.Error("Extracted TeamViewer: " + StartTeamViewerFailed + "\r\n" + e.Message);
                    throw;
                }
            }
            else if (File.Exists(DownloadedTeamViewerExe) && IsExecutable(DownloadedTeamViewerExe)) //version in Downloads folder
            {
                try
                {
                    Process.Start(DownloadedTeamViewerExe);
                }
                catch (Exception e)
                {
                    Log.Error("Downloaded TeamViewer: " + StartTeamViewerFailed + "\r\n" + e.Message);
                    throw;
                }
            }
            else if (File.Exists(TeamViewerQsExe) && IsExecutable(TeamViewerQsExe))
            {
                try
                {
                    var process = Process.Start(TeamViewerQsExe);
                    // Blocks the caller for at most three seconds; Process.Start can return null,
                    // hence the null check.
                    process?.WaitForExit(3000);
                }
                catch (Exception e)
                {
                    Log.Error("Compressed TeamViewer: " + StartTeamViewerFailed + "\r\n" + e.Message);
                    throw;
                }
            }
            else
            {
                Log.Warn("TeamViewerQS " + TeamViewerQsExe + " not found.");
                // Reached when none of the three files exists with an MZ header; the exception
                // names only the download path.
                throw new FileNotFoundException("File not found", TeamViewerQsExe);
            }
        }

        /// <summary>
        ///     Download file from the configured url, or from the default url if that fails.
        /// </summary>
        /// <returns>
        ///     True when TeamViewerQS.exe is ready to execute
        /// </returns>
        /// <exception cref="Exception"></exception>
        public bool TryDownload()
        {
            // The folder must exist first, because DownloadFile does not create missing
            // directories.
            CreateTargetDirectory();

            var proxyObj = WebRequest.DefaultWebProxy;
            // Requests through the system proxy carry the logged-on user's credentials, so an
            // authenticating proxy can be passed.
            proxyObj.Credentials = CredentialCache.DefaultCredentials;
            var webClient = new WebClient {Proxy = proxyObj};
            try
            {
                // Any failure here is logged and the default URL is tried with the same client;
                // only a second failure propagates.
                webClient.DownloadFile(TeamViewerDownloadUrl, TeamViewerQsExe);
            }
            catch (Exception e)
            {
                Log.Error("Download TeamViewer Failed from: '" + TeamViewerDownloadUrl + "'", e);
                try
                {
                    webClient.DownloadFile(
                                           defaultTeamViewerDownloadUrl,
                                           TeamViewerQsExe);
                }
                catch (Exception exception)
                {
                    Log.Error("Download TeamViewer Failed from: '" + defaultTeamViewerDownloadUrl + "'", exception);
                    throw;
                }
            }

            // A DownloadFile call that does not throw is not enough; the saved file must also
            // start with MZ.
            return File.Exists(TeamViewerQsExe) && IsExecutable(TeamViewerQsExe);
        }

        private void CreateTargetDirectory()
        {
            try
            {
                Directory.CreateDirectory(teamViewerDirectoryName);
            }
            catch (Exception e)
            {
                Log.Error("Create target directory " + teamViewerDirectoryName + "\r\n" + e.Message);
                throw;
            }
        }

        private void DeletePreviouslyDownloadedVersion()
        {
            try
            {
                if (Downloaded) File.Delete(TeamViewerQsExe);
            }
            catch (Exception e)
            {
                Log.Error("Delete file " + TeamViewerQsExe + " failed.\r\n" + e.Message);
            }
        }

        /// <summary>
        /// Checks only the two-byte 'MZ' signature that begins Windows executables; an empty file
        /// reads -1 and gives false, and a file that cannot be opened throws.
        /// </summary>
        private bool IsExecutable(string fileName)
        {
            var valid = false;
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // && short-circuits, so the second byte is read only when the first is 'M'.
                valid = stream.ReadByte() == 'M' && stream.ReadByte() == 'Z';
                stream.Close();
            }
            return valid;
        }
    }

    /// <summary>
    /// Reuses one CookieContainer per instance, so cookies set by one response are sent with later
    /// requests from the same client.
    /// </summary>
    public class CookieAwareWebClient : WebClient
    {
        private readonly CookieContainer cookieContainer = new CookieContainer();

        protected override WebRequest GetWebRequest(Uri address)
        {
            // Cookies are attached only when the base request is an HttpWebRequest; other request
            // types are returned unchanged.
            var request = base.GetWebRequest(address);

            // ReSharper disable once MergeCastWithTypeCheck
            if (request is HttpWebRequest) ((HttpWebRequest) request).CookieContainer = cookieContainer;

            return request;
        }
    }
}
