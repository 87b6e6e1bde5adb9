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
        /// Looks up the error event connection point by interface identifier and starts an empty
        /// sink list. Runs on the first add, and again after the last handler is removed.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint tmp;
            var tmp2 = new byte[16];
            tmp2[0] = 0x4D; tmp2[1] = 0x82; tmp2[2] = 0x53; tmp2[3] = 0x90;
            tmp2[4] = 0x16; tmp2[5] = 0xEF; tmp2[6] = 0x36; tmp2[7] = 0x4F;
            tmp2[8] = 0xBA; tmp2[9] = 0xEE; tmp2[10] = 0xB2; tmp2[11] = 0x97;
            tmp2[12] = 0x89; tmp2[13] = 0xFD; tmp2[14] = 0x63; tmp2[15] = 0x3B;
            var tmp3 = new Guid(tmp2);
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp3, out tmp);
            m_ConnectionPoint = (UCOMIConnectionPoint)tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_Error(_IImageFileEvents_ErrorEventHandler handler)
        {
            int tmp2;
            // Locks on this instance so adds and removes see a consistent sink list and connection
            // point.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // Each handler gets its own sink and cookie, so adding one handler twice registers
                // two sinks.
                var tmp3 = new _IImageFileEvents_SinkHelper();
                m_ConnectionPoint.Advise(tmp3, out tmp2);
                // The cookie lets remove_Error unadvise exactly this sink.
                tmp3.m_dwCookie = tmp2;
                tmp3.m_ErrorDelegate = handler;
                m_aEventSinkHelpers.Add(tmp3);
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
                var tmp = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (var tmp2 = 0; tmp2 < tmp; tmp2++)
                {
                    var tmp3 = (_IImageFileEvents_SinkHelper)m_aEventSinkHelpers[tmp2];
                    // Only the first matching sink is removed.
                    if (((tmp3.m_ErrorDelegate != null) && tmp3.m_ErrorDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(tmp2);
                        m_ConnectionPoint.Unadvise(tmp3.m_dwCookie);
                        // tmp holds the count before removal; at 1 the last sink is gone, so the
                        // connection is dropped.
                        if (1 < tmp)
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
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
