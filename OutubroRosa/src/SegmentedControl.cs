/*
 * Holds a list of option children and a selected string value. Setting SelectedValue raises
 * ValueChanged on every assignment, even when the value is unchanged, and nothing here links the
 * children to the selection.
 */
using System;
using Xamarin.Forms;
using System.Collections.Generic;

namespace OutubroRosa
{
	public class SegmentedControl : View, IViewContainer<SegmentedControlOption>
	{
		private string selectedValue;

		public SegmentedControl ()
		{
			Children = new List<SegmentedControlOption> ();

		}

		public IList<SegmentedControlOption> Children { get; set; }

		public string SelectedValue {
			get { return this.selectedValue; }
			set {
				this.selectedValue = value;
				if (ValueChanged != null) {
					this.ValueChanged (this, EventArgs.Empty);
				}
			}
		}

		public delegate void ValueChangedEventHandler (object sender, EventArgs e);

		public event ValueChangedEventHandler ValueChanged;
	}
}
