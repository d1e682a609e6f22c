/*
 * Bridges COM connection-point events from a source object to .NET delegates for two events,
 * ComputerHasBeenBackDated and FirstTimeUse. Each add method looks up the connection point through
 * Init when none is held, creates a sink helper, advises it on that point and stores it in the
 * helper list. Each remove method finds the first helper holding an equal delegate and unadvises
 * it by cookie. When that helper was the last one, it releases the connection point and clears
 * both the point and the list, so the next add calls Init again. Every add and remove call locks
 * on the instance.
 */
#pragma warning disable 1591

namespace Solar {
    
    
    internal sealed partial class __Solarcontrol_EventProvider : __Solarcontrol_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor; Init asks it for the connection point again each time the
        /// point has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per added handler; it is null before the first add and again after
        /// the last remove, in step with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        public void add_ComputerHasBeenBackDated(__Solarcontrol_ComputerHasBeenBackDatedEventHandler handler) {
            // Locking on the instance keeps the null check, Init and the list update from
            // interleaving with another add or remove.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A new helper is made on each call, so adding the same handler twice advises two
                // sinks and needs two removes.
                __Solarcontrol_SinkHelper helper = new __Solarcontrol_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie returned by Advise is what Unadvise needs later to detach this exact
                // sink.
                helper.m_dwCookie = cookie;
                helper.m_ComputerHasBeenBackDatedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_ComputerHasBeenBackDated(__Solarcontrol_ComputerHasBeenBackDatedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Count is read before removal, so i > 1 below means at least one other helper
                    // remains; with i = 1 the removed helper was the last one and the connection
                    // point is released.
                    int i = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (; (index < i); index = (index + 1)) {
                        __Solarcontrol_SinkHelper helper = ((__Solarcontrol_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Only the first helper with an equal delegate is removed; a handler that
                        // is not found leaves the list and the connection point unchanged.
                        if (((helper.m_ComputerHasBeenBackDatedDelegate != null) 
                                    && helper.m_ComputerHasBeenBackDatedDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1)) {
                                break;
                            }
                            // Reached only when the list is now empty; clearing both fields makes
                            // the next add run Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same steps as add_ComputerHasBeenBackDated but stores the handler in the
        /// helper's FirstTimeUse slot.
        /// </summary>
        public void add_FirstTimeUse(__Solarcontrol_FirstTimeUseEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                __Solarcontrol_SinkHelper helper = new __Solarcontrol_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_FirstTimeUseDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same steps as remove_ComputerHasBeenBackDated, matching on the FirstTimeUse
        /// delegate instead.
        /// </summary>
        public void remove_FirstTimeUse(__Solarcontrol_FirstTimeUseEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int i = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (; (index < i); index = (index + 1)) {
                        __Solarcontrol_SinkHelper helper = ((__Solarcontrol_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_FirstTimeUseDelegate != null) 
                                    && helper.m_FirstTimeUseDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            System.Guid g = new System.Guid(new byte[] {
                        238, 
                        238, 
                        11, 
                        12, 
                        151, 
                        246, 
                        12, 
                        66, 
                        186, 
                        56, 
                        222, 
                        169, 
                        130, 
                        0, 
                        73, 
                        98});
            // Looks up the connection point for the event interface identified by g; the list is
            // created alongside it, so the list exists exactly while a point is held.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            this.m_ConnectionPoint = tmp;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public __Solarcontrol_EventProvider(object objSource) {
            // A non-null objSource that does not implement IConnectionPointContainer makes this
            // cast throw InvalidCastException.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objSource));
        }
        
        public void Dispose() {
            // Runs the finalization logic directly, then suppresses the finalizer so the runtime
            // does not call it a second time.
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
