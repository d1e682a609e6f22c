using System.Runtime.InteropServices;

namespace Solar
{
	/// <summary>
	/// The control as the program holds it: the methods of _Solarcontrol and the events of
	/// __Solarcontrol_Event; creating it makes a SolarcontrolClass.
	/// </summary>
	[CoClass(typeof(SolarcontrolClass)), Guid("8D8C1590-8AAA-41AA-8CA6-F1E766CE34FD")]
	[ComImport]
	public interface Solarcontrol : _Solarcontrol, __Solarcontrol_Event
	{
	}
}
