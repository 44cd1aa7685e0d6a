/*
 * Hosts a COM serial-port control inside a Windows Forms AxHost and exposes it to .NET code. Every
 * property and method forwards to the ISPortAx interface held in ocx. Each one first checks that
 * ocx is set and throws InvalidActiveXStateException while it is null. AxHost fills ocx in
 * AttachInterfaces, then CreateSink registers an event multicaster with the control's connection
 * point, and DetachSink disconnects it later. The public events store subscriber delegates in
 * private fields. The internal RaiseOn methods invoke those delegates, and the multicaster is
 * built with a reference back to this wrapper.
 */
namespace AxSPortLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SPortLib;
    // ActiveX Control wrapper for SPortLib.ISPortAx
    [DefaultEvent("OnRxChar")]
    [AxHost.ClsidAttribute("{14e95046-bec7-46d2-b9e3-74b1ad14ac65}")]
    [DesignTimeVisible(true)]
    public partial class AxSPortAx : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// The control's COM interface, obtained by casting GetOcx() in AttachInterfaces. It stays
        /// null before the underlying control exists or if that cast fails, which is why every
        /// member below tests it before use.
        /// </summary>
        private SPortLib.ISPortAx ocx;

        /// <summary>
        /// The sink object handed to the connection point in CreateSink; it is constructed with
        /// this wrapper so incoming control events can be turned into calls on the RaiseOn methods.
        /// </summary>
        private AxSPortAxEventMulticaster eventMulticaster;

        /// <summary>
        /// The advise connection made in CreateSink and broken in DetachSink; it stays null if
        /// CreateSink threw before assigning it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Backing delegates for the public events: each add accessor combines a handler into its
        /// field, each remove accessor takes one out, and the matching RaiseOn method invokes the
        /// field when it is not null.
        /// </summary>
        private _ISPortAxEvents_OnCommErrorEventHandler onCommError;

        private _ISPortAxEvents_OnCommEventEventHandler onCommEvent;

        private System.EventHandler onRxFlag;

        private System.EventHandler onTxEmpty;

        private _ISPortAxEvents_OnDCDEventHandler onDCD;

        private System.EventHandler onBreak;

        private _ISPortAxEvents_OnRingEventHandler onRing;

        private _ISPortAxEvents_OnDSREventHandler onDSR;

        private _ISPortAxEvents_OnCTSEventHandler onCTS;

        private _ISPortAxEvents_OnRxCharEventHandler onRxChar;

        /// <summary>
        /// AxHost receives the same class id that the ClsidAttribute on this class carries and uses
        /// it to create the COM object when the control is created.
        /// </summary>
        public AxSPortAx()
        :
                base("14e95046-bec7-46d2-b9e3-74b1ad14ac65")
        {
        }

        /// <summary>
        /// Returns the control's own Handle value, which is separate from the window handle this
        /// class inherits as Control.Handle. Hidden serialization means the designer writes none of
        /// these values into generated code; like every member here, it throws until ocx is
        /// attached.
        /// </summary>
        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 CtlHandle
        {
            get
            {
                // The same guard appears in every member: it reports the member name and whether a
                // get, set or method call was attempted, so a call made before the control is
                // created fails with a clear state error rather than a null reference.
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlHandle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Handle;
            }
        }

        /// <summary>
        /// Read-only; the open or closed state comes straight from the control, so it reflects what
        /// Open and Close last achieved.
        /// </summary>
        [DispId(9)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Boolean IsOpened
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IsOpened", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsOpened;
            }
        }

        /// <summary>
        /// Write-only, and Browsable(false) keeps it out of the property grid; the wrapper has no
        /// getter, so code that needs to know the line state it last set must track that value
        /// itself.
        /// </summary>
        [Browsable(false)]
        [DispId(10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Boolean DTR
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DTR", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DTR = value;
            }
        }

        /// <summary>
        /// Write-only like DTR; the boolean goes to the control unchanged and cannot be read back
        /// through this wrapper.
        /// </summary>
        [Browsable(false)]
        [DispId(11)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Boolean RTS
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RTS", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RTS = value;
            }
        }

        /// <summary>
        /// Read-only count reported by the control; the wrapper does no caching, so each read makes
        /// a fresh call across COM.
        /// </summary>
        [DispId(12)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 InCount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("InCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InCount;
            }
        }

        /// <summary>
        /// The byte is forwarded without any range check, so any value from 0 to 255 reaches the
        /// control, and only the control decides whether it is accepted.
        /// </summary>
        [DispId(13)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Byte Databits
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Databits", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Databits;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Databits", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Databits = value;
            }
        }

        /// <summary>
        /// An Int32 passed through unchanged in both directions; the wrapper adds no meaning to the
        /// individual values.
        /// </summary>
        [DispId(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 MonitorEvents
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MonitorEvents", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MonitorEvents;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MonitorEvents", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MonitorEvents = value;
            }
        }

        /// <summary>
        /// Byte value forwarded as-is both ways; no validation happens on this side.
        /// </summary>
        [DispId(15)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Byte Parity
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Parity", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Parity;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Parity", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Parity = value;
            }
        }

        /// <summary>
        /// Read-only line state queried from the control on every access.
        /// </summary>
        [DispId(16)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Boolean CTS
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CTS", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CTS;
            }
        }

        /// <summary>
        /// Read-only, fetched from the control each time it is read.
        /// </summary>
        [DispId(17)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Boolean DSR
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DSR", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DSR;
            }
        }

        /// <summary>
        /// Byte forwarded unchanged; like Databits and Parity, any byte value is passed on.
        /// </summary>
        [DispId(18)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Byte StopBits
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StopBits", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StopBits;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StopBits", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StopBits = value;
            }
        }

        /// <summary>
        /// Int32 value handed through in both directions with no masking or checks.
        /// </summary>
        [DispId(19)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 HandShake
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("HandShake", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HandShake;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("HandShake", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HandShake = value;
            }
        }

        /// <summary>
        /// Forwarded unchanged; reads return whatever the control currently reports, not a value
        /// cached here.
        /// </summary>
        [DispId(20)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 FlowReplace
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FlowReplace", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FlowReplace;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FlowReplace", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FlowReplace = value;
            }
        }

        /// <summary>
        /// Paired with XOffLimit; both are plain Int32 pass-throughs, and the wrapper enforces no
        /// relation between them.
        /// </summary>
        [DispId(21)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 XOnLimit
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("XOnLimit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XOnLimit;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("XOnLimit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.XOnLimit = value;
            }
        }

        [DispId(22)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 XOffLimit
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("XOffLimit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XOffLimit;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("XOffLimit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.XOffLimit = value;
            }
        }

        /// <summary>
        /// This property and the CharError, CharBreak, CharEvent, CharXOn and CharXOff properties
        /// below each carry a single byte to and from the control with no conversion.
        /// </summary>
        [DispId(23)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Byte CharEof
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharEof", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharEof;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharEof", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharEof = value;
            }
        }

        [DispId(24)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Byte CharError
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharError", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharError;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharError", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharError = value;
            }
        }

        [DispId(25)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Byte CharBreak
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharBreak", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharBreak;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharBreak", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharBreak = value;
            }
        }

        [DispId(26)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Byte CharEvent
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharEvent", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharEvent;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharEvent", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharEvent = value;
            }
        }

        [DispId(27)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Byte CharXOn
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharXOn", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharXOn;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharXOn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharXOn = value;
            }
        }

        [DispId(28)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Byte CharXOff
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharXOff", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharXOff;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharXOff", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharXOff = value;
            }
        }

        /// <summary>
        /// Read-only count queried from the control on each access; there is no setter.
        /// </summary>
        [DispId(29)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 OutCount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OutCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OutCount;
            }
        }

        /// <summary>
        /// The Int32 goes to the control exactly as given; zero or negative rates are not rejected
        /// here.
        /// </summary>
        [DispId(30)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 BaudRate
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BaudRate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BaudRate;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BaudRate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BaudRate = value;
            }
        }

        /// <summary>
        /// InBufferSize and OutBufferSize are Int32 pass-throughs; any effect of changing them
        /// while the port is open depends on the control.
        /// </summary>
        [DispId(31)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 InBufferSize
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("InBufferSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InBufferSize;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("InBufferSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InBufferSize = value;
            }
        }

        [DispId(32)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 OutBufferSize
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OutBufferSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OutBufferSize;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OutBufferSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OutBufferSize = value;
            }
        }

        /// <summary>
        /// Write-only and hidden from the property grid; setting true or false goes straight to the
        /// control, and the current state can't be read back.
        /// </summary>
        [DispId(33)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Boolean Break
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Break", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Break = value;
            }
        }

        /// <summary>
        /// This property and the four timeout properties after it are Int32 values forwarded
        /// unchanged in both directions.
        /// </summary>
        [DispId(34)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 TimeoutReadInterval
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutReadInterval", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeoutReadInterval;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutReadInterval", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TimeoutReadInterval = value;
            }
        }

        [DispId(35)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 TimeoutReadTotalMultiplier
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutReadTotalMultiplier", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeoutReadTotalMultiplier;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutReadTotalMultiplier", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TimeoutReadTotalMultiplier = value;
            }
        }

        [DispId(36)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 TimeoutReadTotalConstant
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutReadTotalConstant", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeoutReadTotalConstant;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutReadTotalConstant", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TimeoutReadTotalConstant = value;
            }
        }

        [DispId(37)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 TimeoutWriteTotalMultiplier
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutWriteTotalMultiplier", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeoutWriteTotalMultiplier;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutWriteTotalMultiplier", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TimeoutWriteTotalMultiplier = value;
            }
        }

        [DispId(38)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 TimeoutWriteTotalConstant
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutWriteTotalConstant", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TimeoutWriteTotalConstant;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TimeoutWriteTotalConstant", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TimeoutWriteTotalConstant = value;
            }
        }

        /// <summary>
        /// Read-only line state fetched from the control each time.
        /// </summary>
        [DispId(39)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Boolean DCD
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DCD", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DCD;
            }
        }

        /// <summary>
        /// Read-only; together with GetPortName(iNumber) it lets callers enumerate port names
        /// through the control.
        /// </summary>
        [DispId(41)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 CountPorts
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CountPorts", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CountPorts;
            }
        }

        /// <summary>
        /// Boolean forwarded both ways; the wrapper adds no behavior of its own when the mode
        /// changes.
        /// </summary>
        [DispId(45)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Boolean BlockMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BlockMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BlockMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BlockMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BlockMode = value;
            }
        }

        /// <summary>
        /// This property and the read-only properties after it, through FullDeviceName, report
        /// values straight from the control with no setter and no caching.
        /// </summary>
        [DispId(46)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 MaxOutQueue
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MaxOutQueue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MaxOutQueue;
            }
        }

        [DispId(47)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 MaxInQueue
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MaxInQueue", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MaxInQueue;
            }
        }

        [DispId(48)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 MaxBaud
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MaxBaud", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MaxBaud;
            }
        }

        [DispId(49)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 ProvSubType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ProvSubType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ProvSubType;
            }
        }

        [DispId(50)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 ProvCapabilities
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ProvCapabilities", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ProvCapabilities;
            }
        }

        [DispId(51)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 SettableParams
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SettableParams", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SettableParams;
            }
        }

        [DispId(52)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 SettableData
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SettableData", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SettableData;
            }
        }

        [DispId(53)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Int32 SettableStopParity
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SettableStopParity", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SettableStopParity;
            }
        }

        /// <summary>
        /// The string comes back from the control as-is; the wrapper does not check it for null.
        /// </summary>
        [DispId(54)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.String FullDeviceName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FullDeviceName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FullDeviceName;
            }
        }

        /// <summary>
        /// SetXoff and SetXon call straight into the control with no arguments or return value.
        /// </summary>
        public virtual void SetXoff()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetXoff", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetXoff();
        }

        public virtual void SetXon()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetXon", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetXon();
        }

        /// <summary>
        /// The object is passed to COM as a VARIANT, and the control's Int32 result is returned
        /// unchanged; what types it accepts is up to the control.
        /// </summary>
        public virtual int WriteVariant(object data)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("WriteVariant", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.WriteVariant(data);
        }

        /// <summary>
        /// The count goes to the control, and the returned object is whatever VARIANT content the
        /// control produces.
        /// </summary>
        public virtual object ReadVariant(int count)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ReadVariant", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReadVariant(count);
        }

        /// <summary>
        /// The index goes to the control unchanged; the wrapper does not bound it by CountPorts.
        /// </summary>
        public virtual string GetPortName(int iNumber)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetPortName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPortName(iNumber);
        }

        public virtual void InitString(string @string)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InitString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InitString(@string);
        }

        /// <summary>
        /// The boolean result comes straight from the control.
        /// </summary>
        public virtual bool PurgeQueue()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("PurgeQueue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PurgeQueue();
        }

        /// <summary>
        /// The string goes to the control and its Int32 result is returned; it is the text-based
        /// counterpart of Write.
        /// </summary>
        public virtual int WriteStr(string @string)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("WriteStr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.WriteStr(@string);
        }

        /// <summary>
        /// The text returned by the control is handed back without conversion.
        /// </summary>
        public virtual string ReadStr()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ReadStr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReadStr();
        }

        /// <summary>
        /// buf is passed by reference together with count, and both go to the control as given; the
        /// Int32 result comes from the control.
        /// </summary>
        public virtual int Write(ref byte buf, int count)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Write", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Write(ref buf, count);
        }

        /// <summary>
        /// Both parameters are out values filled by the control, so callers get the data in buf and
        /// the size in count; the return value is the control's own result.
        /// </summary>
        public virtual int Read(out byte buf, out int count)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Read", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Read(out buf, out count);
        }

        /// <summary>
        /// Returns the control's boolean result; the IsOpened property can be read afterwards to
        /// see the resulting state.
        /// </summary>
        public virtual bool Close()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Close();
        }

        /// <summary>
        /// The port name goes to the control as-is, and its boolean result is returned; a false
        /// result is returned rather than thrown.
        /// </summary>
        public virtual bool Open(string port)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Open", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Open(port);
        }

        /// <summary>
        /// MethodImplOptions.Synchronized on these instance accessors locks the wrapper instance,
        /// so concurrent subscribe and unsubscribe calls cannot lose a handler. Removing a handler
        /// that was never added leaves the field unchanged, and adding the same handler twice makes
        /// it run twice per event.
        /// </summary>
        public event _ISPortAxEvents_OnCommErrorEventHandler OnCommError
        {

            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onCommError += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onCommError -= value;
            }
        }

        /// <summary>
        /// Same locked add and remove pattern as OnCommError; the handler receives the control's
        /// event-specific argument object.
        /// </summary>
        public event _ISPortAxEvents_OnCommEventEventHandler OnCommEvent
        {

            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onCommEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onCommEvent -= value;
            }
        }

        /// <summary>
        /// OnRxFlag, OnTxEmpty and OnBreak use the plain EventHandler type, so their handlers
        /// receive a System.EventArgs rather than a type carrying event data.
        /// </summary>
        public event System.EventHandler OnRxFlag
        {

            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onRxFlag += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onRxFlag -= value;
            }
        }

        public event System.EventHandler OnTxEmpty
        {

            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onTxEmpty += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onTxEmpty -= value;
            }
        }

        /// <summary>
        /// OnDCD, OnRing, OnDSR, OnCTS and OnRxChar each have their own handler type from SPortLib,
        /// whose argument object carries that event's data.
        /// </summary>
        public event _ISPortAxEvents_OnDCDEventHandler OnDCD
        {

            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onDCD += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onDCD -= value;
            }
        }

        public event System.EventHandler OnBreak
        {

            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onBreak += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onBreak -= value;
            }
        }

        public event _ISPortAxEvents_OnRingEventHandler OnRing
        {

            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onRing += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onRing -= value;
            }
        }

        public event _ISPortAxEvents_OnDSREventHandler OnDSR
        {

            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onDSR += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onDSR -= value;
            }
        }

        public event _ISPortAxEvents_OnCTSEventHandler OnCTS
        {

            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onCTS += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onCTS -= value;
            }
        }

        /// <summary>
        /// OnRxChar is the DefaultEvent named on the class, so the designer creates a handler for
        /// it when the control is double-clicked.
        /// </summary>
        public event _ISPortAxEvents_OnRxCharEventHandler OnRxChar
        {

            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onRxChar += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onRxChar -= value;
            }
        }

        /// <summary>
        /// The multicaster must exist before the cookie, because ConnectionPointCookie takes it as
        /// the sink. Any exception is swallowed, so the control still loads but its events never
        /// fire, and cookie can remain null.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxSPortAxEventMulticaster(this);
                // Finds the _ISPortAxEvents connection point on ocx and advises the sink. This
                // depends on ocx already being set by AttachInterfaces; a null ocx or a control
                // without that connection point throws here and is silently caught.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_ISPortAxEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Breaks the connection made in CreateSink so the control stops calling into the
        /// multicaster. If CreateSink failed and cookie is null, the resulting exception is caught
        /// and ignored.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// GetOcx returns the underlying COM object, and the cast asks it for ISPortAx. If that
        /// fails, the exception is discarded, ocx stays null, and every property and method above
        /// throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((SPortLib.ISPortAx)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Each RaiseOn method does nothing when no handler is subscribed. Otherwise it calls every
        /// subscribed handler in the order they were added, on the calling thread, with the sender
        /// and argument object passed through unchanged.
        /// </summary>
        internal void RaiseOnOnCommError(object sender, _ISPortAxEvents_OnCommErrorEvent e)
        {
            if ((this.onCommError != null))
            {
                this.onCommError(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnOnCommError: the control's event argument object reaches
        /// subscribers of OnCommEvent untouched.
        /// </summary>
        internal void RaiseOnOnCommEvent(object sender, _ISPortAxEvents_OnCommEventEvent e)
        {
            if ((this.onCommEvent != null))
            {
                this.onCommEvent(sender, e);
            }
        }

        /// <summary>
        /// Forwards an EventArgs to OnRxFlag subscribers; with no subscribers the call has no
        /// effect.
        /// </summary>
        internal void RaiseOnOnRxFlag(object sender, System.EventArgs e)
        {
            if ((this.onRxFlag != null))
            {
                this.onRxFlag(sender, e);
            }
        }

        /// <summary>
        /// Forwards to OnTxEmpty subscribers when any exist.
        /// </summary>
        internal void RaiseOnOnTxEmpty(object sender, System.EventArgs e)
        {
            if ((this.onTxEmpty != null))
            {
                this.onTxEmpty(sender, e);
            }
        }

        /// <summary>
        /// Passes the OnDCD argument object through unchanged to the subscribed handlers.
        /// </summary>
        internal void RaiseOnOnDCD(object sender, _ISPortAxEvents_OnDCDEvent e)
        {
            if ((this.onDCD != null))
            {
                this.onDCD(sender, e);
            }
        }

        /// <summary>
        /// Invokes OnBreak handlers with the given EventArgs, skipping the call when none are
        /// attached.
        /// </summary>
        internal void RaiseOnOnBreak(object sender, System.EventArgs e)
        {
            if ((this.onBreak != null))
            {
                this.onBreak(sender, e);
            }
        }

        /// <summary>
        /// Passes the OnRing argument object through to subscribers unchanged.
        /// </summary>
        internal void RaiseOnOnRing(object sender, _ISPortAxEvents_OnRingEvent e)
        {
            if ((this.onRing != null))
            {
                this.onRing(sender, e);
            }
        }

        /// <summary>
        /// Passes the OnDSR argument object to subscribers; the DSR property can also be read at
        /// any time.
        /// </summary>
        internal void RaiseOnOnDSR(object sender, _ISPortAxEvents_OnDSREvent e)
        {
            if ((this.onDSR != null))
            {
                this.onDSR(sender, e);
            }
        }

        /// <summary>
        /// Passes the OnCTS argument object to subscribers; the CTS property gives the same line
        /// state on demand.
        /// </summary>
        internal void RaiseOnOnCTS(object sender, _ISPortAxEvents_OnCTSEvent e)
        {
            if ((this.onCTS != null))
            {
                this.onCTS(sender, e);
            }
        }

        /// <summary>
        /// Forwards to OnRxChar subscribers, the default event of this control; with none attached,
        /// the received-data event is dropped here.
        /// </summary>
        internal void RaiseOnOnRxChar(object sender, _ISPortAxEvents_OnRxCharEvent e)
        {
            if ((this.onRxChar != null))
            {
                this.onRxChar(sender, e);
            }
        }
    }
}
