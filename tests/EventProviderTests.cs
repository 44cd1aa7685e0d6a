/*
 * Checks the event provider that the runtime would build for the control's events, using a fake
 * connection-point container that records the IID asked for and each Advise and Unadvise. Provider
 * reads the provider type from _ISPortAxEvents_Event's ComEventInterface attribute and constructs
 * it with that container. The tests add and remove handlers, fire events through the advised
 * sinks, and check which cookies were ended by a remove, by Dispose or by finalization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using SPortLib;
using Xunit;

#pragma warning disable 618 // the provider speaks the obsolete UCOM interfaces

namespace Tests
{
    /// <summary>
    /// The event provider as the runtime makes it for SPortAxClass: named by _ISPortAxEvents_Event's
    /// ComEventInterface attribute and given the control's connection-point container.
    /// </summary>
    public class EventProviderTests
    {
        /// <summary>
        /// Hands out cookies 1, 2, 3 in Advise order and keeps each sink under its cookie, so a
        /// test can tell which connection a remove or a dispose ended; the members these tests
        /// don't need throw NotSupportedException.
        /// </summary>
        private class Point : UCOMIConnectionPoint
        {
            public readonly Dictionary<int, _ISPortAxEvents> Sinks = new Dictionary<int, _ISPortAxEvents>();
            public readonly List<int> Unadvised = new List<int>();
            private int next = 1;

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = this.next++;
                // The cast fails if the provider advises an object that is not an _ISPortAxEvents
                // sink.
                this.Sinks.Add(pdwCookie, (_ISPortAxEvents) pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                this.Sinks.Remove(dwCookie);
                this.Unadvised.Add(dwCookie);
            }

            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
            public void EnumConnections(out UCOMIEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        private class Container : UCOMIConnectionPointContainer
        {
            public readonly Point Point = new Point();
            public readonly List<Guid> Asked = new List<Guid>();

            /// <summary>
            /// Records every IID asked for and returns the same point whatever the IID, so the
            /// tests check the IID through Asked.
            /// </summary>
            public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
            {
                this.Asked.Add(riid);
                ppCP = this.Point;
            }

            public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
        }

        private static _ISPortAxEvents_Event Provider(Container container)
        {
            // The type named by the attribute is constructed with the container as its only
            // argument.
            Type type = typeof(_ISPortAxEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            return (_ISPortAxEvents_Event) Activator.CreateInstance(type, container);
        }

        private static void FireRxChar(Point point, int count)
        {
            foreach (_ISPortAxEvents sink in point.Sinks.Values.ToList())
            {
                sink.OnRxChar(count);
            }
        }

        [Fact]
        public void EachAddedHandlerGetsItsOwnConnectionForwardingOnlyItsEvent()
        {
            Container container = new Container();
            _ISPortAxEvents_Event events = Provider(container);
            List<string> seen = new List<string>();
            _ISPortAxEvents_OnRxCharEventHandler rx = n => seen.Add("rx " + n);
            events.OnRxChar += rx;
            events.OnRxChar += rx;
            events.OnCTS += b => seen.Add("cts " + b);

            // Three handlers still make only one FindConnectionPoint call, and it uses the IID of
            // _ISPortAxEvents.
            Assert.Equal(new[] { new Guid("2FD15EA0-BBCD-4998-8679-12D6A16C25B9") }, container.Asked);
            // Two adds of the same delegate and one OnCTS handler give three connections, one for
            // each add.
            Assert.Equal(3, container.Point.Sinks.Count);
            FireRxChar(container.Point, 5);
            // Firing OnRxChar(5) reaches both rx connections once each; the OnCTS connection adds
            // nothing.
            Assert.Equal(new[] { "rx 5", "rx 5" }, seen);
        }

        [Fact]
        public void RemoveCutsTheFirstMatchingConnectionOnly()
        {
            Container container = new Container();
            _ISPortAxEvents_Event events = Provider(container);
            _ISPortAxEvents_OnRxCharEventHandler rx = n => { };
            events.OnRxChar += rx;
            events.OnRxChar += rx;
            // A fresh lambda equals no added delegate, and OnCTS has no handlers at all, so
            // neither remove unadvises anything.
            events.OnRxChar -= n => { };
            events.OnCTS -= b => { };
            Assert.Empty(container.Point.Unadvised);

            events.OnRxChar -= rx;
            // Of the two equal rx connections, cookie 1, the first one added, is ended and cookie
            // 2 stays.
            Assert.Equal(new[] { 1 }, container.Point.Unadvised);
            Assert.Equal(new[] { 2 }, container.Point.Sinks.Keys);
        }

        [Fact]
        public void DisposeOrCollectionEndsEveryConnection()
        {
            Container container = new Container();
            _ISPortAxEvents_Event events = Provider(container);
            events.OnRxChar += n => { };
            events.OnBreak += () => { };
            events.OnDSR += b => { };

            ((IDisposable) events).Dispose();
            // Dispose ends all three connections in the order they were made, cookies 1 to 3.
            Assert.Empty(container.Point.Sinks);
            Assert.Equal(new[] { 1, 2, 3 }, container.Point.Unadvised);

            // A provider dropped without Dispose ends its connections when it is collected. It is
            // made on a thread that ends, so no stack still points at it.
            Container dropped = new Container();
            Thread thread = new Thread(() => Provider(dropped).OnRxChar += n => { });
            thread.Start();
            thread.Join();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // The dropped provider's one connection is cookie 1 of its own point, and its
            // finalizer unadvises it.
            Assert.Equal(new[] { 1 }, dropped.Point.Unadvised);
        }
    }
}
