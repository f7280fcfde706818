/*
 * Sets or clears document display names from a configured property. ApplyDisplayNameToAll handles
 * a document and every document it references. For each document, the configuration chooses
 * between clearing the override and writing the property value as the display name. The property
 * can be created on demand with a configured expression. Failures are reported in a reusable
 * balloon tip instead of being thrown.
 */
using Valrizo.T4I.DisplayNameEditor.Configuration;
using log4net;
using System;
using System.Collections.Generic;

namespace Valrizo.T4I.DisplayNameEditor.Tools
{
    public class DisplayNameChanger
    {
        readonly Inventor.Application inventor;
        IDisplayNameEditorConfig c;

        public DisplayNameChanger(Inventor.Application inventor, IDisplayNameEditorConfig c)
        {
            this.inventor = inventor;
            this.c = c;
        }

        /// <summary>
        /// The top document is handled first, then each referenced document in the order the
        /// collection returns them.
        /// </summary>
        public void ApplyDisplayNameToAll(Inventor.Document documentObject)
        {
            ApplyDisplayName(documentObject);

            foreach (Inventor.Document item in documentObject.AllReferencedDocuments)
            {
                ApplyDisplayName(item);
            }
        }

        public void ApplyDisplayName(Inventor.Document documentObject)
        {
            if (c.ResetDisplayName)
            {
                ResetDisplayName(documentObject);
            }
            else
            {
                SetDisplayName(documentObject);
            }
        }

        public void SetDisplayName(Inventor.Document documentObject)
        {
            var name = GetDisplayName(documentObject);

            // An empty result means there is nothing usable, so the current display name is left
            // as it is.
            if (name != "" && name != documentObject.DisplayName)
            {
                SetDisplayName(documentObject, name);
            }
        }

        public void ResetDisplayName(Inventor.Document documentObject)
        {
            documentObject.DisplayNameOverridden = false;
        }

        /// <summary>
        /// Returns an empty string when the property cannot be read or created. It also returns an
        /// empty string when the value equals the expression with its macros removed, which means
        /// every macro resolved to nothing.
        /// </summary>
        string GetDisplayName(Inventor.Document documentObject)
        {
            Inventor.Property prop;
            try
            {
                prop = GetDisplayNameProperty(
                    documentObject,
                    c.DisplayNamePropSet, c.DisplayNamePropName,
                    c.CreatePropertyIfNeeded, c.PropertyExpression);
            }
            catch (Exception)
            {
                ShowMessage(
                    string.Format("Property {0}/{1} not found", c.DisplayNamePropSet, c.DisplayNamePropName));
                return "";
            }
            // For example, with expression "=<A>-<B>" and both properties blank, the value "-"
            // matches GetEmptyExpression's "-" and is treated as empty.
            if (prop.Value.ToString() == GetEmptyExpression(c.PropertyExpression))
                return "";

            return prop.Value.ToString();
        }

        static Inventor.Property GetDisplayNameProperty(
            Inventor.Document documentObject,
            string displayNamePropSet,
            string displayNamePropName,
            bool createProperty,
            string propertyExpression)
        {
            Inventor.Property prop;

            try
            {
                prop = documentObject.PropertySets[displayNamePropSet][displayNamePropName];
            }
            catch (Exception)
            {
                if (createProperty)
                {
                    // The property is added with an empty value, then given the expression. If the
                    // property set itself is missing, this throws too, and the exception reaches
                    // GetDisplayName's catch.
                    prop = documentObject.PropertySets[displayNamePropSet].Add("", displayNamePropName);
                    prop.Expression = propertyExpression;
                }
                else
                {
                    throw new ArgumentException("Property not found");
                }
            }

            return prop;
        }

        /// <summary>
        /// Copies the characters from index 1 onward, dropping everything between '&lt;' and '&gt;'
        /// along with the brackets. "=&lt;A&gt;-&lt;B&gt;" yields "-".
        /// </summary>
        string GetEmptyExpression(string expressoin)
        {
            var start = '<';
            var end = '>';

            bool isMacro = false;

            List<char> chars = new List<char>();

            for (int i = 1; i < expressoin.Length; i++)
            {
                var c = expressoin[i];
                
                if (c == start)
                {
                    isMacro = true;
                    continue;
                }

                if (c == end)
                {
                    isMacro = false;
                    continue;
                }

                if(!isMacro)
                    chars.Add(c);
            }

            return new string(chars.ToArray());
        }

        void SetDisplayName(Inventor.Document documentObject, string name)
        {
            try
            {
                // The name is cleared first, and the new name is set afterwards.
                documentObject.DisplayName = "";
                documentObject.DisplayName = name;    
            }
            catch(Exception ex)
            {
                ShowMessage(string.Format("Set display name failed!\r\nDocument: {0}\r\n{1}", documentObject.DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Reuses one named balloon tip, creating it on first use. If both lookup and creation
        /// fail, the message is dropped silently.
        /// </summary>
        void ShowMessage(string message)
        {
            Inventor.BalloonTip tip = null;

            var tipName = "MimeNo.DisplayNameEditor.BalloonTip";
            try
            {
                tip = inventor.UserInterfaceManager.BalloonTips[tipName];
            }
            catch 
            {
                try { tip = inventor.UserInterfaceManager.BalloonTips.Add(tipName, "Edit display name", ""); }
                catch { }                
            }

            if (tip == null)
                return;

            tip.Display(message);
        }

        bool SkipThisDocument(Inventor.Document documentObject)
        {
            //returns true if document is a library or contentcenter part

            var pm = inventor.DesignProjectManager;
            var p = pm.ActiveDesignProject;

            foreach (Inventor.ProjectPath item in p.LibraryPaths)
            {
                if (documentObject.FullFileName.StartsWith(item.Path))
                {
                    return true;
                }
            }

            if (documentObject.FullFileName.StartsWith(p.ContentCenterPath))
            {
                return true;
            }

            return false;
        }
    }
}
