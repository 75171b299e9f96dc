using System.Xml;
using BRALEVAN.MetaData;
using Xunit;

namespace Maestro.Tests
{
    public class JobDiffTests
    {
        /// <summary>
        /// JobDiff reads the step and stepArrow elements from under a jobDetail root.
        /// </summary>
        private static XmlNode detail(string steps)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<jobDetail>" + steps + "</jobDetail>");
            return doc.DocumentElement;
        }

        private const string LOAD = "<step><stepID>1</stepID><stepName>load</stepName><stepType>LOAD</stepType><xLoc>10</xLoc><yLoc>10</yLoc><stepDetail>a</stepDetail></step>";
        private const string FILTER = "<step><stepID>2</stepID><stepName>f</stepName><stepType>FILTER</stepType><xLoc>50</xLoc><yLoc>10</yLoc><stepDetail>x &gt; 1</stepDetail></step>";

        [Fact]
        public void OneChangedOneAddedOneRemovedStepAndMovesAreIgnored()
        {
            // History has steps 1, 2, 4 and arrows 1->2 and 2->4. Current moves step 1, edits
            // FILTER's detail, drops step 4 and adds step 3 with arrow 2->3.
            XmlNode history = detail(LOAD + FILTER + "<step><stepID>4</stepID><stepName>old</stepName><stepType>SORT</stepType></step>"
                + "<stepArrow><sourceStep>1</sourceStep><targetStep>2</targetStep></stepArrow>"
                + "<stepArrow><sourceStep>2</sourceStep><targetStep>4</targetStep></stepArrow>");
            XmlNode current = detail(LOAD.Replace("<xLoc>10</xLoc>", "<xLoc>99</xLoc>")
                + FILTER.Replace("x &gt; 1", "x &gt; 2")
                + "<step><stepID>3</stepID><stepName>t</stepName><stepType>TABLE</stepType></step>"
                + "<stepArrow><sourceStep>1</sourceStep><targetStep>2</targetStep></stepArrow>"
                + "<stepArrow><sourceStep>2</sourceStep><targetStep>3</targetStep></stepArrow>");

            JobDiff diff = new JobDiff(history, current);

            // Step 1 differs only in xLoc, so a move alone does not count as a change.
            Assert.Equal(JobDiff.State.Unchanged, diff.stepStates[1]);
            Assert.Equal(JobDiff.State.Changed, diff.stepStates[2]);
            Assert.Equal(1, diff.changedCount);
            // Steps are listed as "name (TYPE)" and arrows are keyed "source->target".
            Assert.Equal(new[] { "t (TABLE)" }, diff.addedSteps);
            Assert.Equal(JobDiff.State.Unchanged, diff.arrowStates["1->2"]);
            Assert.Equal(new[] { "2->3" }, diff.addedArrows);
            Assert.Equal(1, diff.removedCount);
            Assert.Equal(new[] { "old (SORT)" }, diff.removedSteps);
            // An arrow that exists only in history is marked Removed.
            Assert.Equal(JobDiff.State.Removed, diff.arrowStates["2->4"]);
        }

        [Fact]
        public void NullHistoryCountsEveryStepAsAdded()
        {
            JobDiff diff = new JobDiff(null, detail(LOAD + FILTER));
            Assert.Equal(2, diff.addedCount);
            // With no history there is nothing to compare, so every step is counted as added and
            // none gets a state.
            Assert.Empty(diff.stepStates);
        }
    }
}
