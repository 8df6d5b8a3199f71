/*
 * Yields the viewports of a view plex's managers as one flat sequence: an outer enumerator walks
 * the managers and an inner one walks the current manager's viewports, switching managers when the
 * inner one runs out.
 */
#pragma warning disable 1591
namespace SelviZa.ViewPlexLib
{
    /// Convenience class to enumerate all viewports
    public class ViewPortEnumerator : System.Collections.IEnumerator
    {
        public ViewPortEnumerator(IViewPlex vplex)
        {
            m_viewplex = vplex;
            // Places the outer enumerator on the first manager, which MoveNext relies on.
            Reset();
        }

        public object Current {
            get {
                // A null inner enumerator means no manager was found or the end was reached.
                if (m_vpEnum == null)
                    return null;

                return m_vpEnum.Current;
            }
        }

        public bool MoveNext()
        {
            if (m_vpEnum == null)
                return false;
            if (m_vpEnum.MoveNext())
                return true;
            if (m_vpmEnum.MoveNext())
            {
                IViewPortManager vpm = m_vpmEnum.Current as IViewPortManager;
                if (vpm != null)
                {
                    m_vpEnum = vpm.GetViewPortEnum();
                    m_vpEnum.Reset();
                    // The recursion skips empty managers: with managers of 2, 0 and 1 viewports,
                    // the third call finds the second empty and recurses into the third.
                    return m_vpEnum.MoveNext() || MoveNext();
                }
            }
            // Later calls then return false at once and Current returns null.
            m_vpEnum = null;
            return false;
        }

        public void Reset()
        {
            m_vpmEnum = m_viewplex.GetViewPortManagersEnum();
            m_vpmEnum.Reset();

            m_vpEnum = null;

            if (m_vpmEnum.MoveNext())
            {
                IViewPortManager vpm = m_vpmEnum.Current as IViewPortManager;
                if (vpm != null)
                {
                    m_vpEnum = vpm.GetViewPortEnum();
                    m_vpEnum.Reset();
                }
            }
        }
        private IViewPlex m_viewplex;
        private System.Collections.IEnumerator m_vpmEnum;
        private System.Collections.IEnumerator m_vpEnum;
    }
}
