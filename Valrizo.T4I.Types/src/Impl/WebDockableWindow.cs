/*
 * Hosts a web page in an Inventor dockable window. Create finds or adds a browser dialog by
 * internal name, clears its frame styles, loads Url, and embeds the dialog in a new dockable
 * window. Subclasses supply the names and the address. Create must run before NavigateToUrl or
 * Show, which use the fields it sets.
 */
using System;

namespace Valrizo.T4I.Types.Impl
{
    public abstract class WebDockableWindow
    {
        protected readonly Inventor.Application ThisApplication;
        protected readonly Interfaces.IModuleServer ModuleServer;
        private Inventor.DockableWindow dockableWindow;
        private Inventor.WebBrowserDialog webBrowserDialog;
        public abstract string DockableWindowDisplayName { get; }
        public abstract string DockableWindowInternalName { get; }
        public abstract string Url { get; }
        public abstract string WebBrowserDialogInternalName { get; }

        protected WebDockableWindow(Inventor.Application inventor, Interfaces.IModuleServer moduleServer)
        {
            this.ThisApplication = inventor;
            this.ModuleServer = moduleServer;
        }

        public void Create(bool visible = true)
        {
            // The indexer throws when no dialog has this name; the catch turns that into null so
            // the next line adds a new dialog.
            try { webBrowserDialog = ThisApplication.WebBrowserDialogs[WebBrowserDialogInternalName]; } catch { webBrowserDialog = null; }
            webBrowserDialog = webBrowserDialog ?? ThisApplication.WebBrowserDialogs.Add(WebBrowserDialogInternalName, false);
            
            // Clears the caption, system menu, sizing frame and minimise/maximise box bits, so the
            // dialog sits in the dock without a frame of its own.
            WindowTools.ApplyWindowStyle(new IntPtr(webBrowserDialog.HWND), WindowTools.WS_OVERLAPPEDWINDOW);

            webBrowserDialog.WindowState = Inventor.WindowsSizeEnum.kNoSize;
            
            NavigateToUrl();

            dockableWindow = ThisApplication.UserInterfaceManager.DockableWindows.Add(ModuleServer.ClientId,
                DockableWindowInternalName, DockableWindowDisplayName);

            dockableWindow.AddChild(webBrowserDialog.HWND);

            // When IsCustomized is true, the visibility and the right-dock default below are not
            // applied.
            if (!dockableWindow.IsCustomized)
            {
                dockableWindow.Visible = visible;
                dockableWindow.SetDockingState(Inventor.DockingStateEnum.kDockRight);
            }
        }

        public void NavigateToUrl()
        {
            webBrowserDialog.Navigate(Url);
        }

        public void Remove()
        {
            try
            {
                // Errors are swallowed; if Delete2 throws, the field keeps its old window.
                dockableWindow?.Delete2(true);
                dockableWindow = null;
            }
            catch{}
        }

        public bool Show()
        {
            // Returns whether the window was visible before this call made it visible.
            var wasVisible = dockableWindow.Visible;
            dockableWindow.Visible = true;
            return wasVisible;
        }
    }
}
