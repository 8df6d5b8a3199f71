/*
 * Typed list of Guid values on top of the event-raising base collection; each member forwards to
 * the base List and casts back to Guid, and no member here checks for duplicates.
 */
using System ;

using Crownwood.Magic.Collections ;

namespace SelviZa.ViewPlexLib
{
	public class GuidCollection : CollectionWithEvents
	{
		public new Guid Add ( Guid guid )
		{
			List.Add ( guid ) ;
			return guid ;
		}

		public void AddRange(Guid[] guids)
		{
			foreach (Guid newguid in guids)
			{
				Add(newguid);
			}
		}

		public void Remove ( Guid guid )
		{
			List.Remove ( guid ) ;
		}

		public void Insert(int index, Guid guid)
		{
			List.Insert (index, guid);
		}

		/// <summary>
		/// Linear scan comparing by Guid value, so its cost grows with the count.
		/// </summary>
		public bool Contains(Guid guid)
		{
			foreach ( Guid item in List )
			{
				if ( guid.Equals ( item ) )
					return true ;
			}
			return false ;
		}

		public Guid this [ int index ]
		{
			get { return (Guid) List [ index ] ; }
		}

		public int IndexOf ( Guid guid )
		{
			return List.IndexOf ( guid ) ;
		}
	}
}
