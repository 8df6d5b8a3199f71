/*
 * Checks that a coordinate event fed to the multicaster is raised on the wrapped control's own
 * event, with that control as sender and all three coordinates passed through unchanged.
 */
using Axpentaview;
using Xunit;

namespace ViewPlex.Tests
{
    public class AxpentaviewTests
    {
        [Fact]
        public void DisplayEventReachesTheControlsEventWithItsArguments()
        {
            var control = new AxPentaviewCtl();
            // The multicaster is built on the control whose event it raises.
            var multicaster = new AxPentaviewCtlEventMulticaster(control);
            object sender = null;
            _IPentaviewCtlEvents_GroundCoordChangedEvent args = null;
            control.GroundCoordChanged += (s, e) => { sender = s; args = e; };

            multicaster.GroundCoordChanged(1.5, -2.25, 300.0);

            Assert.Same(control, sender);
            Assert.Equal(1.5, args.x);
            Assert.Equal(-2.25, args.y);
            Assert.Equal(300.0, args.z);
        }
    }
}
