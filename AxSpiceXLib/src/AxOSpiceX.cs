using System.Windows.Forms;

namespace AxSpiceXLib
{
    /// <summary>
    /// Windows Forms host of the Spice control. A caller reaches the control's commands through
    /// <c>(SpiceXLib.IOSpiceX)GetOcx()</c>.
    /// </summary>
    [AxHost.Clsid("{acd6d89c-938d-49b4-8e81-ddbd13f4b48a}")]
    public class AxOSpiceX : AxHost {
        private AxOSpiceXEventMulticaster eventMulticaster;
        private AxHost.ConnectionPointCookie cookie;

        public AxOSpiceX() : base("acd6d89c-938d-49b4-8e81-ddbd13f4b48a") {
        }

        public event _IOSpiceXEvents_OnDisconnectedEventHandler OnDisconnected;
        public event _IOSpiceXEvents_OnMenuItemSelectedEventHandler OnMenuItemSelected;

        internal void RaiseOnOnDisconnected(object sender, _IOSpiceXEvents_OnDisconnectedEvent e) {
            if (this.OnDisconnected != null) {
                this.OnDisconnected(sender, e);
            }
        }

        internal void RaiseOnOnMenuItemSelected(object sender, _IOSpiceXEvents_OnMenuItemSelectedEvent e) {
            if (this.OnMenuItemSelected != null) {
                this.OnMenuItemSelected(sender, e);
            }
        }

        // AxHost calls these when it creates and destroys the control: the multicaster is advised
        // on the control's _IOSpiceXEvents connection point so that the control's events reach it.
        protected override void CreateSink() {
            this.eventMulticaster = new AxOSpiceXEventMulticaster(this);
            this.cookie = new AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(SpiceXLib._IOSpiceXEvents));
        }

        protected override void DetachSink() {
            this.cookie.Disconnect();
        }
    }
}
