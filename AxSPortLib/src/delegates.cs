/*
 * Wraps the serial-port event callbacks of the _ISPortAxEvents interface into .NET-style events.
 * AxSPortAxEventMulticaster implements that interface. Each callback packs its argument into a
 * small event-argument class and hands it to the matching RaiseOn method of the owning AxSPortAx
 * control, with the control as sender. Three callbacks carry no data (OnRxFlag, OnTxEmpty and
 * OnBreak), and they send a plain System.EventArgs instead. The delegates at the end give the
 * handler signatures for the argument classes.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using SPortLib;

namespace AxSPortLib

{
    /// <summary>
    /// Holds the integer error code given to OnCommError, stored unchanged for handlers to read.
    /// </summary>
    public class _ISPortAxEvents_OnCommErrorEvent
    {
        public int lError;

        public _ISPortAxEvents_OnCommErrorEvent (int lError)
        {
            this.lError = lError;
        }
    }

    /// <summary>
    /// Holds the integer event code given to OnCommEvent, stored unchanged.
    /// </summary>
    public class _ISPortAxEvents_OnCommEventEvent
    {
        public int lEvent;

        public _ISPortAxEvents_OnCommEventEvent (int lEvent)
        {
            this.lEvent = lEvent;
        }
    }

    /// <summary>
    /// Holds the DCD line state given to OnDCD; the OnRing, OnDSR and OnCTS classes below follow
    /// the same one-bool pattern.
    /// </summary>
    public class _ISPortAxEvents_OnDCDEvent
    {
        public bool bDcd;

        public _ISPortAxEvents_OnDCDEvent (bool bDcd)
        {
            this.bDcd = bDcd;
        }
    }

    public class _ISPortAxEvents_OnRingEvent
    {
        public bool bRing;

        public _ISPortAxEvents_OnRingEvent (bool bRing)
        {
            this.bRing = bRing;
        }
    }

    public class _ISPortAxEvents_OnDSREvent
    {
        public bool bDsr;

        public _ISPortAxEvents_OnDSREvent (bool bDsr)
        {
            this.bDsr = bDsr;
        }
    }

    public class _ISPortAxEvents_OnCTSEvent
    {
        public bool bCts;

        public _ISPortAxEvents_OnCTSEvent (bool bCts)
        {
            this.bCts = bCts;
        }
    }

    /// <summary>
    /// Holds the count given to OnRxChar, copied as an int with no range check.
    /// </summary>
    public class _ISPortAxEvents_OnRxCharEvent
    {
        public int lCount;

        public _ISPortAxEvents_OnRxCharEvent (int lCount)
        {
            this.lCount = lCount;
        }
    }

    /// <summary>
    /// Sink object that turns each interface callback into a call on its owning control.
    /// </summary>
    public class AxSPortAxEventMulticaster : _ISPortAxEvents
    {
        /// <summary>
        /// Set only in the constructor; if it is null, every callback throws NullReferenceException
        /// when it reaches parent.
        /// </summary>
        AxSPortAx parent;

        public AxSPortAxEventMulticaster (AxSPortAx parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Each callback builds a new argument object per call and passes parent twice: once as the
        /// target and once as the sender.
        /// </summary>
        public virtual void OnCommError(int lError)
        {
            _ISPortAxEvents_OnCommErrorEvent e = new _ISPortAxEvents_OnCommErrorEvent(lError);
            parent.RaiseOnOnCommError(parent, e);
        }

        public virtual void OnCommEvent(int lEvent)
        {
            _ISPortAxEvents_OnCommEventEvent e = new _ISPortAxEvents_OnCommEventEvent(lEvent);
            parent.RaiseOnOnCommEvent(parent, e);
        }

        /// <summary>
        /// No value arrives with this callback, so a new empty EventArgs is created on each call.
        /// </summary>
        public virtual void OnRxFlag()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnRxFlag(parent, e);
        }

        public virtual void OnTxEmpty()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnTxEmpty(parent, e);
        }

        public virtual void OnDCD(bool bDcd)
        {
            _ISPortAxEvents_OnDCDEvent e = new _ISPortAxEvents_OnDCDEvent(bDcd);
            parent.RaiseOnOnDCD(parent, e);
        }

        public virtual void OnBreak()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnBreak(parent, e);
        }

        public virtual void OnRing(bool bRing)
        {
            _ISPortAxEvents_OnRingEvent e = new _ISPortAxEvents_OnRingEvent(bRing);
            parent.RaiseOnOnRing(parent, e);
        }

        public virtual void OnDSR(bool bDsr)
        {
            _ISPortAxEvents_OnDSREvent e = new _ISPortAxEvents_OnDSREvent(bDsr);
            parent.RaiseOnOnDSR(parent, e);
        }

        public virtual void OnCTS(bool bCts)
        {
            _ISPortAxEvents_OnCTSEvent e = new _ISPortAxEvents_OnCTSEvent(bCts);
            parent.RaiseOnOnCTS(parent, e);
        }

        /// <summary>
        /// For example, a callback with lCount 5 reaches the control as e.lCount equal to 5.
        /// </summary>
        public virtual void OnRxChar(int lCount)
        {
            _ISPortAxEvents_OnRxCharEvent e = new _ISPortAxEvents_OnRxCharEvent(lCount);
            parent.RaiseOnOnRxChar(parent, e);
        }
    }

    /// <summary>
    /// Handler signatures take the sender plus the matching argument class, so subscribers read the
    /// value from fields such as e.bCts.
    /// </summary>
    public delegate void _ISPortAxEvents_OnCTSEventHandler(object sender, _ISPortAxEvents_OnCTSEvent e);

    public delegate void _ISPortAxEvents_OnCommErrorEventHandler(object sender, _ISPortAxEvents_OnCommErrorEvent e);

    public delegate void _ISPortAxEvents_OnCommEventEventHandler(object sender, _ISPortAxEvents_OnCommEventEvent e);

    public delegate void _ISPortAxEvents_OnDCDEventHandler(object sender, _ISPortAxEvents_OnDCDEvent e);

    public delegate void _ISPortAxEvents_OnDSREventHandler(object sender, _ISPortAxEvents_OnDSREvent e);

    public delegate void _ISPortAxEvents_OnRingEventHandler(object sender, _ISPortAxEvents_OnRingEvent e);

    public delegate void _ISPortAxEvents_OnRxCharEventHandler(object sender, _ISPortAxEvents_OnRxCharEvent e);
}
