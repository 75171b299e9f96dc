/*
 * Collects source-to-target column links and allows at most one link per non-empty target name. A
 * later link to a target that is already mapped is silently dropped, and the first link is kept.
 */
using System.Collections.Generic;

namespace BRALEVAN.MetaData
{
    public class ColumnMapper
    {
        public List<ColumnLinker> links = new List<ColumnLinker>();

        public ColumnMapper()
        {
        }

        public void addLink(string sourceName, string targetName)
        {
            ColumnLinker link = new ColumnLinker(sourceName, targetName);

            if (!this.targetExists(targetName))
            {
                this.links.Add(link);
            }
        }

        /// <summary>
        /// A target that GlobalVariables.isNullOrEmpty accepts never counts as existing, so such
        /// links are always added, even repeatedly.
        /// </summary>
        private bool targetExists(string str) {
            
            if (GlobalVariables.isNullOrEmpty(str))
            {
                return false;
            }

            foreach (ColumnLinker link in this.links) { 
                if (GlobalVariables.match(link.targetColumn, str))
                {
                    return true;
                }
            }

            return false;
        }

        public void clear()
        {
            this.links.Clear();
        }
    }
}
