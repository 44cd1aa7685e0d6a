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
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        bool Open([In, MarshalAs(UnmanagedType.BStr)] string Port);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        bool Close();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        int Read(out byte Buf, out int Count);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        int Write([In] ref byte Buf, [In] int Count);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadStr();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        int WriteStr([In, MarshalAs(UnmanagedType.BStr)] string String);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        bool PurgeQueue();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        void InitString([In, MarshalAs(UnmanagedType.BStr)] string String);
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
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        void SetXon();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)]
        void SetXoff();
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
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern bool Close();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern int Read(out byte Buf, out int Count);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern int Write([In] ref byte Buf, [In] int Count);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ReadStr();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern int WriteStr([In, MarshalAs(UnmanagedType.BStr)] string String);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern bool PurgeQueue();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        public virtual extern void InitString([In, MarshalAs(UnmanagedType.BStr)] string String);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPortName(int iNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadVariant([In] int Count);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
        public virtual extern int WriteVariant([In, MarshalAs(UnmanagedType.Struct)] object Data);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        public virtual extern void SetXon();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)]
        public virtual extern void SetXoff();
    }
}
