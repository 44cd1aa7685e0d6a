/*
 * Gives managed code a typed binding to an external COM component that opens a named port, moves
 * bytes, strings and variants, and exposes port settings, timeouts and line signals as properties.
 * Declaring a variable as SPortAx and calling new creates SPortAxClass, whose extern members
 * forward each call into the component, through the ISPortAx vtable or through IDispatch by
 * DispId. Event subscriptions on the class go to _ISPortAxEvents_EventProvider, which opens one
 * connection per handler. The declarations here hold no managed fields, so every value read or
 * written lives in the component.
 */
namespace SPortLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual interface. Late-bound callers go by the DispIds, while early-bound callers go by
    /// declaration order, which fixes the vtable slots. Both the order and the DispIds must stay as
    /// the component's type library has them, and the gaps in the numbering belong to that layout.
    /// </summary>
    [ComImport, Guid("2431A5ED-B203-4B48-B541-C6EC7AA34192"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISPortAx
    {
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from the component is raised as an exception, and
        /// the bool comes from the retval slot. As a COM interop bool, it travels as a
        /// VARIANT_BOOL, and Port is copied into a fresh BSTR for the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        bool Open([In, MarshalAs(UnmanagedType.BStr)] string Port);
        /// <summary>
        /// The component can report failure two ways: a false result, or an error HRESULT that
        /// reaches the caller as an exception. Callers have to handle both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        bool Close();
        /// <summary>
        /// Both parameters are out, so the component fills them and nothing the caller held
        /// beforehand is sent. Buf is a single byte passed by reference, not an array, and the int
        /// result is the retval left after HRESULT translation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int Read(out byte Buf, out int Count);
        /// <summary>
        /// Buf travels by reference as one byte location, while Count goes by value. The int result
        /// is the retval, and a failing HRESULT throws instead of returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        int Write([In] ref byte Buf, [In] int Count);
        /// <summary>
        /// The marshaller turns the returned BSTR into a managed string and frees the native copy,
        /// so the caller owns only the managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadStr();
        /// <summary>
        /// The managed string is copied into a new BSTR for the duration of the call, and a null
        /// string is passed as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        int WriteStr([In, MarshalAs(UnmanagedType.BStr)] string String);
        /// <summary>
        /// There are no arguments, so what gets purged is decided entirely inside the component;
        /// the bool is its own success flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        bool PurgeQueue();
        /// <summary>
        /// A get-only property takes one vtable slot. The DispId sits on both the property and its
        /// accessor, and IDispatch tells a get from a set by the invoke flag, not by a separate id.
        /// </summary>
        [DispId(8)]
        int Handle
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            get;
        }
        /// <summary>
        /// Like Handle, this has a getter only, so it adds one vtable slot and cannot be assigned
        /// from managed code.
        /// </summary>
        [DispId(9)]
        bool IsOpened
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            get;
        }
        /// <summary>
        /// Set-only: there is no getter, so managed code cannot read back what it wrote, and the
        /// interface holds only a put slot for it.
        /// </summary>
        [DispId(10)]
        bool DTR
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            set;
        }
        /// <summary>
        /// Set-only like DTR, so reading RTS does not compile.
        /// </summary>
        [DispId(11)]
        bool RTS
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            set;
        }
        [DispId(12)]
        int InCount
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            get;
        }
        /// <summary>
        /// A read-write property takes two vtable slots, one per accessor. Adding or dropping an
        /// accessor here would therefore shift every later slot and break early-bound callers.
        /// </summary>
        [DispId(13)]
        byte Databits
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
            set;
        }
        /// <summary>
        /// An int passed through unchanged; the meaning of its bits is defined by the component,
        /// not checked here.
        /// </summary>
        [DispId(14)]
        int MonitorEvents
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
            set;
        }
        [DispId(15)]
        byte Parity
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
            set;
        }
        /// <summary>
        /// Get-only, like DSR and DCD further down. These expose values the component reports, with
        /// no setter on this side.
        /// </summary>
        [DispId(16)]
        bool CTS
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
            get;
        }
        [DispId(17)]
        bool DSR
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
            get;
        }
        /// <summary>
        /// A byte maps to an unsigned 8-bit value, so only 0 to 255 can be passed, whatever the
        /// component accepts.
        /// </summary>
        [DispId(18)]
        byte StopBits
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
            set;
        }
        /// <summary>
        /// HandShake and FlowReplace are plain ints; no managed check limits which values reach the
        /// component.
        /// </summary>
        [DispId(19)]
        int HandShake
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
            set;
        }
        [DispId(20)]
        int FlowReplace
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
            set;
        }
        [DispId(21)]
        int XOnLimit
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
            set;
        }
        /// <summary>
        /// XOnLimit and XOffLimit are separate ints, and nothing on this side checks how one
        /// compares with the other.
        /// </summary>
        [DispId(22)]
        int XOffLimit
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
            set;
        }
        /// <summary>
        /// Each of the Char properties is a byte holding a single 8-bit code, not a .NET char.
        /// </summary>
        [DispId(23)]
        byte CharEof
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
            set;
        }
        [DispId(24)]
        byte CharError
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
            set;
        }
        [DispId(25)]
        byte CharBreak
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
            set;
        }
        [DispId(26)]
        byte CharEvent
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
            set;
        }
        [DispId(27)]
        byte CharXOn
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
            set;
        }
        [DispId(28)]
        byte CharXOff
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
            set;
        }
        /// <summary>
        /// Get-only, like InCount, so it adds a single vtable slot.
        /// </summary>
        [DispId(29)]
        int OutCount
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
            get;
        }
        /// <summary>
        /// An int, so managed code can pass any 32-bit value; which rates are accepted is decided
        /// by the component.
        /// </summary>
        [DispId(30)]
        int BaudRate
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
            set;
        }
        [DispId(31)]
        int InBufferSize
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
            set;
        }
        [DispId(32)]
        int OutBufferSize
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
            set;
        }
        /// <summary>
        /// Set-only like DTR and RTS, so its current state cannot be read back through this
        /// interface.
        /// </summary>
        [DispId(33)]
        bool Break
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
            set;
        }
        /// <summary>
        /// The five timeout properties that start here are plain ints passed to and from the
        /// component, and no unit or range is enforced on the managed side.
        /// </summary>
        [DispId(34)]
        int TimeoutReadInterval
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
            set;
        }
        [DispId(35)]
        int TimeoutReadTotalMultiplier
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
            set;
        }
        [DispId(36)]
        int TimeoutReadTotalConstant
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(36)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(36)]
            set;
        }
        [DispId(37)]
        int TimeoutWriteTotalMultiplier
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(37)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(37)]
            set;
        }
        [DispId(38)]
        int TimeoutWriteTotalConstant
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(38)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(38)]
            set;
        }
        /// <summary>
        /// Get-only; added after the timeouts, so its vtable slot follows theirs rather than CTS
        /// and DSR.
        /// </summary>
        [DispId(39)]
        bool DCD
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(39)]
            get;
        }
        /// <summary>
        /// Declared void, so no retval is read back, though a failing HRESULT still throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        void InitString([In, MarshalAs(UnmanagedType.BStr)] string String);
        /// <summary>
        /// Pairs with GetPortName, which takes an index; the valid index range is set by the
        /// component, not checked here.
        /// </summary>
        [DispId(41)]
        int CountPorts
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(41)]
            get;
        }
        /// <summary>
        /// 0x2a is 42, so the ids stay consecutive after CountPorts at 41 even though this member
        /// and the next two are written in hex.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPortName(int iNumber);
        /// <summary>
        /// The result arrives as a VARIANT and is handed back as whatever object the marshaller
        /// maps it to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadVariant([In] int Count);
        /// <summary>
        /// Data is marshalled into a VARIANT, so its runtime type decides the variant type the
        /// component receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
        int WriteVariant([In, MarshalAs(UnmanagedType.Struct)] object Data);
        /// <summary>
        /// 45 follows WriteVariant at 0x2c, which is 44.
        /// </summary>
        [DispId(45)]
        bool BlockMode
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(45)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(45)]
            set;
        }
        /// <summary>
        /// Ids 46 through 53 are all get-only, so each adds exactly one vtable slot.
        /// </summary>
        [DispId(46)]
        int MaxOutQueue
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(46)]
            get;
        }
        [DispId(47)]
        int MaxInQueue
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(47)]
            get;
        }
        [DispId(48)]
        int MaxBaud
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(48)]
            get;
        }
        [DispId(49)]
        int ProvSubType
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(49)]
            get;
        }
        [DispId(50)]
        int ProvCapabilities
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
            get;
        }
        [DispId(51)]
        int SettableParams
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(51)]
            get;
        }
        [DispId(52)]
        int SettableData
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(52)]
            get;
        }
        [DispId(53)]
        int SettableStopParity
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(53)]
            get;
        }
        /// <summary>
        /// The only string property; the return attribute on the getter marshals it as a BSTR,
        /// which becomes a managed string.
        /// </summary>
        [DispId(54)]
        string FullDeviceName
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(54)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// 0x37 is 55, next after FullDeviceName at 54. With SetXoff at 0x38, which is 56, these
        /// two close the interface and its vtable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        void SetXon();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)]
        void SetXoff();
    }

    /// <summary>
    /// The coclass interface: declaring a variable of this type gives ISPortAx's members and the
    /// component's events, and new on it creates SPortAxClass.
    /// </summary>
    [ComImport, Guid("2431A5ED-B203-4B48-B541-C6EC7AA34192"), CoClass(typeof(SPortAxClass))]
    public interface SPortAx : ISPortAx, _ISPortAxEvents_Event
    {
    }

    /// <summary>
    /// ComImport class: new creates the component through this CLSID, and the extern members call
    /// into it. The ComSourceInterfaces string is a null-separated list closed by a double null. It
    /// names the event interface the runtime wires to the add and remove methods of the event
    /// provider. FLicensed marks the class as licensed in the type library, so creation can depend
    /// on the component's licence check.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("SPortLib._ISPortAxEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed), Guid("14E95046-BEC7-46d2-B9E3-74B1AD14AC65")]
    public class SPortAxClass : ISPortAx, SPortAx, _ISPortAxEvents_Event
    {
        /// <summary>
        /// These DispIds must stay equal to those on ISPortAx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern bool Open([In, MarshalAs(UnmanagedType.BStr)] string Port);
        /// <summary>
        /// Each member keeps the marshalling attributes of its ISPortAx twin, so a call through the
        /// class marshals exactly like one through the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern bool Close();
        /// <summary>
        /// Calling through the class or through ISPortAx reaches the same component method; the
        /// class member only re-declares the signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern int Read(out byte Buf, out int Count);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern int Write([In] ref byte Buf, [In] int Count);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ReadStr();
        /// <summary>
        /// The BSTR attribute has to match the interface's, or a call through the class would
        /// marshal the string differently.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern int WriteStr([In, MarshalAs(UnmanagedType.BStr)] string String);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern bool PurgeQueue();
        [DispId(8)]
        public virtual extern int Handle
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            get;
        }
        [DispId(9)]
        public virtual extern bool IsOpened
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            get;
        }
        /// <summary>
        /// Set-only here too, matching the single put slot the interface declares.
        /// </summary>
        [DispId(10)]
        public virtual extern bool DTR
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            set;
        }
        [DispId(11)]
        public virtual extern bool RTS
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            set;
        }
        [DispId(12)]
        public virtual extern int InCount
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            get;
        }
        [DispId(13)]
        public virtual extern byte Databits
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
            set;
        }
        [DispId(14)]
        public virtual extern int MonitorEvents
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
            set;
        }
        [DispId(15)]
        public virtual extern byte Parity
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
            set;
        }
        [DispId(16)]
        public virtual extern bool CTS
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
            get;
        }
        [DispId(17)]
        public virtual extern bool DSR
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
            get;
        }
        [DispId(18)]
        public virtual extern byte StopBits
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
            set;
        }
        [DispId(19)]
        public virtual extern int HandShake
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
            set;
        }
        [DispId(20)]
        public virtual extern int FlowReplace
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
            set;
        }
        [DispId(21)]
        public virtual extern int XOnLimit
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
            set;
        }
        [DispId(22)]
        public virtual extern int XOffLimit
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
            set;
        }
        [DispId(23)]
        public virtual extern byte CharEof
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
            set;
        }
        [DispId(24)]
        public virtual extern byte CharError
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
            set;
        }
        [DispId(25)]
        public virtual extern byte CharBreak
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
            set;
        }
        [DispId(26)]
        public virtual extern byte CharEvent
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
            set;
        }
        [DispId(27)]
        public virtual extern byte CharXOn
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
            set;
        }
        [DispId(28)]
        public virtual extern byte CharXOff
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
            set;
        }
        [DispId(29)]
        public virtual extern int OutCount
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
            get;
        }
        /// <summary>
        /// The accessor DispIds repeat the property's id, just as on the interface.
        /// </summary>
        [DispId(30)]
        public virtual extern int BaudRate
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
            set;
        }
        [DispId(31)]
        public virtual extern int InBufferSize
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
            set;
        }
        [DispId(32)]
        public virtual extern int OutBufferSize
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
            set;
        }
        [DispId(33)]
        public virtual extern bool Break
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
            set;
        }
        [DispId(34)]
        public virtual extern int TimeoutReadInterval
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
            set;
        }
        [DispId(35)]
        public virtual extern int TimeoutReadTotalMultiplier
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
            set;
        }
        [DispId(36)]
        public virtual extern int TimeoutReadTotalConstant
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(36)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(36)]
            set;
        }
        [DispId(37)]
        public virtual extern int TimeoutWriteTotalMultiplier
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(37)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(37)]
            set;
        }
        [DispId(38)]
        public virtual extern int TimeoutWriteTotalConstant
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(38)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(38)]
            set;
        }
        [DispId(39)]
        public virtual extern bool DCD
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(39)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        public virtual extern void InitString([In, MarshalAs(UnmanagedType.BStr)] string String);
        [DispId(41)]
        public virtual extern int CountPorts
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(41)]
            get;
        }
        /// <summary>
        /// DispId 42, written in hex to match the interface declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPortName(int iNumber);
        /// <summary>
        /// Count goes by value. The VARIANT result becomes a boxed value, a string, an array or
        /// null, depending on its variant type; VT_EMPTY gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadVariant([In] int Count);
        /// <summary>
        /// The runtime type of Data picks the variant: a string goes as VT_BSTR, a byte[] as a
        /// SAFEARRAY of VT_UI1, and null as VT_EMPTY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
        public virtual extern int WriteVariant([In, MarshalAs(UnmanagedType.Struct)] object Data);
        [DispId(45)]
        public virtual extern bool BlockMode
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(45)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(45)]
            set;
        }
        [DispId(46)]
        public virtual extern int MaxOutQueue
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(46)]
            get;
        }
        [DispId(47)]
        public virtual extern int MaxInQueue
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(47)]
            get;
        }
        [DispId(48)]
        public virtual extern int MaxBaud
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(48)]
            get;
        }
        [DispId(49)]
        public virtual extern int ProvSubType
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(49)]
            get;
        }
        [DispId(50)]
        public virtual extern int ProvCapabilities
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
            get;
        }
        [DispId(51)]
        public virtual extern int SettableParams
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(51)]
            get;
        }
        [DispId(52)]
        public virtual extern int SettableData
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(52)]
            get;
        }
        [DispId(53)]
        public virtual extern int SettableStopParity
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(53)]
            get;
        }
        /// <summary>
        /// The BSTR return attribute sits on the getter, not the property, because that is where
        /// the marshalled value comes back.
        /// </summary>
        [DispId(54)]
        public virtual extern string FullDeviceName
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(54)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// No arguments and no retval, so only a failing HRESULT tells the caller something went
        /// wrong.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        public virtual extern void SetXon();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)]
        public virtual extern void SetXoff();
        /// <summary>
        /// Adding a handler ends in the provider's add_OnCommError, which Advises a new sink for
        /// it. Removing needs an equal delegate, or nothing is undone.
        /// </summary>
        public virtual extern event _ISPortAxEvents_OnCommErrorEventHandler OnCommError;
        /// <summary>
        /// Each += opens its own connection, so subscribing the same handler twice makes it run
        /// twice per event until it is removed twice.
        /// </summary>
        public virtual extern event _ISPortAxEvents_OnCommEventEventHandler OnCommEvent;
        /// <summary>
        /// Shares the provider's single sink list with the other nine events, so the connection
        /// point stays alive while any of them has a handler.
        /// </summary>
        public virtual extern event _ISPortAxEvents_OnRxFlagEventHandler OnRxFlag;
        public virtual extern event _ISPortAxEvents_OnTxEmptyEventHandler OnTxEmpty;
        /// <summary>
        /// Matching on removal compares only this event's delegate field, so an equal handler added
        /// to another event is left alone.
        /// </summary>
        public virtual extern event _ISPortAxEvents_OnDCDEventHandler OnDCD;
        public virtual extern event _ISPortAxEvents_OnBreakEventHandler OnBreak;
        /// <summary>
        /// If the provider is disposed or collected while sinks remain, Cleanup unadvises all of
        /// them and ignores any failure.
        /// </summary>
        public virtual extern event _ISPortAxEvents_OnRingEventHandler OnRing;
        public virtual extern event _ISPortAxEvents_OnDSREventHandler OnDSR;
        public virtual extern event _ISPortAxEvents_OnCTSEventHandler OnCTS;
        /// <summary>
        /// Last of the ten events. Adding OnRxChar twice and OnDCD once gives three sinks, and the
        /// connection point is released only on the third matching remove, when the list count read
        /// before removal is 1.
        /// </summary>
        public virtual extern event _ISPortAxEvents_OnRxCharEventHandler OnRxChar;
    }
}
