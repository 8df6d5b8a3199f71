/*
 * Shares opened rasters among callers by file name. Acquire opens a file once, hands back the same
 * raster on later calls and counts each user. Release lowers that count and drops the entry when
 * it reaches zero. Keys are the exact strings passed in, so each Release must use the same string
 * as its Acquire.
 */
namespace SelviZa.ViewPlexLib
{
	using System;
	using SelviZa.TALMETRA.Interop;
	using System.Collections;

	/// <summary>
	/// A reference-counted cache of rasters opened from files.
	/// </summary>
	public class ViewPlexRasterCache
	{
		public ViewPlexRasterCache()
		{
			lst = new SortedList();
		}

		public SelviZa.TALMETRA.Interop.Raster  Acquire(string file) 
		{
			if (lst.Contains(file)) 
			{
				ViewPlexRasterCacheEntry e=lst[file] as ViewPlexRasterCacheEntry;
				e.RefCount = e.RefCount + 1;
				return e.Raster;
			} 
			else 
			{
				// If Create throws, the entry is never added, so a failed open leaves the cache
				// unchanged.
				ViewPlexRasterCacheEntry e=new ViewPlexRasterCacheEntry();
				e.Create(file);
				lst.Add(file,e);
				return e.Raster;

			}
		}


		/// <summary>
		/// A file that is not cached is ignored. After two Acquire calls on one file, the first
		/// Release leaves a count of 1 and the second removes the entry.
		/// </summary>
		public void  Release(string file) 
		{
			if (lst.Contains(file)) 
			{
				ViewPlexRasterCacheEntry e=lst[file] as ViewPlexRasterCacheEntry;
				e.RefCount = e.RefCount - 1;
				if (e.RefCount <= 0) 
				{
					lst.Remove(file);
					e = null;
					GC.Collect(); 
				}

			}
		}

		
		SortedList lst;

		///////////////////////////////////////////////////
		///ViewPlexRasterCacheEntry class
		///////////////////////////////////////////////////
		private class ViewPlexRasterCacheEntry 
		{
			public ViewPlexRasterCacheEntry() 
			{
				fileName="";
			}
		
			~ViewPlexRasterCacheEntry() 
			{
				ras = null;
				this.fileName = null;
				GC.Collect();
			}
		
			public void Create(string file) 
			{
				// The raster dataset is opened inside the TALMETRA activation context; the count is
				// raised only when the open succeeded.
				using (new OBRALIA.Win32.TALMETRAContextActivator())
				{
					IRasterDataset rds= new RasterDatasetClass();

					rds.OpenFromFile(file);

					// Get a raster image off the Raster Dataset.
					//
					ras= (Raster)rds.CreateDefaultRaster();

					if (ras == null)
					{
						throw new Exception(ViewPlexResources.ViewPlexRasterCache_Exception);
					}

					this.fileName = file;
				}
				// refCount starts at 0, so a new entry begins with a count of 1 for its first
				// caller.
				refCount++;
			}
		
			public SelviZa.TALMETRA.Interop.Raster Raster 
			{
				get 
				{
					return ras;
				}
			}

		
			public uint RefCount 
			{
				get 
				{
					return refCount;
				}
				set 
				{
					refCount = value;
				}
			}

			private SelviZa.TALMETRA.Interop.Raster ras;
			private string fileName;
			private uint refCount;
		}
	}
}
