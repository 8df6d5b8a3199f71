namespace SelviZa.TECmds
{
	using System.Collections;
	using SelviZa.TALMETRA.Interop;
	using SelviZa.ViewPlexLib;

	/// <summary>
	/// Shows the geometry that a digitizing editor builds in every view port of the view, and
	/// takes it away again.
	/// </summary>
	internal class ToolFeedback
	{
		internal static void Add(IViewPlex vplex, params object[] editors)
		{
			ForEachViewPort(vplex, editors, true);
		}

		internal static void Remove(IViewPlex vplex, params object[] editors)
		{
			ForEachViewPort(vplex, editors, false);
		}

		private static void ForEachViewPort(IViewPlex vplex, object[] editors, bool add)
		{
			if (vplex == null)
				return;
			IEnumerator viewPorts = new ViewPortEnumerator(vplex);
			while (viewPorts.MoveNext())
			{
				IViewPort viewPort = viewPorts.Current as IViewPort;
				if (viewPort == null)
					continue;
				foreach (object editor in editors)
				{
					IDvoFeedbackObject feedback = editor as IDvoFeedbackObject;
					if (feedback == null)
						continue;
					if (add)
						viewPort.AddFeedback(feedback);
					else
						viewPort.RemoveFeedback(feedback);
				}
			}
		}
	}
}
