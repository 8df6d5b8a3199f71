using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
	// 'Control' can't be used, because Control isn't a COM Interface -> can't be passed to ViewPlex
	[GuidAttribute("A16E1491-D3E7-4736-9221-54FE37937B74")]
    public interface IDynamicPanel
    {
        /// <summary>
        /// Members must stay COM-compatible types such as string, because this interface is passed
        /// to ViewPlex.
        /// </summary>
        string Title { get; set; }
    }
}
