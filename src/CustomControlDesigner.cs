/*
 * Designer support for VolumeTrackBar. When the control auto-sizes, it removes the resize handles
 * across the control's orientation. It also hides a fixed list of events and properties from the
 * designer by name, with each name resolved through StringTable.
 */
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


public sealed class CustomControlDesigner : System.Windows.Forms.Design.ControlDesigner {
	
	/// <summary>
	/// Example: an auto-sized horizontal bar keeps its left and right handles but loses top and
	/// bottom, and a vertical one loses left and right; any other control, or AutoSize off, gets
	/// the base rules unchanged.
	/// </summary>
	public override System.Windows.Forms.Design.SelectionRules SelectionRules {
		get {
			VolumeTrackBar control = base.Control as VolumeTrackBar;
			if (control == null || !control.AutoSize) {
				return base.SelectionRules;
			}
			if (control.GetOrientation() == System.Windows.Forms.Orientation.Horizontal) {
				return base.SelectionRules & ~System.Windows.Forms.Design.SelectionRules.TopSizeable & ~System.Windows.Forms.Design.SelectionRules.BottomSizeable;
			}

			return base.SelectionRules & ~System.Windows.Forms.Design.SelectionRules.LeftSizeable & ~System.Windows.Forms.Design.SelectionRules.RightSizeable;
		}
	}
	
	public CustomControlDesigner() {
	}
	
	/// <summary>
	/// Names are removed before base.PostFilterEvents runs; IDictionary.Remove leaves the
	/// dictionary unchanged for a name it lacks, so listed names the control doesn't have cause no
	/// error.
	/// </summary>
	protected override void PostFilterEvents(IDictionary events) {
		events.Remove(StringTable.Resolve(-1550031088));
		events.Remove(StringTable.Resolve(-1550031068));
		events.Remove(StringTable.Resolve(-1550031054));
		events.Remove(StringTable.Resolve(-1550031034));
		events.Remove(StringTable.Resolve(-1550031021));
		events.Remove(StringTable.Resolve(-1550030994));
		events.Remove(StringTable.Resolve(-1550031231));
		events.Remove(StringTable.Resolve(-1550031202));
		events.Remove(StringTable.Resolve(-1550031180));
		events.Remove(StringTable.Resolve(-1550031163));
		events.Remove(StringTable.Resolve(-1550031147));
		events.Remove(StringTable.Resolve(-1550031131));
		events.Remove(StringTable.Resolve(-1550031114));
		events.Remove(StringTable.Resolve(-1550031357));
		events.Remove(StringTable.Resolve(-1550031180));
		events.Remove(StringTable.Resolve(-1550031333));
		events.Remove(StringTable.Resolve(-1550031314));
		events.Remove(StringTable.Resolve(-1550031309));
		events.Remove(StringTable.Resolve(-1550031290));
		events.Remove(StringTable.Resolve(-1550031265));
		events.Remove(StringTable.Resolve(-1550031246));
		events.Remove(StringTable.Resolve(-1550026346));
		events.Remove(StringTable.Resolve(-1550026328));
		events.Remove(StringTable.Resolve(-1550026300));
		events.Remove(StringTable.Resolve(-1550026286));
		events.Remove(StringTable.Resolve(-1550026261));
		events.Remove(StringTable.Resolve(-1550026494));
		events.Remove(StringTable.Resolve(-1550026480));
		base.PostFilterEvents(events);
	}
	
	/// <summary>
	/// Removes six property names resolved through StringTable, so they drop out of the designer's
	/// property list.
	/// </summary>
	protected override void PostFilterProperties(IDictionary properties) {
		properties.Remove(StringTable.Resolve(-1550030923));
		properties.Remove(StringTable.Resolve(-1550030907));
		properties.Remove(StringTable.Resolve(-1550030881));
		properties.Remove(StringTable.Resolve(-1550030867));
		properties.Remove(StringTable.Resolve(-1550030862));
		properties.Remove(StringTable.Resolve(-1550031102));
		base.PostFilterProperties(properties);
	}
}
