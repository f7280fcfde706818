/*
 * Runs iLogic rules through the iLogic add-in's automation object, calling its methods by name
 * through reflection. The constructor finds the add-in by a fixed id, keeps its Automation object
 * and caches that object's runtime type. Every public Run method narrows to one of four reflected
 * method names. Positional arguments are first packed into a NameValueMap with keys arg0, arg1 and
 * so on, and a ready map is passed through as it is. The Inventor application is kept only to
 * create these transient maps.
 */
using System;
using System.Reflection;
using Inventor;

namespace Valrizo.T4I.iLogicExtension.Tools
{

    internal class iLogicExec
    {
        private object iLogicAutoObj;
        private Type iLogicType;
        private Inventor.Application iApp;
        
        /// <summary>
        /// The add-in, its Automation object and its type are all resolved once, here. Each later
        /// call reuses the cached object and type.
        /// </summary>
        public iLogicExec(Inventor.Application iApp)
        {
            this.iApp = iApp;
            var iLogicAddIn = iApp.ApplicationAddIns.get_ItemById("{3BDD8D79-2179-4B11-8A5A-257B1C0263AC}");
            iLogicAutoObj = iLogicAddIn.Automation; //get the Internal Object
            iLogicType = iLogicAutoObj.GetType();
        }

        public void RunRule(Document document, string ruleName)
        {
            InvokeMethod("RunRule", document, ruleName);
        }

        public void RunRuleWithArguments(Document document, string ruleName, object arg0)
        {
            // The keys follow the same arg-numbering scheme as GetRuleArgs, so a rule reads its
            // values the same way from either path.
            var ruleArgs = iApp.TransientObjects.CreateNameValueMap();
            ruleArgs.Add("arg0", arg0);
            RunRuleWithArguments(document, ruleName, ruleArgs);
        }

        public void RunRuleWithArguments(Document document, string ruleName, object arg0, object arg1)
        {
            var ruleArgs = iApp.TransientObjects.CreateNameValueMap();
            ruleArgs.Add("arg0", arg0);
            ruleArgs.Add("arg1", arg1);
            RunRuleWithArguments(document, ruleName, ruleArgs);
        }

        public void RunRuleWithArguments(Document document, string ruleName, NameValueMap ruleArgs)
        {
            InvokeMethod("RunRuleWithArguments", document, ruleName, ruleArgs);
        }

        public void RunExternalRule(Document doc, string ruleName)
        {
            InvokeMethod("RunExternalRule", doc, ruleName);
        }

        /// <summary>
        /// For these overloads, each value lands under its position: the first under arg0, the
        /// fourth under arg3.
        /// </summary>
        public void RunExternalRuleWithArguments(Document document, string ruleName, object ruleArg)
        {
            RunExternalRuleWithArguments(document, ruleName, GetRuleArgs(ruleArg));
        }

        public void RunExternalRuleWithArguments(Document document, string ruleName, object ruleArg0, object ruleArg1)
        {
            RunExternalRuleWithArguments(document, ruleName, GetRuleArgs(ruleArg0, ruleArg1));
        }

        public void RunExternalRuleWithArguments(Document document, string ruleName, object ruleArg0, object ruleArg1, object ruleArg2)
        {
            RunExternalRuleWithArguments(document, ruleName, GetRuleArgs(ruleArg0, ruleArg1, ruleArg2));
        }

        public void RunExternalRuleWithArguments(Document document, string ruleName, object ruleArg0, object ruleArg1, object ruleArg2, object ruleArg3)
        {
            RunExternalRuleWithArguments(document, ruleName, GetRuleArgs(ruleArg0, ruleArg1, ruleArg2, ruleArg3));
        }

        public void RunExternalRuleWithArguments(Document document, string ruleName, object[] ruleArgs)
        {
            RunExternalRuleWithArguments(document, ruleName, GetRuleArgs(ruleArgs));
        }

        /// <summary>
        /// A caller that passes a NameValueMap, such as the event handlers passing Inventor's
        /// context, binds to this overload because it is more specific than the object overloads.
        /// The map then goes through unchanged instead of being wrapped as arg0.
        /// </summary>
        public void RunExternalRuleWithArguments(Document document, string ruleName, NameValueMap ruleArgs)
        {
            InvokeMethod("RunExternalRuleWithArguments", document, ruleName, ruleArgs);
        }

        private void InvokeMethod(string methodName, object arg)
        {
            InvokeMethod(methodName, new object[] { arg });
        }

        private void InvokeMethod(string methodName, object arg0, object arg1)
        {
            InvokeMethod(methodName, new object[] { arg0, arg1 });
        }

        private void InvokeMethod(string methodName, object arg0, object arg1, object arg2)
        {
            InvokeMethod(methodName, new object[] { arg0, arg1, arg2 });
        }

        private void InvokeMethod(string methodName, object arg0, object arg1, object arg2, object arg3)
        {
            InvokeMethod(methodName, new object[] { arg0, arg1, arg2, arg3 });
        }

        /// <summary>
        /// The member is found by name and argument types at run time. A missing method or
        /// mismatched arguments throws at run time, and exceptions raised inside the rule call
        /// arrive wrapped by reflection.
        /// </summary>
        private void InvokeMethod(string methodName, object[] args)
        {
            iLogicType.InvokeMember(methodName, BindingFlags.InvokeMethod, null, iLogicAutoObj, 
                args);
        }

        private NameValueMap GetRuleArgs(object arg0)
        {
            return GetRuleArgs(new object[] { arg0 });
        }

        private NameValueMap GetRuleArgs(object arg0, object arg1)
        {
            return GetRuleArgs(new object[] { arg0, arg1 });
        }

        private NameValueMap GetRuleArgs(object arg0, object arg1, object arg2)
        {
            return GetRuleArgs(new object[] { arg0, arg1, arg2 });
        }

        private NameValueMap GetRuleArgs(object arg0, object arg1, object arg2, object arg3)
        {
            return GetRuleArgs(new object[] { arg0, arg1, arg2, arg3 });
        }

        /// <summary>
        /// Keys come from the array index. For { 5, "x" } the map holds arg0 = 5 and arg1 = "x",
        /// and an empty array gives an empty map.
        /// </summary>
        private NameValueMap GetRuleArgs(object[] args)
        {
            var nameValue = iApp.TransientObjects.CreateNameValueMap();
            for (int i = 0; i < args.Length; i++)
            {
                nameValue.Add($"arg{i}", args[i]);
            }
            return nameValue;
        }
    }
}
