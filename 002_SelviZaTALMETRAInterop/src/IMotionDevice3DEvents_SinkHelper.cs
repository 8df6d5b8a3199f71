/*
 * Relays IMotionDevice3DEvents newDataAvailable callbacks to the delegate stored in the public
 * m_newDataAvailableDelegate field, and ignores the callback when no delegate is assigned.
 */
namespace SelviZa.TALMETRA.Interop
{
    using Microsoft.Win32;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Helper class that handles delegate to event mapping for COM event interface IMotionDevice3DEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IMotionDevice3DEvents_SinkHelper : IMotionDevice3DEvents
    {
        public IMotionDevice3DEvents_newDataAvailableEventHandler m_newDataAvailableDelegate;
        public int m_dwCookie;

        /// <summary>
        /// Copies the field to a local first, so another thread clearing it after the null check
        /// cannot cause a NullReferenceException.
        /// </summary>
        public void newDataAvailable()
        {
            IMotionDevice3DEvents_newDataAvailableEventHandler handler = this.m_newDataAvailableDelegate;
            if (handler != null)
            {
                handler();
            }
        }

        internal IMotionDevice3DEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_newDataAvailableDelegate = null;
        }
    }
}
