using System.Windows.Controls;
using System.Xml;
using BRALEVAN.Steps.CommonTransform;

namespace BRALEVAN.Steps.Netezza
{
	/// <summary>
	/// The onstage step of Netezza jobs. It is the generic Onstage, with the same settings, XML
	/// layout and OnstageWindow, so NZFileLoader and the link rules take it as an onstage source;
	/// only its icon differs.
	/// </summary>
	public class NZOnstage : Onstage
	{
		public NZOnstage(Canvas in_canvas, string step_type, int xLocation, int yLocation) : base(in_canvas, step_type, xLocation, yLocation)
		{
		}

		public NZOnstage(Canvas in_canvas, ref XmlDocument doc, XmlNode stepNode) : base(in_canvas, ref doc, stepNode)
		{
		}

		/// <see cref="UserControls.StepItem.setImage"/>
		public override void setImage()
		{
			applyStepIcon(stepType);
		}
	}
}
