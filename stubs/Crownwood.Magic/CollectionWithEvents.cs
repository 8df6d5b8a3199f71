// Stand-in for the event-raising collection base of the Crownwood.Magic library. Written from its
// users in part 007 (AssetInfoCollection, GuidCollection, ViewPlex) and from the docking stand-in.
namespace Crownwood.Magic.Collections
{
    using System.Collections;

    public delegate void CollectionChange(int index, object value);
    public delegate void CollectionClear();

    /// <summary>
    /// A CollectionBase that reports each change once it is made. Every change that goes through
    /// List raises its event.
    /// </summary>
    public class CollectionWithEvents : CollectionBase
    {
        public event CollectionChange Inserted;
        public event CollectionChange Removed;
        public event CollectionClear Cleared;

        protected override void OnInsertComplete(int index, object value)
        {
            if (Inserted != null)
                Inserted(index, value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            if (Removed != null)
                Removed(index, value);
        }

        protected override void OnClearComplete()
        {
            if (Cleared != null)
                Cleared();
        }
    }
}
