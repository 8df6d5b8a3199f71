/*
 * An interface with a fixed GUID that exposes a settable VPPersonality property.
 */
using System.Runtime.InteropServices;

namespace SelviZa.ViewPlexLib
{
	[GuidAttribute("9724D879-55D9-47ec-AF58-7E613AE17AD1")]
	public interface IPersonality
	{
		VPPersonality Personality{get;set;}
	}
}
