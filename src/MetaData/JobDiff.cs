using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;

namespace BRALEVAN.MetaData {
    /// <summary>
    /// Structural diff of two job graphs stored as XML.
    ///
    /// Steps are identified by their numeric stepID; a step's position
    /// (<xLoc>/<yLoc>) is ignored when comparing its content. Arrows are
    /// identified by "sourceStep->targetStep".
    /// </summary>
    public class JobDiff {
        /// <summary>
        /// Verdict for one node of one side of the diff.
        /// </summary>
        public enum State {
            Unchanged,
            Changed,
            Removed,
            Added
        }

        public int changedCount;
        public int removedCount;
        public int addedCount;
        public int unchangedCount;

        /// <summary>Historical-side state, keyed by step id.</summary>
        public Dictionary<int, State> stepStates = new Dictionary<int, State>();

        /// <summary>Historical-side arrow state, keyed by "source->target".</summary>
        public Dictionary<string, State> arrowStates = new Dictionary<string, State>();

        /// <summary>Labels of steps that exist only in the current version.</summary>
        public List<string> addedSteps = new List<string>();

        /// <summary>Keys of arrows that exist only in the current version.</summary>
        public List<string> addedArrows = new List<string>();

        /// <summary>Labels of steps removed since the baseline.</summary>
        public List<string> removedSteps = new List<string>();

        /// <summary>Pretty XML of a step's historical block, keyed by step id.</summary>
        public Dictionary<int, string> stepHistoryXml = new Dictionary<int, string>();

        /// <summary>Pretty XML of a step's current block, keyed by step id.</summary>
        public Dictionary<int, string> stepCurrentXml = new Dictionary<int, string>();

        /// <summary>Display label ("stepName (stepType)") for each step, either side.</summary>
        public Dictionary<int, string> stepLabels = new Dictionary<int, string>();

        private struct Entry {
            public string content; // canonical form, excluding <xLoc>/<yLoc>
            public string label;   // "stepName (stepType)"
            public string pretty;  // pretty-printed XML
        }

        /// <summary>
        /// Diff two job detail documents. Either may be null, in which case that
        /// side simply has no steps or arrows.
        /// </summary>
        public JobDiff(XmlNode historyDetail, XmlNode currentDetail) {
            // A null detail yields an empty index, so every step on the other side counts as added
            // or removed.
            Dictionary<int, Entry> oldSteps = indexSteps(historyDetail);
            Dictionary<int, Entry> newSteps = indexSteps(currentDetail);

            // Counters cover steps only; arrow verdicts go into arrowStates and addedArrows
            // without touching changedCount and the rest.
            foreach (var kvp in oldSteps) {
                int id = kvp.Key;
                stepHistoryXml[id] = kvp.Value.pretty;
                // The historical label wins when both sides have the step; the current label is
                // used only for steps that exist only in the current version.
                stepLabels[id] = kvp.Value.label;

                if (!newSteps.ContainsKey(id)) {
                    stepStates[id] = State.Removed;
                    removedCount++;
                    removedSteps.Add(kvp.Value.label);
                } else if (!string.Equals(newSteps[id].content, kvp.Value.content, StringComparison.Ordinal)) {
                    stepStates[id] = State.Changed;
                    changedCount++;
                } else {
                    stepStates[id] = State.Unchanged;
                    unchangedCount++;
                }
            }

            // Added steps get no entry in stepStates, which holds historical-side verdicts only;
            // callers detect them by a missing key or through addedSteps.
            foreach (var kvp in newSteps) {
                stepCurrentXml[kvp.Key] = kvp.Value.pretty;
                if (!stepLabels.ContainsKey(kvp.Key))
                    stepLabels[kvp.Key] = kvp.Value.label;

                if (!oldSteps.ContainsKey(kvp.Key)) {
                    addedCount++;
                    addedSteps.Add(kvp.Value.label);
                }
            }

            // Duplicate source/target pairs collapse to one key, and the last arrow in document
            // order wins.
            Dictionary<string, string> oldArrows = indexArrows(historyDetail);
            Dictionary<string, string> newArrows = indexArrows(currentDetail);

            foreach (var kvp in oldArrows) {
                if (!newArrows.ContainsKey(kvp.Key))
                    arrowStates[kvp.Key] = State.Removed;
                else if (!string.Equals(newArrows[kvp.Key], kvp.Value, StringComparison.Ordinal))
                    arrowStates[kvp.Key] = State.Changed;
                else
                    arrowStates[kvp.Key] = State.Unchanged;
            }

            foreach (var kvp in newArrows) {
                if (!oldArrows.ContainsKey(kvp.Key))
                    addedArrows.Add(kvp.Key);
            }
        }

        private static Dictionary<int, Entry> indexSteps(XmlNode detail) {
            Dictionary<int, Entry> steps = new Dictionary<int, Entry>();
            if (detail == null)
                return steps;

            // Only direct step children are indexed. A repeated stepID keeps the last block, and a
            // step with a missing or non-numeric id is skipped entirely.
            foreach (XmlNode step in detail.SelectNodes("./step")) {
                XmlNode idNode = step.SelectSingleNode("./stepID/text()");
                if (idNode == null)
                    continue;

                int id;
                if (!int.TryParse(idNode.Value.Trim(), out id))
                    continue;

                Entry e;
                e.content = canonical(step, "xLoc", "yLoc");
                // Missing name or type become empty strings, giving a label such as " ()".
                e.label = text(step, "stepName") + " (" + text(step, "stepType") + ")";
                e.pretty = prettyPrint(step);
                steps[id] = e;
            }

            return steps;
        }

        private static Dictionary<string, string> indexArrows(XmlNode detail) {
            Dictionary<string, string> arrows = new Dictionary<string, string>();
            if (detail == null)
                return arrows;

            foreach (XmlNode arrow in detail.SelectNodes("./stepArrow")) {
                // Arrows without sourceStep or targetStep still get a key, such as "->5", so
                // several incomplete arrows can overwrite each other.
                string key = text(arrow, "sourceStep") + "->" + text(arrow, "targetStep");
                arrows[key] = canonical(arrow);
            }

            return arrows;
        }

        /// <summary>
        /// Clone the node, drop the named direct children, and render the rest
        /// with whitespace between tags removed, for comparison.
        /// </summary>
        private static string canonical(XmlNode node, params string[] stripChildren) {
            XmlNode clone = node.CloneNode(true);
            foreach (string childName in stripChildren) {
                // Only the first direct child with each name is removed; a second xLoc would still
                // take part in the comparison.
                XmlNode child = clone.SelectSingleNode("./" + childName);
                if (child != null)
                    clone.RemoveChild(child);
            }

            // Whitespace between tags is ignored, but whitespace inside text values still counts,
            // apart from the outer Trim.
            return Regex.Replace(clone.OuterXml, ">\\s+<", "><").Trim();
        }

        /// <summary>Pretty-print a node as indented XML.</summary>
        private static string prettyPrint(XmlNode node) {
            if (node == null)
                return "";

            try {
                var sb = new System.Text.StringBuilder();
                var settings = new System.Xml.XmlWriterSettings {
                    Indent = true,
                    IndentChars = "  ",
                    OmitXmlDeclaration = true
                };

                // The writer must be disposed before reading sb so that buffered output is
                // flushed.
                using (var writer = System.Xml.XmlWriter.Create(sb, settings)) {
                    node.WriteTo(writer);
                }

                return sb.ToString();
            }
            catch {
                return node.OuterXml;
            }
        }

        private static string text(XmlNode node, string child) {
            XmlNode n = node.SelectSingleNode("./" + child + "/text()");
            return n != null ? n.Value.Trim() : "";
        }
    }
}
