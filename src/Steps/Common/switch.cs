/*
 * A branching step that keeps two lists of target step names, one for the success path and one for
 * the failure path. The lists are read from successStep and failureStep elements, written back in
 * the same form, and replaced through SwitchWindow when the user confirms. Validation requires
 * exactly one incoming arrow, at least two outgoing arrows, a non-empty list for each path, and an
 * outgoing arrow for every listed name.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using BRALEVAN;
using BRALEVAN.UserControls;

namespace BRALEVAN.Steps.Common
{
    public class SWITCH : StepItem
    {

        /// <summary>
        /// Step names for the success branch, saved one per successStep element; failurePathList
        /// holds the failure branch the same way.
        /// </summary>
        public List<string> successPathList;
        public List<string> failurePathList;

        public SWITCH(Canvas in_canvas, string step_type, int xLocation, int yLocation) :
            base(in_canvas, step_type, xLocation, yLocation)
        {
            // The null checks keep any lists that initStepDetail has already filled, if it ran
            // first.
            if (successPathList == null)
            {
                successPathList = new List<string>();
            }
            if (failurePathList == null)
            {
                failurePathList = new List<string>();
            }

        }

        public SWITCH(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) :
            base(in_canvas, ref doc, stepNode)
        {
            if (successPathList == null)
            {
                successPathList = new List<string>();
            }
            if (failurePathList == null)
            {
                failurePathList = new List<string>();
            }
        }

        /// <summary>
        /// Appends the text of each successStep and failureStep child in document order; an empty
        /// element has no text node and so adds nothing.
        /// </summary>
        public override bool initStepDetail(XmlNode stepDetailNode)
        {
            if (successPathList == null)
            {
                successPathList = new List<string>();
            }
            if (failurePathList == null)
            {
                failurePathList = new List<string>();
            }

            XmlNodeList sPathNodes = stepDetailNode.SelectNodes("./successStep/text()");
            XmlNodeList fPathNodes = stepDetailNode.SelectNodes("./failureStep/text()");

            foreach (XmlNode sNode in sPathNodes)
            {
                successPathList.Add(sNode.Value.ToString());
            }

            foreach (XmlNode fNode in fPathNodes)
            {
                failurePathList.Add(fNode.Value.ToString());
            }

            return true;
        }
        public override void updateStepDetail(ref XmlDocument doc, ref XmlNode stepDetailNode)
        {
            // Writes one element per name, all success names first, in the shape that
            // initStepDetail reads back.
            foreach (string str in successPathList)
            {
                stepDetailNode.AppendChild(doc.CreateElement("successStep")).InnerText = str;
            }

            foreach (string str in failurePathList)
            {
                stepDetailNode.AppendChild(doc.CreateElement("failureStep")).InnerText = str;
            }
        }
        public override void showInterface(object sender, System.EventArgs e)
        {
            var window = new SwitchWindow(this);
            window.Owner = getOwner();
            window.ShowDialog();

            // Only on OK are both lists cleared and refilled from the dialog's list boxes; Cancel
            // leaves them unchanged. Each foreach casts its items to string, so the list boxes
            // must hold strings.
            if (window.okPressed)
            {
                successPathList.Clear();
                failurePathList.Clear();
                foreach (string str in window.listSuccess.Items)
                {
                    successPathList.Add(str);
                }
                foreach (string str in window.listFailure.Items)
                {
                    failurePathList.Add(str);
                }
            }
            window.Close();
        }

        public override void setImage()
        {
            applyStepIcon(stepType);
        }
        /// <summary>
        /// Exactly one incoming arrow is allowed; zero or two both fail, and the count appears in
        /// the message.
        /// </summary>
        public override bool checkLeft()
        {
            if (getSourceArrows().Count != 1)
            {
                error("Switch step requires SINGLE input, Detected " + getSourceArrows().Count.ToString() + " inputs");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Every listed name, success and failure together, must pass targetArrowExists. This runs
        /// before the empty-list checks, so an unmatched name is reported first. Success [A] and
        /// failure [B] with arrows to A and B passes, while an empty failure list fails with the
        /// zero-count error.
        /// </summary>
        public override bool checkMiddle()
        {
            // Check if the mapping is defined correctly;
            List<string> pathList = new List<string>();
            foreach (string str in successPathList)
            {
                pathList.Add(str);
            }
            foreach (string str in failurePathList)
            {
                pathList.Add(str);
            }

            foreach (string str in pathList)
            {
                if (!targetArrowExists(str))
                {
                    error("Output linker does not exist for :" + str);
                    return false;
                }
            }

            if (successPathList.Count == 0)
            {
                error("Success path count is zero");
                return false;
            }
            if (failurePathList.Count == 0)
            {
                error("Failure path count is zero");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Requires at least two outgoing arrows, enough for one success and one failure target.
        /// </summary>
        public override bool checkRight()
        {
            if (getTargetArrows().Count < 2)
            {
                error("Switch step requires MULTIPLE output (Minumum 2 is required), Detected " + getTargetArrows().Count.ToString() + " outputs");
                return false;
            }
            return true;
        }

        public override bool isOutputStep()
        {
            return false;
        }
        public override bool isInputStep1()
        {
            return false;
        }
        public override bool isInputStep2()
        {
            return false;
        }
        public override bool isInputStepX()
        {
            return false;
        }
    }
}
