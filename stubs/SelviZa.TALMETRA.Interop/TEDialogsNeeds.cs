// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the members that the terrain editor's
// panels (part 005) call and the other stand-in files do not declare. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    /// <summary>The cache policy of a project member: how much it caches, and how large the cache is.</summary>
    public partial interface LRUCachePolicy
    {
        CacheAmountType CacheAmount { get; set; }
        int CacheSize { get; set; }
    }
}
