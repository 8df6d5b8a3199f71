/*
 * Connects .NET handlers for the newDataAvailable event of IMotionDevice3DEvents_Event to a COM
 * connection point. Each add_newDataAvailable call advises a new sink helper and keeps it, with
 * its cookie, in a list. remove_newDataAvailable unadvises and drops the first helper with an
 * equal delegate. The connection point is looked up lazily on the first add and released when the
 * list becomes empty. Calls are serialised on the instance's own monitor, shared with the
 * finalizer that Dispose invokes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace SelviZa.TALMETRA.Interop
{
    #pragma warning disable 1591

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class IMotionDevice3DEvents_EventProvider
    : IMotionDevice3DEvents_Event, IDisposable
    {
        #region IDisposable Members
        /// <summary>
        /// Unadvises every remaining sink helper and releases the connection point; Dispose runs it
        /// through reflection.
        /// </summary>
        ~IMotionDevice3DEvents_EventProvider()
        {
            // Same monitor as add_newDataAvailable and remove_newDataAvailable take with
            // Monitor.Enter.
            lock (this)
            {
                // Null means nothing is subscribed, so a repeated teardown does nothing.
                if (m_ConnectionPoint != null)
                {
                    foreach (IMotionDevice3DEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }

        public void Dispose()
        {
            // Invoking Object.Finalize by reflection dispatches to the destructor above, so the
            // teardown happens now.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
        #endregion IDisposable Members

        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Created in Init and cleared together with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;

            // Identifies the outgoing interface whose connection point is requested from the
            // container.
            System.Guid tmpGuid = new Guid(0xF346D967, 0x3D88, 0x4B6D, 0xA7, 0x55, 0xB1, 0xF1, 0x02, 0x6D, 0xb9, 0x4d);
        
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmpConnectionPoint);

            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmpConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        //==================================================
        //イベントハンドラの追加／削除
        //イベントハンドラ追加：「イベントソースに対しデリゲートを登録する」と読み替えればいい。
        //イベントハンドラ削除：「イベントソースからデリゲートを解除する」と読み替えればいい。
        //--------------------------------------------------

        //----------newDataAvailableイベント
        public void add_newDataAvailable(IMotionDevice3DEvents_newDataAvailableEventHandler aHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Runs for the first subscriber and again after the last handler was removed.
                    Init();
                }
                // A new helper and Advise for every call, so one handler added twice needs two
                // removes.
                IMotionDevice3DEvents_SinkHelper tmpEventSinkHelper = new IMotionDevice3DEvents_SinkHelper();

                int tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
                // Unadvise later needs exactly this cookie.
                tmpEventSinkHelper.m_dwCookie = tmpCookie;
                tmpEventSinkHelper.m_newDataAvailableDelegate = aHandler;
                m_aEventSinkHelpers.Add(tmpEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_newDataAvailable(IMotionDevice3DEvents_newDataAvailableEventHandler aHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmpCount;
                    tmpCount = m_aEventSinkHelpers.Count;

                    // Count is read once; the loop breaks right after its single RemoveAt, so the
                    // bound stays valid.
                    for (int i = 0; i < tmpCount; i++)
                    {
                        IMotionDevice3DEvents_SinkHelper tmpSinkHelper = (IMotionDevice3DEvents_SinkHelper)(m_aEventSinkHelpers[i]);

                        if (tmpSinkHelper.m_newDataAvailableDelegate != null)
                        {
                            // Delegates are equal when target and method match; only the first
                            // matching helper goes.
                            if (tmpSinkHelper.m_newDataAvailableDelegate.Equals(aHandler))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                                // tmpCount is the size before removal, so 1 means no helper
                                // remains and the connection point is released.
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


        public IMotionDevice3DEvents_EventProvider(Object aConnectionPointContainer)
        {
            // No connection is made here; the first add_newDataAvailable does that through Init.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(aConnectionPointContainer);
        }
    }
}
