/*
 * Drives Example.Form1 end to end over a socat pseudo-terminal pair. Cable starts socat once for
 * the test class, keeps the far end open and collects what arrives there, while each FormTests
 * instance builds and shows a fresh form. Tests find controls by name, set combos, click buttons
 * and press keys. Until then pumps the message loop so that events posted to the form's thread
 * run, and the tests check the control's line settings, the log list and the terminal text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AxSPortLib;
using SPortLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The cable: a socat pseudo-terminal pair. The form opens Near; the test reads and writes Far.
    /// </summary>
    public sealed class Cable : IDisposable
    {
        public const string Near = "/dev/ttyUSB92";
        public const string Far = "/dev/ttyUSB93";
        private readonly Process socat;
        private readonly FileStream far;
        private readonly StringBuilder received = new StringBuilder();

        public Cable()
        {
            // Links left by a run that was killed would pass for the new pair's.
            File.Delete(Near);
            File.Delete(Far);
            // raw,echo=0 makes each end pass bytes unchanged and never echo them back, so Received
            // holds only what the form sent.
            this.socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Near + " pty,raw,echo=0,link=" + Far) { UseShellExecute = false });
            // Waits up to five seconds for both links, since opening Far before socat makes it
            // would fail.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(Near) && File.Exists(Far), 5000));
            // A one-byte buffer keeps the stream from holding back reads or writes.
            this.far = new FileStream(Far, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            // Reads Far until the stream ends and appends each chunk as ASCII; as a background
            // thread it does not keep the test process alive.
            Thread reader = new Thread(() =>
            {
                byte[] chunk = new byte[256];
                int count;
                while ((count = this.far.Read(chunk, 0, chunk.Length)) > 0)
                {
                    lock (this.received)
                    {
                        this.received.Append(Encoding.ASCII.GetString(chunk, 0, count));
                    }
                }
            });
            reader.IsBackground = true;
            reader.Start();
        }

        public string Received
        {
            // Locked because the reader thread appends at the same time.
            get { lock (this.received) { return this.received.ToString(); } }
        }

        public void Send(string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            this.far.Write(data, 0, data.Length);
            this.far.Flush();
        }

        public void Dispose()
        {
            // Terminated, not killed, socat removes its links.
            Process.Start("kill", this.socat.Id.ToString()).WaitForExit();
            // Waits for socat to exit so its links are gone before anything else uses those paths.
            this.socat.WaitForExit();
        }
    }

    /// <summary>
    /// Every test in the class shares one Cable through IClassFixture, while xUnit makes a new
    /// FormTests, and so a new form, for each test.
    /// </summary>
    public class FormTests : IClassFixture<Cable>, IDisposable
    {
        private readonly Cable cable;
        private readonly Form form;

        public FormTests(Cable cable)
        {
            this.cable = cable;
            // As Application.Run does in Main, so that the control's events reach the form's thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            this.form = new Example.Form1();
            // Showing the form creates its handles and, with them, the serial control, which takes
            // the synchronization context set above; DoEvents runs the messages queued at
            // start-up.
            this.form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Closes an open port before the form goes, so the next test can open Near again.
            if (this.Ax.IsOpened)
            {
                this.Ax.Close();
            }
            this.form.Dispose();
        }

        /// <summary>
        /// Pumps messages every 10 ms for up to five seconds so posted events can run, then asserts
        /// the condition, so the test fails if it never held.
        /// </summary>
        private static void Until(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls too, and Single throws unless exactly one control has that
            // name.
            return (T) this.form.Controls.Find(name, true).Single();
        }

        private AxSPortAx Ax { get { return this.Find<AxSPortAx>("axSPortAx1"); } }
        private ComboBox Ports { get { return this.Find<ComboBox>("ComboPort"); } }
        private Button OpenButton { get { return this.Find<Button>("btnOpen"); } }
        private TextBox Terminal { get { return this.Find<TextBox>("textTerminal"); } }
        /// <summary>
        /// In the order baud rate, data bits, parity, stop bits, handshake, flow replace, matching
        /// the expected arrays below.
        /// </summary>
        private int[] Line { get { return new[] { this.Ax.BaudRate, this.Ax.Databits, this.Ax.Parity, this.Ax.StopBits, this.Ax.HandShake, this.Ax.FlowReplace }; } }
        private string[] Log { get { return this.Find<ListBox>("ListLog").Items.Cast<string>().ToArray(); } }

        private void Open()
        {
            // The assert fails the test at once if choosing Near and clicking Open did not open
            // the port.
            this.Ports.SelectedItem = Cable.Near;
            this.OpenButton.PerformClick();
            Assert.True(this.Ax.IsOpened);
        }

        private void Choose(string combo, int index)
        {
            this.Find<ComboBox>(combo).SelectedIndex = index;
        }

        [Fact]
        public void StartListsThePortsAndSetsTheDefaultOptions()
        {
            Assert.Contains(Cable.Near, this.Ports.Items.Cast<string>());
            Assert.Contains(Cable.Far, this.Ports.Items.Cast<string>());
            // Form1's defaults are 110 baud, 7 data bits, parity 0 and stop bits 0, with the
            // HandShake 26 and FlowReplace 128 pair used when no flow is chosen.
            Assert.Equal(new[] { 110, 7, 0, 0, 26, 128 }, this.Line);
        }

        [Fact]
        public void ChosenOptionsReachTheControlAndItsLineOnOpen()
        {
            // Each choice reaches the control before any open: baud index 6 gives 9600, and
            // ComboFC 1 gives the 3 and 192 pair while ComboFC 0 gives 1 and 67.
            this.Choose("ComboBaudrate", 6);
            this.Choose("ComboParity", 2);
            this.Choose("ComboDatabits", 3);
            this.Choose("ComboStopbits", 1);
            this.Choose("ComboFC", 1);
            Assert.Equal(new[] { 9600, 8, 2, 1, 3, 192 }, this.Line);
            this.Choose("ComboFC", 0);
            Assert.Equal(new[] { 1, 67 }, new[] { this.Ax.HandShake, this.Ax.FlowReplace });

            // Open sends "9600,E,8,1.5,x": the control reads back what the combos show.
            this.Ax.BaudRate = 0;
            this.Ax.Parity = 0;
            this.Ax.StopBits = 0;
            this.Ax.HandShake = 0;
            // Zeroing these first shows that Open itself writes them back from the combos: E
            // becomes parity 2, and 1.5 becomes stop-bits index 1.
            this.Open();
            Assert.Equal(new[] { 9600, 8, 2, 1, 1, 67 }, this.Line);
        }

        [Fact]
        public void OpenLocksThePortAndSetsTheLineAndCloseRestores()
        {
            // With no port chosen, clicking Open leaves the button, the combo, the terminal and
            // the log as they were.
            this.Ports.SelectedIndex = -1;
            this.OpenButton.PerformClick();
            Assert.Equal("Open", this.OpenButton.Text);
            Assert.True(this.Ports.Enabled);
            Assert.False(this.Terminal.Enabled);
            Assert.Empty(this.Log);

            this.Ax.BaudRate = 9600;
            this.Ax.Databits = 8;
            this.Ax.Parity = 2;
            this.Ax.StopBits = 2;
            this.Ax.HandShake = 1;
            this.Ax.FlowReplace = 67;
            this.Open();
            Assert.Equal(Cable.Near, this.Ax.FullDeviceName);
            Assert.Equal("Close", this.OpenButton.Text);
            Assert.False(this.Ports.Enabled);
            Assert.True(this.Terminal.Enabled);
            // The log's only entry must end with the open message; its leading part is not
            // checked.
            Assert.EndsWith(" - open port " + Cable.Near, this.Log.Single());
            // Open rewrites every line setting from the combos, so the values set above give way
            // to the defaults.
            Assert.Equal(new[] { 110, 7, 0, 0, 26, 128 }, this.Line);

            this.OpenButton.PerformClick();
            Assert.False(this.Ax.IsOpened);
            Assert.Equal("Open", this.OpenButton.Text);
            Assert.True(this.Ports.Enabled);
            Assert.False(this.Terminal.Enabled);
            Assert.EndsWith(" - close port " + Cable.Near, this.Log.Last());
        }

        [Fact]
        public void KeyPressedInTheTerminalIsSent()
        {
            this.Open();
            // OnKeyPress is protected, so reflection calls it the way a real key press would.
            MethodInfo press = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            KeyPressEventArgs euro = new KeyPressEventArgs('\u20ac');
            // The euro key must be marked handled, and the last assertion checks that no '?'
            // reaches the cable.
            press.Invoke(this.Terminal, new object[] { euro });
            Assert.True(euro.Handled);
            press.Invoke(this.Terminal, new object[] { new KeyPressEventArgs('h') });
            Until(() => this.cable.Received.EndsWith("h"));
            // Log[1] comes after the open entry and reports the one byte of 'h'.
            Assert.EndsWith(" - 1 - byte sent", this.Log[1]);
            Assert.DoesNotContain("?", this.cable.Received);
        }

        [Fact]
        public void ArrivingBytesAreShownAndLoggedUnlessDisabled()
        {
            this.Open();
            this.cable.Send("WORLD");
            Until(() => this.Terminal.Text == "WORLD");
            // The bytes may come in more than one chunk, so the OnRxChar entries' last numbers are
            // summed and must total 5.
            Assert.Equal(5, this.Log.Where(line => line.Contains(" - OnRxChar ")).Sum(line => int.Parse(line.Split(' ').Last())));

            // checkTerminal stops display but not logging: 'x' adds log lines while the text stays
            // WORLD.
            this.Find<CheckBox>("checkTerminal").Checked = true;
            int logged = this.Log.Length;
            this.cable.Send("x");
            Until(() => this.Log.Length > logged);
            Assert.Equal("WORLD", this.Terminal.Text);

            this.Find<CheckBox>("checkTerminal").Checked = false;
            // checkLog stops logging while display resumes: '!' is shown and no line is added.
            this.Find<CheckBox>("checkLog").Checked = true;
            logged = this.Log.Length;
            this.cable.Send("!");
            Until(() => this.Terminal.Text == "WORLD!");
            Assert.Equal(logged, this.Log.Length);
        }

        [Fact]
        public void LineEventsAreLogged()
        {
            // eventMulticaster is the wrapper's private sink; calling it directly raises line
            // events that a pseudo-terminal has no lines to give.
            _ISPortAxEvents events = (_ISPortAxEvents) typeof(AxSPortAx).GetField("eventMulticaster", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Ax);
            events.OnCTS(true);
            events.OnDSR(false);
            events.OnDCD(true);
            events.OnRing(true);
            events.OnBreak();
            events.OnCommError(8);
            // Only the text after each entry's first ' - ' is compared; OnBreak and OnCommError
            // log an empty detail, so those entries end in a space.
            Assert.Equal(new[] { "OnCTS set True", "OnDSR set False", "OnDCD set True", "OnRing set True", "OnBreak ", "OnCommError " }, this.Log.Select(line => line.Substring(line.IndexOf(" - ") + 3)));
        }
    }
}
