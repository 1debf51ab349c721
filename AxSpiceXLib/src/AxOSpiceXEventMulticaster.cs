using System.Runtime.InteropServices;

namespace AxSpiceXLib
{
    /// <summary>
    /// Carries the error code exactly as the control reported it; no translation or range check
    /// happens here.
    /// </summary>
    public class _IOSpiceXEvents_OnDisconnectedEvent {
        public int errCode;
        public _IOSpiceXEvents_OnDisconnectedEvent(int errCode) {
            this.errCode = errCode;
        }
    }
    public class _IOSpiceXEvents_OnMenuItemSelectedEvent {
        /// <summary>
        /// Unsigned, so ids above int.MaxValue arrive intact; casting to int would turn them
        /// negative.
        /// </summary>
        public uint ulItemID;
        public _IOSpiceXEvents_OnMenuItemSelectedEvent(uint ulItemID) {
            this.ulItemID = ulItemID;
        }
    }
    public delegate void _IOSpiceXEvents_OnDisconnectedEventHandler(object sender, _IOSpiceXEvents_OnDisconnectedEvent e);
    public delegate void _IOSpiceXEvents_OnMenuItemSelectedEventHandler(object sender, _IOSpiceXEvents_OnMenuItemSelectedEvent e);

    // The member functions in this class will be called by the interop layer when
    // the ActiveX object fires events to notify us. The information we need to
    // services the events will be passed back to us as function parameters. These
    // member functions will then raise appropriately named events themselves (and
    // pass along the information provided by the interop layer).
    [ClassInterface(ClassInterfaceType.None)]
    public class AxOSpiceXEventMulticaster : SpiceXLib._IOSpiceXEvents {
        // This object has a reference back to the containing object so it will be
        // able to call methods on the containing object to raise its events.
        private AxOSpiceX parent;

        // Constructor for this class takes a reference to the containing object as
        // a parameter.
        public AxOSpiceXEventMulticaster(AxOSpiceX parent) {
            // Must not be null, because every event callback dereferences it with no check.
            this.parent = parent;
        }

        // These member functions all implement functions in the _IOSpiceXEvents
        // interface. They are called by the interop layer to notify us of events
        // that the ActiveX object raises. We translate these into .NET conventions
        // by raising events ourselves via an event delegate as is the convention.
        public virtual void OnDisconnected(int errCode) {
            _IOSpiceXEvents_OnDisconnectedEvent e = new _IOSpiceXEvents_OnDisconnectedEvent(errCode);
            // The host control, not this multicaster, is passed as sender, so handlers see the
            // control that the hosting window subscribed to.
            parent.RaiseOnOnDisconnected(parent, e);
        }
        public virtual void OnMenuItemSelected(uint ulItemID) {
            _IOSpiceXEvents_OnMenuItemSelectedEvent e = new _IOSpiceXEvents_OnMenuItemSelectedEvent(ulItemID);
            parent.RaiseOnOnMenuItemSelected(parent, e);
        }
    }
}
