#pragma warning disable 1591

namespace Solar {
    
    
    internal sealed partial class __Solarcontrol_EventProvider {
        
        // The add_/remove_ names are taken by the methods in the other part, so the events are
        // implemented explicitly and forward to them.
        event __Solarcontrol_ComputerHasBeenBackDatedEventHandler __Solarcontrol_Event.ComputerHasBeenBackDated {
            add {
                this.add_ComputerHasBeenBackDated(value);
            }
            remove {
                this.remove_ComputerHasBeenBackDated(value);
            }
        }
        
        event __Solarcontrol_FirstTimeUseEventHandler __Solarcontrol_Event.FirstTimeUse {
            add {
                this.add_FirstTimeUse(value);
            }
            remove {
                this.remove_FirstTimeUse(value);
            }
        }
        
        public void Finalize() {
            System.Threading.Monitor.Enter(this);
            try {
                // Unadvises every sink still held, then releases the connection point. Errors are
                // dropped: the source may already be gone, and ReleaseComObject throws for an
                // object that is not a COM object.
                if ((this.m_ConnectionPoint != null)) {
                    int i = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (; (index < i); index = (index + 1)) {
                        __Solarcontrol_SinkHelper helper = ((__Solarcontrol_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
