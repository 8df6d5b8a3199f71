/*
 * A typed list of IAssetInfo items built on CollectionWithEvents. Every member forwards to the
 * base class's List, so items keep their insertion order, and AddRange adds them one at a time
 * through Add.
 */
using System;
using SelviZa.TALMETRA.Interop;
using Crownwood.Magic.Collections;

namespace SelviZa.ViewPlexLib
{
	public class AssetInfoCollection : CollectionWithEvents
	{

		public	IAssetInfo Add(IAssetInfo ai)
		{
			List.Add(ai);
            return ai;
		}
		

		public void AddRange(IAssetInfo[] ais)
		{
			foreach(IAssetInfo ai in ais)
				this.Add(ai);
		}
		
		
		public void Remove(IAssetInfo ai)
		{ 
			List.Remove(ai);
		}


		public void Insert(int index, IAssetInfo ai)
		{ 
			List.Insert(index, ai);
		}


		public bool Contains(IAssetInfo ai)
		{ 
			foreach(IAssetInfo a in List)
				if (ai.Equals(a)) return true;
			return false;
		}


		public IAssetInfo this[int index]
		{
			get
			{
				// The as cast returns null instead of throwing when the stored item is not an
				// IAssetInfo.
				return List[index] as IAssetInfo;
			}

		}


		public int IndexOf(IAssetInfo ai)
		{
			return List.IndexOf(ai);
		}		
	}
}
