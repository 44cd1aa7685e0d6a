// Stand-in for the serial-port ActiveX control, which can't be had off Windows. It does the work its
// callers (AxSPortAx and Form1) ask of it on this machine's serial devices, reading and writing the
// device file, since Mono's SerialPort cannot open a pseudo-terminal.
namespace AxSPortLib
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Ports;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using SPortLib;

    internal class SPortAxStandIn : ISPortAx
    {
        // The event bits of SerialPortAx.Constants: SP_EV_RXCHAR, SP_EV_RXFLAG and SP_EV_TXEMPTY, the
        // only events a device file can give.
        private const int EvRxChar = 0x0001;
        private const int EvRxFlag = 0x0002;
        private const int EvTxEmpty = 0x0004;

        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private readonly _ISPortAxEvents sink;
        private readonly SynchronizationContext context;
        private readonly List<byte> input = new List<byte>();
        private readonly List<byte> output = new List<byte>();
        private FileStream stream;
        private Thread reader;
        private bool xoff;

        /// <summary>
        /// Events are raised through the sink on the thread that made the control, as the ActiveX
        /// control raises them on its own thread.
        /// </summary>
        public SPortAxStandIn(_ISPortAxEvents sink)
        {
            this.sink = sink;
            this.context = SynchronizationContext.Current ?? new SynchronizationContext();
            this.MonitorEvents = EvRxChar | EvRxFlag | EvTxEmpty;
        }

        public int Handle
        {
            get { return (this.stream == null) ? 0 : this.stream.SafeFileHandle.DangerousGetHandle().ToInt32(); }
        }

        public bool IsOpened
        {
            get { return this.stream != null; }
        }

        public string FullDeviceName
        {
            get { return (this.stream == null) ? "" : this.stream.Name; }
        }

        public int InCount
        {
            get { lock (this.input) { return this.input.Count; } }
        }

        public int OutCount
        {
            get { lock (this.output) { return this.output.Count; } }
        }

        public int CountPorts
        {
            get { return Ports().Length; }
        }

        // A pseudo-terminal has no modem lines.
        public bool CTS { get { return false; } }
        public bool DSR { get { return false; } }
        public bool DCD { get { return false; } }

        // The stand-in in SerialPortAx.Constants' codes: queues without a fixed limit (0), rates up
        // to SP_CBR_256000, an SP_PST_RS232 port with SP_PCF_XONXOFF | SP_PCF_SPECIALCHARS, whose
        // parity, baud rate, data bits, stop bits and handshaking (SP_PSP_...) can be set to 5 to 8
        // data bits (SP_DATABITS_...), every SP_STOPBITS_... and every SP_PARITY_....
        public int MaxOutQueue { get { return 0; } }
        public int MaxInQueue { get { return 0; } }
        public int MaxBaud { get { return 256000; } }
        public int ProvSubType { get { return 0x0001; } }
        public int ProvCapabilities { get { return 0x0010 | 0x0100; } }
        public int SettableParams { get { return 0x001F; } }
        public int SettableData { get { return 0x000F; } }
        public int SettableStopParity { get { return 0x0007 | 0x1F00; } }

        // Settings a device file can't apply keep the value they were given.
        public bool DTR { get; set; }
        public bool RTS { get; set; }
        public bool Break { get; set; }
        public int BaudRate { get; set; }
        public byte Databits { get; set; }
        public byte Parity { get; set; }
        public byte StopBits { get; set; }
        public int HandShake { get; set; }
        public int FlowReplace { get; set; }
        public int MonitorEvents { get; set; }
        public int XOnLimit { get; set; }
        public int XOffLimit { get; set; }
        public byte CharEof { get; set; }
        public byte CharError { get; set; }
        public byte CharBreak { get; set; }
        public byte CharEvent { get; set; }
        public byte CharXOn { get; set; }
        public byte CharXOff { get; set; }
        public int InBufferSize { get; set; }
        public int OutBufferSize { get; set; }
        public int TimeoutReadInterval { get; set; }
        public int TimeoutReadTotalMultiplier { get; set; }
        public int TimeoutReadTotalConstant { get; set; }
        public int TimeoutWriteTotalMultiplier { get; set; }
        public int TimeoutWriteTotalConstant { get; set; }
        public bool BlockMode { get; set; }

        public string GetPortName(int iNumber)
        {
            return Ports()[iNumber];
        }

        public bool Open(string Port)
        {
            if (this.stream != null)
            {
                return false;
            }
            try
            {
                this.stream = new FileStream(Port, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            catch (Exception)
            {
                return false;
            }
            FileStream opened = this.stream;
            this.reader = new Thread(() => this.Receive(opened));
            this.reader.IsBackground = true;
            this.reader.Start();
            return true;
        }

        public bool Close()
        {
            if (this.stream == null)
            {
                return false;
            }
            // A blocking read of a terminal does not end when its stream is closed; Mono's abort
            // interrupts it.
            this.reader.Abort();
            this.reader.Join();
            this.stream.Dispose();
            this.stream = null;
            this.PurgeQueue();
            return true;
        }

        /// <summary>
        /// Applies "baud,parity,data,stop[,flow]": parity N, O, E, M or S, stop 1, 1.5 or 2, flow
        /// x (Xon\Xoff), p (hardware) or none, with the HandShake and FlowReplace pairs Form1 sets.
        /// </summary>
        public void InitString(string String)
        {
            Match line = Regex.Match(String, @"^(\d+),([NOEMS]),(\d+),(1\.5|1|2)(?:,([xp]))?$", RegexOptions.IgnoreCase);
            if (!line.Success)
            {
                return;
            }
            this.BaudRate = int.Parse(line.Groups[1].Value);
            this.Parity = (byte) "NOEMS".IndexOf(char.ToUpperInvariant(line.Groups[2].Value[0]));
            this.Databits = byte.Parse(line.Groups[3].Value);
            this.StopBits = (byte) Array.IndexOf(new[] { "1", "1.5", "2" }, line.Groups[4].Value);
            switch (line.Groups[5].Value.ToLowerInvariant())
            {
                case "x":
                    this.HandShake = 1;
                    this.FlowReplace = 67;
                    break;
                case "p":
                    this.HandShake = 3;
                    this.FlowReplace = 192;
                    break;
                default:
                    this.HandShake = 26;
                    this.FlowReplace = 128;
                    break;
            }
        }

        /// <summary>
        /// Buf is the first element of the caller's buffer, as COM hands the control a pointer:
        /// every held byte is copied from there on, so the buffer must hold InCount bytes.
        /// </summary>
        public unsafe int Read(out byte Buf, out int Count)
        {
            byte[] held = this.Take(int.MaxValue);
            Buf = 0;
            fixed (byte* buffer = &Buf)
            {
                Marshal.Copy(held, 0, (IntPtr) buffer, held.Length);
            }
            Count = held.Length;
            return Count;
        }

        public string ReadStr()
        {
            return Latin1.GetString(this.Take(int.MaxValue));
        }

        public object ReadVariant(int Count)
        {
            return this.Take(Count);
        }

        public unsafe int Write(ref byte Buf, int Count)
        {
            byte[] data = new byte[Count];
            fixed (byte* buffer = &Buf)
            {
                Marshal.Copy((IntPtr) buffer, data, 0, Count);
            }
            return this.Send(data);
        }

        public int WriteStr(string String)
        {
            return this.Send(Latin1.GetBytes(String));
        }

        public int WriteVariant(object Data)
        {
            return this.Send((Data as byte[]) ?? Latin1.GetBytes((string) Data));
        }

        public void SetXoff()
        {
            this.xoff = true;
        }

        public void SetXon()
        {
            this.xoff = false;
            if (this.stream != null)
            {
                this.Flush();
            }
        }

        public bool PurgeQueue()
        {
            lock (this.input)
            {
                this.input.Clear();
            }
            lock (this.output)
            {
                this.output.Clear();
            }
            return true;
        }

        private static string[] Ports()
        {
            string[] names = SerialPort.GetPortNames();
            Array.Sort(names, StringComparer.Ordinal);
            return names;
        }

        private byte[] Take(int count)
        {
            lock (this.input)
            {
                count = Math.Min(count, this.input.Count);
                byte[] taken = this.input.GetRange(0, count).ToArray();
                this.input.RemoveRange(0, count);
                return taken;
            }
        }

        private int Send(byte[] data)
        {
            if (this.stream == null)
            {
                return 0;
            }
            lock (this.output)
            {
                this.output.AddRange(data);
            }
            if (!this.xoff)
            {
                this.Flush();
            }
            return data.Length;
        }

        private void Flush()
        {
            byte[] data;
            lock (this.output)
            {
                data = this.output.ToArray();
                this.output.Clear();
            }
            if (data.Length > 0)
            {
                this.stream.Write(data, 0, data.Length);
                this.stream.Flush();
                this.context.Post(state => this.Raise(EvTxEmpty, this.sink.OnTxEmpty), null);
            }
        }

        /// <summary>
        /// Runs on its own thread until the stream ends or Close aborts it, handing each chunk to
        /// the control's thread.
        /// </summary>
        private void Receive(FileStream opened)
        {
            byte[] chunk = new byte[4096];
            try
            {
                int count;
                while ((count = opened.Read(chunk, 0, chunk.Length)) > 0)
                {
                    byte[] data = new byte[count];
                    Array.Copy(chunk, data, count);
                    this.context.Post(state => this.Received(opened, data), null);
                }
            }
            catch (Exception)
            {
            }
        }

        private void Received(FileStream opened, byte[] data)
        {
            if (opened != this.stream)
            {
                return;
            }
            int count;
            lock (this.input)
            {
                this.input.AddRange(data);
                count = this.input.Count;
            }
            this.Raise(EvRxChar, () => this.sink.OnRxChar(count));
            if (Array.IndexOf(data, this.CharEvent) >= 0)
            {
                this.Raise(EvRxFlag, this.sink.OnRxFlag);
            }
        }

        /// <summary>
        /// An event whose bit is in MonitorEvents is raised, after OnCommEvent with that bit.
        /// </summary>
        private void Raise(int bit, Action raise)
        {
            if ((this.MonitorEvents & bit) != 0)
            {
                this.sink.OnCommEvent(bit);
                raise();
            }
        }
    }
}
