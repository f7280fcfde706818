/*
 * Renames the component occurrences directly under an assembly, either to the referenced file name
 * or to the value of a chosen document property, or clears their names. Each renaming pass walks
 * the occurrences in order and appends a running index per base name, so repeats stay distinct.
 * RenameNodes first collects a base name for every occurrence and lists the problems it finds. If
 * there are any, it shows them through Inventor's error manager, and the user can cancel before
 * any name is changed. The Inventor application given to the constructor is used only to show that
 * message.
 */
using Inventor;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Valrizo.T4I.DisplayNameEditor.Tools
{
    public class AssemblyNodeNameChanger
    {
        readonly Inventor.Application inventor;

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public  class PropertyInfo
        {
            public string PropertyName { get; set; }
            public string PropertySet { get; set; }
        }


        public AssemblyNodeNameChanger(Inventor.Application inventor)
        {
            this.inventor = inventor;
        }

        /// <summary>
        /// Each occurrence becomes "file:n". For example, three occurrences of bolt.ipt become
        /// bolt.ipt:1, bolt.ipt:2 and bolt.ipt:3 in enumeration order.
        /// </summary>
        public void RenameNodesToFileName(AssemblyDocument asm)
        {
            Dictionary<string, int> nameDic = new Dictionary<string, int>();

            foreach (ComponentOccurrence item in asm.ComponentDefinition.Occurrences)
            {
                Document document = null;
                string fileName;

                try
                {
                    // Touching Definition is the only test; if it throws, the occurrence is left
                    // untouched.
                    var e = item.Definition;
                }
                catch (Exception)
                {
                    // super component - cannot access - usually invalid representation
                    continue;
                }


                var definition = item.Definition;
                if (definition is VirtualComponentDefinition)
                {
                    // Set Component occurence name to empty string, in order to create readonly occurences
                    item.Name = "";
                    continue;
                }
                
                if (definition is PartComponentDefinition)
                {
                    document = (definition as PartComponentDefinition).Document as Document;
                }
                else if (definition is AssemblyComponentDefinition)
                {
                    document = (definition as AssemblyComponentDefinition).Document as Document;
                }

                // Definitions that are neither part nor assembly, or whose Document cast fails,
                // keep their current name.
                if (document == null)
                    continue;

                fileName = System.IO.Path.GetFileName(document.FullFileName);

                if (string.IsNullOrWhiteSpace(fileName))
                {
                    // Set Component occurence name to empty string, in order to create readonly occurences
                    item.Name = "";
                    continue;
                }
                    
                // The count is per file name across this call only, so indexes restart at 1 on
                // every run.
                if (nameDic.ContainsKey(fileName))
                {
                    nameDic[fileName]++;
                }
                else
                {
                    nameDic.Add(fileName, 1);
                }

                var name = string.Format("{0}:{1}", fileName, nameDic[fileName]);

                item.Name = name;
            }
        }

        /// <summary>
        /// Clears every occurrence name at this level, including virtual ones, with no
        /// accessibility check.
        /// </summary>
        public void ResetNodeNames(AssemblyDocument asm)
        {
            foreach (ComponentOccurrence item in asm.ComponentDefinition.Occurrences)
            {
                item.Name = "";   
            }

        }

        /// <summary>
        /// Works in two passes. The first pass maps each occurrence name to its property value and
        /// records problems without renaming anything. The second pass applies "value:n". Because
        /// occurrence names are the lookup key between the passes, the first pass must not change
        /// any of them.
        /// </summary>
        public void RenameNodes(AssemblyDocument asm, Valrizo.T4I.Types.Impl.PropertiesSelector.PropertyInfo propertyInfo)
        {
            // Maps each property value to the first definition that produced it. Two occurrences
            // of the same part share a definition and are not duplicates.
            Dictionary<string, ComponentDefinition> names = new Dictionary<string, ComponentDefinition>();
            // Keyed by occurrence name; Add throws if an occurrence name repeats at this level.
            Dictionary<string, string> occurdic = new Dictionary<string, string>();
            Dictionary<string, int> nameDic = new Dictionary<string, int>();

            // Search for duplicate names
            List<string> invalid = new List<string>();

            foreach (ComponentOccurrence item in asm.ComponentDefinition.Occurrences)
            {
                Document document = null;

                try
                {
                    var def = item.Definition;
                }
                catch (Exception)
                {
                    // super component - cannot access - usually invalid representation
                    continue;
                }

                string name;

                var definition = item.Definition;
                if (definition is VirtualComponentDefinition)
                {
                    var vdefinition = definition as VirtualComponentDefinition;

                    try
                    {
                        // Any failure, such as a missing set or property or a null value, falls to
                        // null. The occurrence is then reported as missing.
                        name = vdefinition.PropertySets[propertyInfo.PropertySetGuid][propertyInfo.PropertyName].Value.ToString();
                    }
                    catch
                    {
                        name = null;
                    }

                    if (string.IsNullOrWhiteSpace(name))
                    {
                        invalid.Add(item.Name + " : Missing property or value");
                        continue;
                    }

                    // A virtual component whose value already belongs to another definition is
                    // reported and left out of occurdic, so it keeps its name.
                    if (names.ContainsKey(name) && names[name] != vdefinition)
                    {
                        invalid.Add(item.Name + " : Duplicate name");
                        continue;
                    }


                    names[name] = vdefinition;
                    occurdic.Add(item.Name, name);

                }
                else if (definition is PartComponentDefinition)
                {
                    var pdefinition = definition as PartComponentDefinition;
                    document = pdefinition.Document as Document;

                    try
                    {
                        name = document.PropertySets[propertyInfo.PropertySetGuid][propertyInfo.PropertyName].Value.ToString();
                    }
                    catch
                    {
                        name = null;
                    }

                    if (string.IsNullOrWhiteSpace(name))
                    {
                        invalid.Add(item.Name + " : Missing property or value");
                        continue;
                    }

                    // A part with a clashing value is reported but still added to occurdic. Unlike
                    // the virtual case, it is renamed if the user continues.
                    if (names.ContainsKey(name))
                    {
                        if (names[name] != pdefinition)
                            invalid.Add(item.Name + " : Duplicate name");
                        occurdic.Add(item.Name, name);
                    }
                    else
                    {
                        names.Add(name, pdefinition);
                        occurdic.Add(item.Name, name);
                    }
                }
                else if (definition is AssemblyComponentDefinition)
                {
                    var adefinition = definition as AssemblyComponentDefinition;
                    document = adefinition.Document as Document;

                    try
                    {
                        name = document.PropertySets[propertyInfo.PropertySetGuid][propertyInfo.PropertyName].Value.ToString();
                    }
                    catch
                    {
                        name = null;
                    }

                    // The same rules as parts, written as an if/else chain instead of continue.
                    if (string.IsNullOrWhiteSpace(name))
                    {
                        invalid.Add(item.Name + " : Missing property or value");
                    }
                    else if (names.ContainsKey(name))
                    {
                        if (names[name] != adefinition)
                            invalid.Add(item.Name + " : Duplicate name");

                        occurdic.Add(item.Name, name);
                    }
                    else
                    {
                        names.Add(name, adefinition);
                        occurdic.Add(item.Name, name);
                    }
                }
            }

            // The message lists every problem under one heading and lets the user stop the whole
            // rename.
            if (invalid.Any())
            {
                MessageSection msg = inventor.ErrorManager.StartMessageSection();

                foreach (var item in invalid)
                {
                    inventor.ErrorManager.AddMessage(item, true);
                }

                msg.AdoptMessages("Invalid occurrences", true);
                var pressedButton = inventor.ErrorManager.Show("Rename assembly nodes", true, false);
                // Canceling the message leaves every name unchanged; any other result goes on
                // renaming.
                if (pressedButton == ButtonTypeEnum.kCancelButton)
                    return;
            }

            // Add duplicate index
            foreach (ComponentOccurrence item in asm.ComponentDefinition.Occurrences)
            {
                string name;
                // Occurrences missing from occurdic are the inaccessible ones, those with an empty
                // value and virtual duplicates; they keep their names.
                if (occurdic.TryGetValue(item.Name, out name))
                {
                    if (nameDic.ContainsKey(name))
                    {
                        nameDic[name] += 1;
                    }
                    else
                    {
                        nameDic.Add(name, 1);
                    }

                    var index = nameDic[name];
                    
                    // For example, two occurrences of a part whose property value is P-100,
                    // followed by one of another part with the same value, become P-100:1, P-100:2
                    // and P-100:3.
                    item.Name = string.Format("{0}:{1}", name, index);
                }
            }

        }
    }
}
