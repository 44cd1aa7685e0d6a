/*
 * Checks the AxSPortAx wrapper without any port, with every test in the assembly run one at a
 * time. A wrapper with no control attached throws InvalidActiveXStateException naming the member
 * that was used. An AxSPortAxEventMulticaster built on a wrapper re-raises each sink call as that
 * wrapper's .NET event, with the wrapper as sender and the arguments unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxSPortLib;
using SPortLib;
using Xunit;

// Windows Forms under Mono wants one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class WrapperTests
    {
        [Fact]
        public void MembersThrowNamingThemselvesWhileNoControlIsAttached()
        {
            // The wrapper is never shown, so no handle is created and no control is attached.
            using (AxSPortAx ax = new AxSPortAx())
            {
                Exception get = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.BaudRate);
                Exception set = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.DTR = true);
                Exception call = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.Open("/dev/ttyS0"));
                Assert.Contains("BaudRate", get.ToString());
                Assert.Contains("DTR", set.ToString());
                Assert.Contains("Open", call.ToString());
            }
        }

        [Fact]
        public void MulticasterReraisesEachEventOnItsWrapper()
        {
            using (AxSPortAx ax = new AxSPortAx())
            {
                List<string> seen = new List<string>();
                Action<object, string> log = (sender, what) => seen.Add((sender == ax ? "ax " : "other ") + what);
                ax.OnCommError += (s, e) => log(s, "CommError " + e.lError);
                ax.OnCommEvent += (s, e) => log(s, "CommEvent " + e.lEvent);
                ax.OnRxFlag += (s, e) => log(s, "RxFlag");
                ax.OnTxEmpty += (s, e) => log(s, "TxEmpty");
                ax.OnDCD += (s, e) => log(s, "DCD " + e.bDcd);
                ax.OnBreak += (s, e) => log(s, "Break");
                ax.OnRing += (s, e) => log(s, "Ring " + e.bRing);
                ax.OnDSR += (s, e) => log(s, "DSR " + e.bDsr);
                ax.OnCTS += (s, e) => log(s, "CTS " + e.bCts);
                ax.OnRxChar += (s, e) => log(s, "RxChar " + e.lCount);

                // A multicaster made here on the same wrapper re-raises events just as the one the
                // wrapper makes would.
                _ISPortAxEvents sink = new AxSPortAxEventMulticaster(ax);
                sink.OnCommError(8);
                sink.OnCommEvent(4);
                sink.OnRxFlag();
                sink.OnTxEmpty();
                sink.OnDCD(true);
                sink.OnBreak();
                sink.OnRing(false);
                sink.OnDSR(true);
                sink.OnCTS(false);
                sink.OnRxChar(17);

                // Each entry matches its call one for one, in order, and every sender is the
                // wrapper itself.
                Assert.Equal(new[]
                {
                    "ax CommError 8", "ax CommEvent 4", "ax RxFlag", "ax TxEmpty", "ax DCD True",
                    "ax Break", "ax Ring False", "ax DSR True", "ax CTS False", "ax RxChar 17",
                }, seen);
            }
        }
    }
}
