/*
 * Connects .NET event handlers to a COM event source through the connection-point protocol. The
 * provider is built around a connection-point container. On the first handler added, it looks up
 * one connection point by a fixed interface GUID and creates the sink list. Each add call makes a
 * new sink helper, advises it on that point, and records the returned cookie together with the one
 * handler that sink carries. Each remove call finds the first sink holding an equal handler,
 * unadvises its cookie and drops it; removing the last sink releases the connection point and
 * clears both fields, so the next add starts over through Init. Dispose or the finalizer unadvises
 * whatever sinks remain, and every add, remove and teardown runs under a lock on the provider
 * instance.
 */
namespace SPortLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// Implements the interface's ten events explicitly. m_ConnectionPoint and m_aEventSinkHelpers
    /// are both null before the first add and after the last remove, and Init sets both of them
    /// together.
    /// </summary>
    internal sealed class _ISPortAxEvents_EventProvider : _ISPortAxEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds one sink helper per added handler, in the order added; removal searches it from
        /// the front.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no handlers are connected; the add methods test this field to decide whether
        /// Init must run first.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Set once by the constructor and used only by Init to look up the connection point.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        public void add_OnCommError(_ISPortAxEvents_OnCommErrorEventHandler handler)
        {
            // Locks on the provider itself, the same object every remove method and Cleanup lock,
            // so changes to the sink list and the Advise and Unadvise calls never interleave.
            Monitor.Enter(this);
            try
            {
                // True on the very first add and again after the last handler of any kind was
                // removed, since that removal nulls this field.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Makes a new sink for every handler, even one already added. Adding the same
                // handler twice creates two connections that each call it, and each one needs its
                // own remove.
                _ISPortAxEvents_SinkHelper sink = new _ISPortAxEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the sink is never stored and finally releases the lock. A
                // connection point already found by Init stays in place with its list.
                this.m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                // The handler is set only after Advise; if the source fires in between, the sink's
                // null check skips that call.
                sink.m_OnCommErrorDelegate = handler;
                // Stored so the remove methods and Cleanup can later reach this sink's cookie for
                // Unadvise.
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnCommError, except that the new sink's m_OnCommEventDelegate is the
        /// field that is set.
        /// </summary>
        public void add_OnCommEvent(_ISPortAxEvents_OnCommEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ISPortAxEvents_SinkHelper sink = new _ISPortAxEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_OnCommEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnCommError, except that the new sink's m_OnRxFlagDelegate is the
        /// field that is set.
        /// </summary>
        public void add_OnRxFlag(_ISPortAxEvents_OnRxFlagEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ISPortAxEvents_SinkHelper sink = new _ISPortAxEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_OnRxFlagDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnCommError, except that the new sink's m_OnTxEmptyDelegate is the
        /// field that is set.
        /// </summary>
        public void add_OnTxEmpty(_ISPortAxEvents_OnTxEmptyEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ISPortAxEvents_SinkHelper sink = new _ISPortAxEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_OnTxEmptyDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnCommError, except that the new sink's m_OnDCDDelegate is the field
        /// that is set.
        /// </summary>
        public void add_OnDCD(_ISPortAxEvents_OnDCDEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ISPortAxEvents_SinkHelper sink = new _ISPortAxEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_OnDCDDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnCommError, except that the new sink's m_OnBreakDelegate is the field
        /// that is set.
        /// </summary>
        public void add_OnBreak(_ISPortAxEvents_OnBreakEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ISPortAxEvents_SinkHelper sink = new _ISPortAxEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_OnBreakDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnCommError, except that the new sink's m_OnRingDelegate is the field
        /// that is set.
        /// </summary>
        public void add_OnRing(_ISPortAxEvents_OnRingEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ISPortAxEvents_SinkHelper sink = new _ISPortAxEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_OnRingDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnCommError, except that the new sink's m_OnDSRDelegate is the field
        /// that is set.
        /// </summary>
        public void add_OnDSR(_ISPortAxEvents_OnDSREventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ISPortAxEvents_SinkHelper sink = new _ISPortAxEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_OnDSRDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnCommError, except that the new sink's m_OnCTSDelegate is the field
        /// that is set.
        /// </summary>
        public void add_OnCTS(_ISPortAxEvents_OnCTSEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ISPortAxEvents_SinkHelper sink = new _ISPortAxEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_OnCTSDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnCommError, except that the new sink's m_OnRxCharDelegate is the
        /// field that is set.
        /// </summary>
        public void add_OnRxChar(_ISPortAxEvents_OnRxCharEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _ISPortAxEvents_SinkHelper sink = new _ISPortAxEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_OnRxCharDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// C# cannot let the add_ and remove_ methods above implement the interface's events, so
        /// each event is joined to them here.
        /// </summary>
        event _ISPortAxEvents_OnCommErrorEventHandler _ISPortAxEvents_Event.OnCommError
        {
            add
            {
                this.add_OnCommError(value);
            }
            remove
            {
                this.remove_OnCommError(value);
            }
        }

        event _ISPortAxEvents_OnCommEventEventHandler _ISPortAxEvents_Event.OnCommEvent
        {
            add
            {
                this.add_OnCommEvent(value);
            }
            remove
            {
                this.remove_OnCommEvent(value);
            }
        }

        event _ISPortAxEvents_OnRxFlagEventHandler _ISPortAxEvents_Event.OnRxFlag
        {
            add
            {
                this.add_OnRxFlag(value);
            }
            remove
            {
                this.remove_OnRxFlag(value);
            }
        }

        event _ISPortAxEvents_OnTxEmptyEventHandler _ISPortAxEvents_Event.OnTxEmpty
        {
            add
            {
                this.add_OnTxEmpty(value);
            }
            remove
            {
                this.remove_OnTxEmpty(value);
            }
        }

        event _ISPortAxEvents_OnDCDEventHandler _ISPortAxEvents_Event.OnDCD
        {
            add
            {
                this.add_OnDCD(value);
            }
            remove
            {
                this.remove_OnDCD(value);
            }
        }

        event _ISPortAxEvents_OnBreakEventHandler _ISPortAxEvents_Event.OnBreak
        {
            add
            {
                this.add_OnBreak(value);
            }
            remove
            {
                this.remove_OnBreak(value);
            }
        }

        event _ISPortAxEvents_OnRingEventHandler _ISPortAxEvents_Event.OnRing
        {
            add
            {
                this.add_OnRing(value);
            }
            remove
            {
                this.remove_OnRing(value);
            }
        }

        event _ISPortAxEvents_OnDSREventHandler _ISPortAxEvents_Event.OnDSR
        {
            add
            {
                this.add_OnDSR(value);
            }
            remove
            {
                this.remove_OnDSR(value);
            }
        }

        event _ISPortAxEvents_OnCTSEventHandler _ISPortAxEvents_Event.OnCTS
        {
            add
            {
                this.add_OnCTS(value);
            }
            remove
            {
                this.remove_OnCTS(value);
            }
        }

        event _ISPortAxEvents_OnRxCharEventHandler _ISPortAxEvents_Event.OnRxChar
        {
            add
            {
                this.add_OnRxChar(value);
            }
            remove
            {
                this.remove_OnRxChar(value);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if pCPC does not provide the container interface.
        /// No connection is made here; that waits for the first add.
        /// </summary>
        public _ISPortAxEvents_EventProvider(object pCPC)
        {
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) pCPC;
        }

        /// <summary>
        /// Disconnects right away and keeps the finalizer from running Cleanup a second time.
        /// </summary>
        public void Dispose()
        {
            this.Cleanup();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only if Dispose was never called; Cleanup then runs on the finalizer thread and
        /// takes the same lock as the add and remove methods.
        /// </summary>
        ~_ISPortAxEvents_EventProvider()
        {
            this.Cleanup();
        }

        /// <summary>
        /// Ends every connection the provider holds, on Dispose or, if that never came, when the
        /// provider is collected. A failure to unadvise or release is ignored, since this runs as
        /// teardown.
        /// </summary>
        private void Cleanup()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    // This branch is reached only when a connection point exists, and Init creates
                    // the list right after setting it, so the list is present here.
                    int size = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < size; index++)
                    {
                        _ISPortAxEvents_SinkHelper tmp = (_ISPortAxEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        // Each sink's own cookie ends its own connection. An exception here skips
                        // the remaining sinks and the release, and the catch below swallows it.
                        this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                    }
                    // Released once, after every sink in the list has been unadvised.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Called only from the add methods, under their lock, when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            // This local shares the field's name and hides it inside Init; the field is assigned
            // from it two lines below.
            UCOMIConnectionPoint m_ConnectionPoint = null;
            // Holds the GUID of the outgoing event interface whose connection point is requested
            // from the container.
            Guid tmp = new Guid(new byte[] { 160, 0x5e, 0xd1, 0x2f, 0xcd, 0xbb, 0x98, 0x49, 0x86, 0x79, 0x12, 0xd6, 0xa1, 0x6c, 0x25, 0xb9 });
            // If the container cannot supply that connection point, this call fails with an
            // exception. The fields then stay null and the add that called Init fails with it.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out m_ConnectionPoint);
            this.m_ConnectionPoint = (UCOMIConnectionPoint) m_ConnectionPoint;
            // Creates a fresh empty list each time Init runs, because the last remove sets the
            // list to null.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Removes only the first sink whose OnCommError handler equals the given one under
        /// Delegate.Equals. A handler that was never added leaves everything unchanged.
        /// </summary>
        public void remove_OnCommError(_ISPortAxEvents_OnCommErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Count is read once before the loop; with no list (before the first add or after
                // the last remove) it is 0 and nothing happens. The loop breaks right after
                // RemoveAt, so the stale bound is never used on the shortened list.
                int size = (this.m_aEventSinkHelpers != null) ? this.m_aEventSinkHelpers.Count : 0;
                for (int index = 0; index < size; index++)
                {
                    _ISPortAxEvents_SinkHelper tmp = (_ISPortAxEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    // Sinks made for other event kinds hold null in this field and are passed
                    // over.
                    if ((tmp.m_OnCommErrorDelegate != null) && tmp.m_OnCommErrorDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        // size is the count taken before RemoveAt, so 1 means the list is now
                        // empty. For example, with two handlers added, the first remove leaves one
                        // sink and keeps the connection point; the second remove sees size 1 and
                        // releases it.
                        if (size == 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Clearing both fields makes the next add call Init again.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, unadvise and final release as remove_OnCommError, matching on
        /// m_OnCommEventDelegate.
        /// </summary>
        public void remove_OnCommEvent(_ISPortAxEvents_OnCommEventEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int size = (this.m_aEventSinkHelpers != null) ? this.m_aEventSinkHelpers.Count : 0;
                for (int index = 0; index < size; index++)
                {
                    _ISPortAxEvents_SinkHelper tmp = (_ISPortAxEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if ((tmp.m_OnCommEventDelegate != null) && tmp.m_OnCommEventDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        if (size == 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, unadvise and final release as remove_OnCommError, matching on
        /// m_OnRxFlagDelegate.
        /// </summary>
        public void remove_OnRxFlag(_ISPortAxEvents_OnRxFlagEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int size = (this.m_aEventSinkHelpers != null) ? this.m_aEventSinkHelpers.Count : 0;
                for (int index = 0; index < size; index++)
                {
                    _ISPortAxEvents_SinkHelper tmp = (_ISPortAxEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if ((tmp.m_OnRxFlagDelegate != null) && tmp.m_OnRxFlagDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        if (size == 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, unadvise and final release as remove_OnCommError, matching on
        /// m_OnTxEmptyDelegate.
        /// </summary>
        public void remove_OnTxEmpty(_ISPortAxEvents_OnTxEmptyEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int size = (this.m_aEventSinkHelpers != null) ? this.m_aEventSinkHelpers.Count : 0;
                for (int index = 0; index < size; index++)
                {
                    _ISPortAxEvents_SinkHelper tmp = (_ISPortAxEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if ((tmp.m_OnTxEmptyDelegate != null) && tmp.m_OnTxEmptyDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        if (size == 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, unadvise and final release as remove_OnCommError, matching on
        /// m_OnDCDDelegate.
        /// </summary>
        public void remove_OnDCD(_ISPortAxEvents_OnDCDEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int size = (this.m_aEventSinkHelpers != null) ? this.m_aEventSinkHelpers.Count : 0;
                for (int index = 0; index < size; index++)
                {
                    _ISPortAxEvents_SinkHelper tmp = (_ISPortAxEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if ((tmp.m_OnDCDDelegate != null) && tmp.m_OnDCDDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        if (size == 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, unadvise and final release as remove_OnCommError, matching on
        /// m_OnBreakDelegate.
        /// </summary>
        public void remove_OnBreak(_ISPortAxEvents_OnBreakEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int size = (this.m_aEventSinkHelpers != null) ? this.m_aEventSinkHelpers.Count : 0;
                for (int index = 0; index < size; index++)
                {
                    _ISPortAxEvents_SinkHelper tmp = (_ISPortAxEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if ((tmp.m_OnBreakDelegate != null) && tmp.m_OnBreakDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        if (size == 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, unadvise and final release as remove_OnCommError, matching on
        /// m_OnRingDelegate.
        /// </summary>
        public void remove_OnRing(_ISPortAxEvents_OnRingEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int size = (this.m_aEventSinkHelpers != null) ? this.m_aEventSinkHelpers.Count : 0;
                for (int index = 0; index < size; index++)
                {
                    _ISPortAxEvents_SinkHelper tmp = (_ISPortAxEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if ((tmp.m_OnRingDelegate != null) && tmp.m_OnRingDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        if (size == 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, unadvise and final release as remove_OnCommError, matching on
        /// m_OnDSRDelegate.
        /// </summary>
        public void remove_OnDSR(_ISPortAxEvents_OnDSREventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int size = (this.m_aEventSinkHelpers != null) ? this.m_aEventSinkHelpers.Count : 0;
                for (int index = 0; index < size; index++)
                {
                    _ISPortAxEvents_SinkHelper tmp = (_ISPortAxEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if ((tmp.m_OnDSRDelegate != null) && tmp.m_OnDSRDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        if (size == 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, unadvise and final release as remove_OnCommError, matching on
        /// m_OnCTSDelegate.
        /// </summary>
        public void remove_OnCTS(_ISPortAxEvents_OnCTSEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int size = (this.m_aEventSinkHelpers != null) ? this.m_aEventSinkHelpers.Count : 0;
                for (int index = 0; index < size; index++)
                {
                    _ISPortAxEvents_SinkHelper tmp = (_ISPortAxEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if ((tmp.m_OnCTSDelegate != null) && tmp.m_OnCTSDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        if (size == 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search, unadvise and final release as remove_OnCommError, matching on
        /// m_OnRxCharDelegate.
        /// </summary>
        public void remove_OnRxChar(_ISPortAxEvents_OnRxCharEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int size = (this.m_aEventSinkHelpers != null) ? this.m_aEventSinkHelpers.Count : 0;
                for (int index = 0; index < size; index++)
                {
                    _ISPortAxEvents_SinkHelper tmp = (_ISPortAxEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if ((tmp.m_OnRxCharDelegate != null) && tmp.m_OnRxCharDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        if (size == 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
