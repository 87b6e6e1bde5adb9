/*
 * Bridges COM connection-point events to the .NET MouseMove, MouseUp and MouseDown events. Each
 * added handler gets its own sink helper, which is advised on the connection point of the
 * container passed to the constructor and kept in a list with its cookie. Init creates the
 * connection point and list on the first add, and both are dropped when the last helper is
 * removed, so a later add looks them up again. Removing a handler takes the first helper holding
 * an equal delegate for that event out of the list and unadvises its cookie. All add and remove
 * bodies lock on the instance.
 */
namespace JalraVio
{
    internal sealed partial class _IImageViewEvents_EventProvider : JalraVio._IImageViewEvents_Event, System.IDisposable
    {
        public event JalraVio._IImageViewEvents_MouseMoveEventHandler MouseMove
        {
            add
            {
                // Every accessor takes this same lock, so Init, Advise and the list changes from
                // different threads never interleave.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Null both before the first add and after the last remove, so the lookup runs
                    // again whenever the list has emptied.
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    JalraVio._IImageViewEvents_SinkHelper sinkHelper = new JalraVio._IImageViewEvents_SinkHelper();
                    // Advise returns the cookie that identifies this connection; the helper keeps
                    // it because remove must hand it back to Unadvise. Adding the same handler
                    // twice advises two separate helpers.
                    this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                    sinkHelper.m_MouseMoveDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // The count is read before RemoveAt, so a count of 1 below means the list has
                    // just become empty. With no list yet, or none left, the count is 0 and nothing
                    // changes.
                    int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (i < count)
                    {
                        do
                        {
                            JalraVio._IImageViewEvents_SinkHelper sinkHelper = (JalraVio._IImageViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            // Helpers made for other events leave this field null, so they never
                            // match, and removing a null handler matches nothing.
                            if (sinkHelper.m_MouseMoveDelegate != null && sinkHelper.m_MouseMoveDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with helpers for A on MouseMove and B on MouseUp,
                                // removing A reads count 2 and keeps both fields; removing B
                                // afterwards reads count 1 and resets them.
                                if (count == 1)
                                {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stops at the first match, so a handler added twice needs two
                                // removes to drop both connections.
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Follows the MouseMove pattern, but stores and matches the helper's MouseUp delegate
        /// field.
        /// </summary>
        public event JalraVio._IImageViewEvents_MouseUpEventHandler MouseUp
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    JalraVio._IImageViewEvents_SinkHelper sinkHelper = new JalraVio._IImageViewEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                    sinkHelper.m_MouseUpDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (i < count)
                    {
                        do
                        {
                            JalraVio._IImageViewEvents_SinkHelper sinkHelper = (JalraVio._IImageViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if (sinkHelper.m_MouseUpDelegate != null && sinkHelper.m_MouseUpDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count == 1)
                                {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Follows the MouseMove pattern, but stores and matches the helper's MouseDown delegate
        /// field.
        /// </summary>
        public event JalraVio._IImageViewEvents_MouseDownEventHandler MouseDown
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                        this.Init();
                    var sinkHelper = new _IImageViewEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                    sinkHelper.m_MouseDownDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (i < count)
                    {
                        do
                        {
                            JalraVio._IImageViewEvents_SinkHelper sinkHelper = (JalraVio._IImageViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if (sinkHelper.m_MouseDownDelegate != null && sinkHelper.m_MouseDownDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count == 1)
                                {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Builds the event interface id from the byte array, asks the container for the matching
        /// connection point and starts an empty helper list. It is called only from add accessors,
        /// while the lock is held and the connection point is null.
        /// </summary>
        private void Init()
        {
            var guid = new System.Guid(new byte[]
            {
                38,
                140,
                225,
                203,
                57,
                204,
                142,
                66,
                135,
                216,
                3,
                254,
                139,
                72,
                9,
                240
            });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Only stores the container, so no COM call happens until the first handler is added. A
        /// container that does not implement the interface makes the cast throw.
        /// </summary>
        public _IImageViewEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Runs the Finalize method found by reflection on the runtime type; SuppressFinalize
            // then keeps the garbage collector from running it a second time.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Set once in the constructor and read only by Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one sink helper per added handler across all three events; null until the first
        /// add and again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Shared by all three events, so helpers for different events are advised on the same
        /// connection point.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
    }
}
