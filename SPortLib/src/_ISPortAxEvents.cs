/*
 * Declares the serial control's COM events in two forms. _ISPortAxEvents is the dispatch interface
 * that a sink implements and that the control calls by DispId. _ISPortAxEvents_Event is the .NET
 * event surface the runtime serves through the provider named in its ComEventInterface attribute.
 * Each of the ten events has a delegate whose parameters match those of its dispatch method, so a
 * handler can be called with exactly what the sink receives.
 */
namespace SPortLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The component's outgoing dispatch interface. Its IID is the one the event provider asks the
    /// connection-point container for, and a sink is called by these DispIds.
    /// </summary>
    [ComImport, Guid("2FD15EA0-BBCD-4998-8679-12D6A16C25B9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ISPortAxEvents
    {
        /// <summary>
        /// A caller through IDispatch picks each method by its DispId, not by its place in this
        /// list, so these numbers have to stay equal to the ones the control fires.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnCommError([In] int lError);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnCommEvent([In] int lEvent);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void OnRxFlag();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void OnTxEmpty();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void OnDCD([In] bool bDcd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void OnBreak();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void OnRing([In] bool bRing);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void OnDSR([In] bool bDsr);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void OnCTS([In] bool bCts);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void OnRxChar([In] int lCount);
    }

    /// <summary>
    /// The .NET face of _ISPortAxEvents. The runtime serves these events through
    /// _ISPortAxEvents_EventProvider, which advises one sink per handler.
    /// </summary>
    [ComEventInterface(typeof(_ISPortAxEvents), typeof(_ISPortAxEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ISPortAxEvents_Event
    {
        /// <summary>
        /// The provider advises a separate connection for every handler added, and removing a
        /// handler ends only the first connection holding an equal delegate, as EventProviderTests
        /// checks.
        /// </summary>
        event _ISPortAxEvents_OnCommErrorEventHandler OnCommError;
        event _ISPortAxEvents_OnCommEventEventHandler OnCommEvent;
        event _ISPortAxEvents_OnRxFlagEventHandler OnRxFlag;
        event _ISPortAxEvents_OnTxEmptyEventHandler OnTxEmpty;
        event _ISPortAxEvents_OnDCDEventHandler OnDCD;
        event _ISPortAxEvents_OnBreakEventHandler OnBreak;
        event _ISPortAxEvents_OnRingEventHandler OnRing;
        event _ISPortAxEvents_OnDSREventHandler OnDSR;
        event _ISPortAxEvents_OnCTSEventHandler OnCTS;
        event _ISPortAxEvents_OnRxCharEventHandler OnRxChar;
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of what COM sees; each delegate's parameters
    /// copy those of the matching dispatch method, so a call is forwarded unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISPortAxEvents_OnCommErrorEventHandler(int lError);

    [ComVisible(false)]
    public delegate void _ISPortAxEvents_OnCommEventEventHandler(int lEvent);

    [ComVisible(false)]
    public delegate void _ISPortAxEvents_OnRxFlagEventHandler();

    [ComVisible(false)]
    public delegate void _ISPortAxEvents_OnTxEmptyEventHandler();

    [ComVisible(false)]
    public delegate void _ISPortAxEvents_OnDCDEventHandler(bool bDcd);

    [ComVisible(false)]
    public delegate void _ISPortAxEvents_OnBreakEventHandler();

    [ComVisible(false)]
    public delegate void _ISPortAxEvents_OnRingEventHandler(bool bRing);

    [ComVisible(false)]
    public delegate void _ISPortAxEvents_OnDSREventHandler(bool bDsr);

    [ComVisible(false)]
    public delegate void _ISPortAxEvents_OnCTSEventHandler(bool bCts);

    [ComVisible(false)]
    public delegate void _ISPortAxEvents_OnRxCharEventHandler(int lCount);
}
