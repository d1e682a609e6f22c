using System.Runtime.InteropServices;

namespace Solar
{
	/// <summary>
	/// The managed events of the source interface __Solarcontrol; on a COM object they are
	/// served by __Solarcontrol_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(__Solarcontrol), typeof(__Solarcontrol_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface __Solarcontrol_Event
	{
		event __Solarcontrol_ComputerHasBeenBackDatedEventHandler ComputerHasBeenBackDated;

		event __Solarcontrol_FirstTimeUseEventHandler FirstTimeUse;
	}
}
