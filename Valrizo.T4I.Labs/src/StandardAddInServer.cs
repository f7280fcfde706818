using System;
using System.Runtime.InteropServices;
using Valrizo.EvneRa.InventorCommon;
using Valrizo.EvneRa.InventorCommon.InventorUI;
using Inventor;

namespace Valrizo.T4I.Labs
{
    /// <summary>
    /// This GUID equals T4ILabsExtension.ClientId, which ties the module to this add-in
    /// registration.
    /// </summary>
    [Guid("93d490e0-9729-40e3-a6a2-7198055f7154")]
    public class StandardAddInServer :
        ApplicationAddInServer
    {

   
        // This ClientId is used to listen to the commands of the T4I application
        private const string T4IClientId = "{0e77709f-2dfa-4e12-960d-836f654a3f78}";
        // Private fields referencing the Inventor application
        private Application inventor;
        private T4ILabsExtension labsExtension;

        public StandardAddInServer()
        {
        }

        #region ApplicationAddInServer Members

        public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            // Store a reference to the Inventor application
            inventor = addInSiteObject.Application;

            // Subscribe to Inventor command events
            labsExtension = new T4ILabsExtension();

            // If T4I is missing or T4I is disabled then Labs extension has to be either loaded with Labs client id or unloaded
            ApplicationAddIn t4iAddin;
            // get_ItemById throws when the id is unknown, so the exception is turned into a null
            // add-in.
            try
            {
                t4iAddin = inventor.ApplicationAddIns.get_ItemById(T4IClientId);

            }
            catch (Exception)
            {
                t4iAddin = null;
            }  
                    

            if (t4iAddin == null || !(t4iAddin.Automation is Types.Interfaces.IExtensionLoader))
            {
                var msg = "T4I Labs is an extension for T4I. This addin can't be loaded independently.";
                // We have to show this because the regular Windows handler function is called after the Inventor has booted
                PromptBox.Show(inventor, msg, "",  System.Windows.Forms.MessageBoxButtons.OK,
                                   System.Windows.Forms.MessageBoxIcon.None,
                                   System.Windows.Forms.MessageBoxDefaultButton.Button1, 0, null);
                // Throwing makes Inventor fail the load, so the add-in does not stay half
                // activated without T4I.
                throw new ApplicationException(msg);
            }

            // If T4I is loaded, then load the addin as a module
            (t4iAddin.Automation as Types.Interfaces.IExtensionLoader).LoadExtension(labsExtension);

        }

        /// <summary>
        /// labsExtension is set before the T4I check in Activate, so it exists here even if that
        /// check threw.
        /// </summary>
        public void Deactivate()
        {
            labsExtension.Deactivate();

            // Release objects.
            inventor = null;

            // Run the garbage collector to make sure the module is released
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public void ExecuteCommand(int commandID)
        {
            // Not used here
        }

        public object Automation
        {
            // This property is provided to allow the AddIn to expose an API 
            // of its own to other programs. Typically, this  would be done by
            // implementing the AddIn's API interface in a class and returning 
            // that class object through this property.

            get
            {
                return null;
            }
        }

        #endregion
    }
}
