/*
 * Starts TeamViewer from a launcher built from the helpdesk config, with a progress bar showing
 * each stage. If the executable is missing, it tries a download and starts again, or opens the
 * download page when the download returns false. Every other failure is logged, shown to the user
 * and rethrown. The progress bar is closed on every path.
 */
using Valrizo.T4I.Helpdesk.Tools;
using Valrizo.T4I.Types.Impl;
using Valrizo.T4I.Types.Interfaces;
using Inventor;

using log4net;

using System;
using System.IO;
using System.Reflection;

namespace Valrizo.T4I.Helpdesk.Commands
{
    class StartTeamViewerCmd : T4ICommand
    {
        private readonly HelpdeskConfig config;

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public StartTeamViewerCmd(IModuleServer moduleServer, HelpdeskConfig config) : base(moduleServer, true)
        {
            this.config = config;
        }

        protected override void ExecuteCommand(NameValueMap context)
        {
            HelpdeskTools.CheckAndUpdateSupportCountry(config);
            var teamViewerLauncher = new TeamViewerLauncher(config);

            // The Inventor arguments are: not in the status bar, four steps, not cancelable.
            var progressBar = ThisApplication.CreateProgressBar(false, 4, "Starting TeamViewer", false);
            progressBar.Message = "Starting...";
            progressBar.UpdateProgress();

            try
            {
                StartTeamViewer(progressBar, teamViewerLauncher);
            }
            catch (FileNotFoundException ex)
            {
                log.Warn("TeamViewer executable not found", ex);

                try
                {
                    // An exception raised in this catch block is not seen by the sibling catch
                    // (Exception) below. The nested handler therefore reports it, so each failure
                    // is reported once.
                    var downloaded = DownloadTeamViewer(progressBar, teamViewerLauncher);
                    if (downloaded)
                    {
                        StartTeamViewer(progressBar, teamViewerLauncher);
                    }
                    else
                    {
                        teamViewerLauncher.OpenDownloadPage();
                    }
                }
                catch (Exception exc)
                {
                    HandleTeamViewerException(exc);
                    // Rethrows after reporting, so the caller still sees the failure. The finally
                    // block still closes the progress bar.
                    throw;
                }
            }
            catch (Exception ex)
            {
                HandleTeamViewerException(ex);
                throw;
            }
            finally
            {
                progressBar.Close();
            }
        }

        private static bool DownloadTeamViewer(ProgressBar progressBar, TeamViewerLauncher teamViewerLauncher)
        {
            progressBar.Message = "Downloading...";
            progressBar.UpdateProgress();

            return teamViewerLauncher.TryDownload();
        }

        /// <summary>
        /// Logs the full exception, then shows only its message in a prompt titled for TeamViewer.
        /// </summary>
        private void HandleTeamViewerException(Exception ex)
        {
            log.Error("Start TeamViewer failed", ex);

            Valrizo.EvneRa.InventorCommon.InventorUI.PromptBox.Show(ThisApplication, ex.Message, "Be.Smart TeamViewer");
        }

        /// <summary>
        /// Reused for the first attempt and for the retry after a download. Each call resets the
        /// progress message to the starting stage.
        /// </summary>
        private static void StartTeamViewer(ProgressBar progressBar, TeamViewerLauncher teamViewerLauncher)
        {
            progressBar.Message = "Starting...";
            progressBar.UpdateProgress();

            teamViewerLauncher.Start();
        }
    }
}
