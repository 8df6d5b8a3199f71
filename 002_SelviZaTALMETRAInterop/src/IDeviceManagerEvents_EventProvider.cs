/*
 * Connects .NET handlers for the IDeviceManagerEvents_Event events (deviceAdded, deviceRemoved,
 * deviceEventOccured) to a COM connection point. Each add_ call creates a new sink helper, advises
 * it on the connection point and keeps it, with its cookie, in a list. Each remove_ call unadvises
 * and drops the first helper holding an equal delegate. The connection point is looked up lazily
 * on the first add_ and released when the last helper is removed. All of this runs under the
 * monitor of the instance itself, which the finalizer also takes, and Dispose runs the finalizer's
 * teardown at once.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace SelviZa.TALMETRA.Interop
{
    #pragma warning disable 1591

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class IDeviceManagerEvents_EventProvider
    : IDeviceManagerEvents_Event, IDisposable
    {
        #region IDisposable Members
        /// <summary>
        /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
        /// through reflection.
        /// </summary>
        ~IDeviceManagerEvents_EventProvider()
        {
            // Same monitor as the add_ and remove_ methods, so teardown cannot interleave with a
            // subscription being added or removed when Dispose is called directly.
            lock (this)
            {
                // A null connection point means nothing is subscribed (never initialised, or the
                // last handler was removed), so there is nothing to unadvise; it also makes a
                // repeated teardown a no-op.
                if (m_ConnectionPoint != null)
                {
                    // Each helper's cookie identifies its own Advise, so every handler still
                    // subscribed to any of the three events is disconnected.
                    foreach (IDeviceManagerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Releases the reference obtained in Init; m_ConnectionPointContainer is left
                    // as it is.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }

        public void Dispose()
        {
            // Looks up Object.Finalize and invokes it on this instance; reflection dispatches to
            // the override, so the destructor body above runs now.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // The teardown has already run, so the garbage collector need not finalize this object
            // again.
            System.GC.SuppressFinalize(this);
        }
        #endregion IDisposable Members

        /// <summary>
        /// Held for the provider's whole lifetime so Init can look the connection point up again
        /// after the last handler was removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per add_ call, in subscription order; created in Init and cleared together
        /// with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add_ and again after the last remove_ or teardown; the add_ methods
        /// test it to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs under the caller's lock while m_ConnectionPoint is null; asks the container for the
        /// connection point of the outgoing interface named by tmpGuid and starts an empty helper
        /// list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;

            System.Guid tmpGuid = new Guid(0x32500A73, 0xD7A3, 0x4DED, 0xAB, 0x21, 0xAC, 0x88, 0xD1, 0x59, 0xD9, 0x19);
        
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmpConnectionPoint);

            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmpConnectionPoint;
            // A fresh list; any earlier one was already set to null by teardown or by the last
            // remove_.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        //==================================================
        //イベントハンドラの追加／削除
        //イベントハンドラ追加：「イベントソースに対しデリゲートを登録する」と読み替えればいい。
        //イベントハンドラ削除：「イベントソースからデリゲートを解除する」と読み替えればいい。
        //--------------------------------------------------
        //----------deviceAddedイベント
        public void add_deviceAdded(IDeviceManagerEvents_deviceAddedEventHandler aHandler)
        {
            // Explicit Monitor.Enter/Exit on this, the same lock the finalizer takes with
            // lock(this).
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // First subscriber, or first since every handler was removed.
                    Init();
                }
                // Every subscription gets its own helper and its own Advise, even for a delegate
                // already added, so adding one handler twice needs two remove_ calls.
                IDeviceManagerEvents_SinkHelper tmpEventSinkHelper = new IDeviceManagerEvents_SinkHelper();

                int tmpCookie = 0;
                // The returned cookie is the only handle Unadvise accepts later, so it is stored
                // on the helper.
                m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
                tmpEventSinkHelper.m_dwCookie = tmpCookie;
                // The helper carries just this delegate; its other event fields stay null, which
                // is how the remove_ methods tell helpers of different events apart.
                tmpEventSinkHelper.m_deviceAddedDelegate = aHandler;
                m_aEventSinkHelpers.Add(tmpEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_deviceAdded(IDeviceManagerEvents_deviceAddedEventHandler aHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null means nothing is subscribed, so the call does nothing; an unknown handler
                // likewise falls through the loop without effect.
                if (m_aEventSinkHelpers != null)
                {
                    int tmpCount;
                    // Count is read before any removal; the loop breaks right after its single
                    // RemoveAt, so this cached bound never indexes past the list.
                    tmpCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < tmpCount; i++)
                    {
                        IDeviceManagerEvents_SinkHelper tmpSinkHelper = (IDeviceManagerEvents_SinkHelper)(m_aEventSinkHelpers[i]);
                        // Skips helpers that belong to deviceRemoved or deviceEventOccured.
                        if (tmpSinkHelper.m_deviceAddedDelegate != null)
                        {
                            // Delegate equality compares target and method, so a newly built
                            // delegate for the same method on the same object matches; only the
                            // first match is removed.
                            if (tmpSinkHelper.m_deviceAddedDelegate.Equals(aHandler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                                // tmpCount is the size before RemoveAt, so 1 means the list is now
                                // empty, e.g. a single deviceAdded handler and nothing else; the
                                // connection point is then released and the next add_ runs Init
                                // again.
                                if (tmpCount == 1)
                                {
                                    //m_ConnectionPointを開放する
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }   //for文の終わり
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        //------------------------

        //----------deviceRemovedイベント
        public void add_deviceRemoved(IDeviceManagerEvents_deviceRemovedEventHandler aHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IDeviceManagerEvents_SinkHelper tmpEventSinkHelper = new IDeviceManagerEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
                tmpEventSinkHelper.m_dwCookie = tmpCookie;
                // Only the deviceRemoved field is set, so remove_deviceAdded and
                // remove_deviceEventOccured pass over this helper.
                tmpEventSinkHelper.m_deviceRemovedDelegate = aHandler;
                m_aEventSinkHelpers.Add(tmpEventSinkHelper);

            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_deviceRemoved(IDeviceManagerEvents_deviceRemovedEventHandler aHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmpCount;
                    tmpCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < tmpCount; i++)
                    {
                        IDeviceManagerEvents_SinkHelper tmpSinkHelper = (IDeviceManagerEvents_SinkHelper)(m_aEventSinkHelpers[i]);

                        if (tmpSinkHelper.m_deviceRemovedDelegate != null)
                        {
                            if (tmpSinkHelper.m_deviceRemovedDelegate.Equals(aHandler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                                // Releases only when this was the last helper of any event, not
                                // the last deviceRemoved one.
                                if (tmpCount == 1)
                                {
                                    //m_ConnectionPointを開放する
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        //------deviceEventOccuredイベント
        public void add_deviceEventOccured(IDeviceManagerEvents_deviceEventOccuredEventHandler aHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IDeviceManagerEvents_SinkHelper tmpEventSinkHelper = new IDeviceManagerEvents_SinkHelper();
                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
                tmpEventSinkHelper.m_dwCookie = tmpCookie;
                // Stored in the deviceEventOccured field only; the other two delegate fields of
                // this helper stay null.
                tmpEventSinkHelper.m_deviceEventOccuredDelegate = aHandler;
                m_aEventSinkHelpers.Add(tmpEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_deviceEventOccured(IDeviceManagerEvents_deviceEventOccuredEventHandler aHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmpCount;
                    tmpCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < tmpCount; i++)
                    {
                        IDeviceManagerEvents_SinkHelper tmpSinkHelper = (IDeviceManagerEvents_SinkHelper)(m_aEventSinkHelpers[i]);

                        if (tmpSinkHelper.m_deviceEventOccuredDelegate != null)
                        {
                            if (tmpSinkHelper.m_deviceEventOccuredDelegate.Equals(aHandler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                                // A remaining deviceAdded or deviceRemoved helper keeps the
                                // connection point alive.
                                if (tmpCount == 1)
                                {
                                    //m_ConnectionPointを開放する
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }

                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
//==========================End イベントハンドラ登録／追加


        public IDeviceManagerEvents_EventProvider(Object aConnectionPointContainer)
        {
            // Only casts and stores the source; nothing is advised until the first add_ call.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(aConnectionPointContainer);
        }
    }
}
