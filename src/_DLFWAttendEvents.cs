/*
 * Connects a COM object's dispatch event interface to .NET through a connection point. The
 * provider holds the object as an IConnectionPointContainer and looks up the point that matches
 * the events interface's GUID. It keeps sink helpers whose cookies identify advised connections,
 * and teardown unadvises each cookie before dropping the point.
 */
namespace LFWAttendLib {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    [ComImport, Guid("FE2D56FE-4D9E-4832-B84D-F9CADA8C3798"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DLFWAttendEvents {
    }
    [ComEventInterface(typeof(_DLFWAttendEvents), typeof(_DLFWAttendEvents_EventProvider))]
    public interface _DLFWAttendEvents_Event {
    }
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DLFWAttendEvents_SinkHelper : _DLFWAttendEvents {
        /// <summary>
        /// Cookie that identifies this sink's connection; it stays zero until assigned and is
        /// passed back to Unadvise on teardown.
        /// </summary>
        public int m_dwCookie;
        internal _DLFWAttendEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }
    internal sealed partial class _DLFWAttendEvents_EventProvider : _DLFWAttendEvents_Event, System.IDisposable {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private void Init() {
            System.Guid eventsGuid = typeof(_DLFWAttendEvents).GUID;
            // The point and the sink list are set together here, so Finalize can rely on the list
            // whenever the point is non-null.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public _DLFWAttendEvents_EventProvider(object parentContainer) {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (IConnectionPointContainer)parentContainer;
        }
        public void Finalize() {
            if (m_ConnectionPoint == null) {
                return;
            }
            foreach (_DLFWAttendEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            }
            // Clearing the point makes a repeated call return early instead of unadvising again.
            m_ConnectionPoint = null;
        }
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
