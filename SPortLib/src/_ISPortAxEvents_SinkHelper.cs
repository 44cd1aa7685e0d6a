/*
 * Receives calls from the COM event source and passes them on to .NET delegates. The provider
 * creates one sink per added handler, advises it on the connection point, then fills in the cookie
 * and exactly one delegate field. When the source calls a method of the event interface on this
 * sink, that method invokes its delegate with the value it received. If that delegate is null,
 * which holds for every event kind the sink was not made for, the method does nothing.
 */
namespace SPortLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no class interface generated, COM sees this sink only through the event interface it
    /// implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _ISPortAxEvents_SinkHelper : _ISPortAxEvents
    {
        /// <summary>
        /// Public so the provider can set them directly; a null field turns the matching event into
        /// a no-op for this sink.
        /// </summary>
        public _ISPortAxEvents_OnCommErrorEventHandler m_OnCommErrorDelegate;
        public _ISPortAxEvents_OnCommEventEventHandler m_OnCommEventDelegate;
        public _ISPortAxEvents_OnRxFlagEventHandler m_OnRxFlagDelegate;
        public _ISPortAxEvents_OnTxEmptyEventHandler m_OnTxEmptyDelegate;
        public _ISPortAxEvents_OnDCDEventHandler m_OnDCDDelegate;
        public _ISPortAxEvents_OnBreakEventHandler m_OnBreakDelegate;
        public _ISPortAxEvents_OnRingEventHandler m_OnRingDelegate;
        public _ISPortAxEvents_OnDSREventHandler m_OnDSRDelegate;
        public _ISPortAxEvents_OnCTSEventHandler m_OnCTSDelegate;
        public _ISPortAxEvents_OnRxCharEventHandler m_OnRxCharDelegate;
        /// <summary>
        /// Cookie returned by Advise, kept so the provider can Unadvise this sink later; it stays 0
        /// until the provider assigns it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only this assembly creates sinks. Every field starts cleared, and the
        /// provider fills in one delegate after Advise.
        /// </summary>
        internal _ISPortAxEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnCommErrorDelegate = null;
            this.m_OnCommEventDelegate = null;
            this.m_OnRxFlagDelegate = null;
            this.m_OnTxEmptyDelegate = null;
            this.m_OnDCDDelegate = null;
            this.m_OnBreakDelegate = null;
            this.m_OnRingDelegate = null;
            this.m_OnDSRDelegate = null;
            this.m_OnCTSDelegate = null;
            this.m_OnRxCharDelegate = null;
        }

        /// <summary>
        /// Called by the source when it raises the event; Value is handed to the handler unchanged.
        /// The null check here is what lets sinks made for other events ignore this call.
        /// </summary>
        public void OnCommError(int Value)
        {
            if (this.m_OnCommErrorDelegate != null)
            {
                this.m_OnCommErrorDelegate(Value);
            }
        }

        public void OnCommEvent(int Value)
        {
            if (this.m_OnCommEventDelegate != null)
            {
                this.m_OnCommEventDelegate(Value);
            }
        }

        public void OnRxFlag()
        {
            if (this.m_OnRxFlagDelegate != null)
            {
                this.m_OnRxFlagDelegate();
            }
        }

        public void OnTxEmpty()
        {
            if (this.m_OnTxEmptyDelegate != null)
            {
                this.m_OnTxEmptyDelegate();
            }
        }

        public void OnDCD(bool Value)
        {
            if (this.m_OnDCDDelegate != null)
            {
                this.m_OnDCDDelegate(Value);
            }
        }

        public void OnBreak()
        {
            if (this.m_OnBreakDelegate != null)
            {
                this.m_OnBreakDelegate();
            }
        }

        public void OnRing(bool Value)
        {
            if (this.m_OnRingDelegate != null)
            {
                this.m_OnRingDelegate(Value);
            }
        }

        public void OnDSR(bool Value)
        {
            if (this.m_OnDSRDelegate != null)
            {
                this.m_OnDSRDelegate(Value);
            }
        }

        public void OnCTS(bool Value)
        {
            if (this.m_OnCTSDelegate != null)
            {
                this.m_OnCTSDelegate(Value);
            }
        }

        public void OnRxChar(int Value)
        {
            if (this.m_OnRxCharDelegate != null)
            {
                this.m_OnRxCharDelegate(Value);
            }
        }
    }
}
