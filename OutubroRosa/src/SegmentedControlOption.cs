using Xamarin.Forms;

namespace OutubroRosa
{
	/// <summary>
	/// One option of a SegmentedControl.
	/// </summary>
	public class SegmentedControlOption : View
	{
	}
}
