/*
 * Maps .NET event subscription onto a COM connection point. The constructor keeps the container,
 * and the first add_Error looks up the connection point through Init. Each handler gets its own
 * advised sink helper, which holds its cookie and is kept in a list. remove_Error unadvises the
 * first helper whose delegate matches, and releases the connection point and the list when the
 * last helper goes. Both calls lock on the instance.
 */
using System;
using System.Runtime.InteropServices;
namespace SolvaNex
{
    internal sealed partial class _IImageFileEvents_EventProvider : _IImageFileEvents_Event, IDisposable
    {
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Builds the interface identifier from a fixed 16-byte table, asks the container for the
        /// matching connection point, and starts an empty helper list.
        /// </summary>
        private void Init()
        {
            var iidBytes = new byte[16];
            iidBytes[0] = 0x4D; iidBytes[1] = 0x82; iidBytes[2] = 0x53; iidBytes[3] = 0x90;
            iidBytes[4] = 0x16; iidBytes[5] = 0xEF; iidBytes[6] = 0x36; iidBytes[7] = 0x4F;
            iidBytes[8] = 0xBA; iidBytes[9] = 0xEE; iidBytes[10] = 0xB2; iidBytes[11] = 0x97;
            iidBytes[12] = 0x89; iidBytes[13] = 0xFD; iidBytes[14] = 0x63; iidBytes[15] = 0x3B;
            var iid = new Guid(iidBytes);
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_Error(_IImageFileEvents_ErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                var sinkHelper = new _IImageFileEvents_SinkHelper();
                // Advise fills the helper's cookie, which remove_Error passes to Unadvise; if
                // Advise throws, the helper is never listed.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_ErrorDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        public void remove_Error(_IImageFileEvents_ErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before the first add and after the last removal, so both cases
                // count as empty.
                var count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (var i = 0; i < count; i++)
                {
                    var sinkHelper = (_IImageFileEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (sinkHelper.m_ErrorDelegate != null && sinkHelper.m_ErrorDelegate.Equals(handler))
                    {
                        // Only the first match is removed, so a handler added twice needs two
                        // removals.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // count holds the count before removal; at 1 the last sink is gone, so the
                        // connection is dropped.
                        if (1 < count)
                            break;
                        else
                        {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public _IImageFileEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Calls the instance's non-public Finalize through reflection, then stops the garbage
            // collector from calling it again.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
