// Stand-in for the CAD program's rule engine add-in (client id {3BDD8D79-2179-4B11-8A5A-257B1C0263AC}),
// which add-ins reach through its Automation by late binding. It runs no rule language: it reports
// each rule run (rule, document, arguments) to stdout and keeps the list. It is not the rule engine.
using System.Collections.Generic;
using System.IO;
using Inventor;

namespace RuleEngine
{
    /// <summary>The add-in as the host loads it; its Automation exists while it is active.</summary>
    public class RuleEngineAddInServer : ApplicationAddInServer
    {
        public const string ClientId = "{3BDD8D79-2179-4B11-8A5A-257B1C0263AC}";

        private RuleEngineAutomation automation;

        public object Automation => automation;

        public void Activate(ApplicationAddInSite AddInSiteObject, bool FirstTime) => automation = new RuleEngineAutomation();

        public void Deactivate() => automation = null;

        public void ExecuteCommand(int CommandID)
        {
        }
    }

    /// <summary>One call of the engine: what was run, on which document, with which arguments.</summary>
    public class RuleRun
    {
        public string Method { get; set; }
        public string RuleName { get; set; }
        public Document Document { get; set; }
        public NameValueMap Arguments { get; set; }
        public bool Failed { get; set; }
    }

    /// <summary>
    /// The engine's calls, one method of each name. An external rule named by a file (with a
    /// folder or an extension) fails when that file is missing, as the engine's does; a bare name
    /// stands for a rule of the engine's own rule folders and always runs.
    /// </summary>
    public class RuleEngineAutomation
    {
        public List<RuleRun> Runs { get; } = new List<RuleRun>();

        public void RunRule(Document Doc, string RuleName) => Run(nameof(RunRule), Doc, RuleName, null, false);

        public void RunRuleWithArguments(Document Doc, string RuleName, NameValueMap RuleArguments) => Run(nameof(RunRuleWithArguments), Doc, RuleName, RuleArguments, false);

        public void RunExternalRule(Document Doc, string FileName) => Run(nameof(RunExternalRule), Doc, FileName, null, true);

        public void RunExternalRuleWithArguments(Document Doc, string FileName, NameValueMap RuleArguments) => Run(nameof(RunExternalRuleWithArguments), Doc, FileName, RuleArguments, true);

        private void Run(string method, Document document, string ruleName, NameValueMap arguments, bool external)
        {
            var path = ruleName.Replace('\\', '/');
            var run = new RuleRun { Method = method, RuleName = ruleName, Document = document, Arguments = arguments };
            run.Failed = external && (Path.GetFileName(path) != path || Path.HasExtension(path)) && !System.IO.File.Exists(path);
            Runs.Add(run);
            var with = arguments == null || arguments.Count == 0 ? "" : $" with {arguments}";
            HostOutput.Write($"[rule] {method} '{ruleName}' on {document?.DisplayName ?? "no document"}{with}{(run.Failed ? ": failed, no such rule file" : "")}");
            if (run.Failed) throw new FileNotFoundException($"External rule '{ruleName}' not found.", path);
        }
    }
}
