/*
 * Stamps one location and one pre-canned flag onto every ruleset and rule it visits, returning
 * true from both callbacks so traversal reaches all descendants. Run it on a freshly loaded tree
 * before Identifier is read, since Identifier caches a value derived from these two properties.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Symbol;
using System;
using com.quabevex.commonide.ea.rules;

namespace com.quabevex.commonide.@internal.ea.rules
{
    [Settings(CurrentCharset = settingsCurrentCharset.ASCII,
        Symbol = settingsSymbol.DBCS,
        SourceFormat = settingsSourceFormat.COBOL
        )]
    public class LocationSettingVisitor : RuleHierarchyNodeVisitor
    {
        private String _location;
        private bool _markAsPreCanned;

        public LocationSettingVisitor(String location, bool markAsPreCanned)
            : base()
        {
            _location = location;
            _markAsPreCanned = markAsPreCanned;
        }

        public override bool VisitRuleset(IRulesetNode node)
        {
            node.PreCanned = _markAsPreCanned;
            node.Location = _location;
            bool keepVisiting = true;
            return keepVisiting;
        }

        public override bool VisitRule(IRuleNode node)
        {
            node.PreCanned = _markAsPreCanned;
            node.Location = _location;
            bool keepVisiting = true;
            return keepVisiting;
        }
    }
}
