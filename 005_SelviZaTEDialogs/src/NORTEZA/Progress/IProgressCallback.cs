using System;

namespace NORTEZA.Progress
{
	//
	// Summary:
	//     Inteface used to display progress for long operations.
	public interface IProgressCallback
	{
		//
		// Summary:
		//     Notifies the callback function that work is beginning on the progress item.
		void Begin(int minimum, int maximum);
		//
		// Summary:
		//     Notifies the callback function that work is beginning on the progress item.
		void Begin();
		//
		// Summary:
		//     Informs the callback function that the maximum and/or minimum value has changed.
		void SetRange(int minimum, int maximum);
		//
		// Summary:
		//     Informs the callback function that the message associated with this progress
		//     item has changed.
		void SetText(string text);
		//
		// Summary:
		//     Sets the progress item value to the specified value.
		void StepTo(int val);
		//
		// Summary:
		//     Changes the progress item value by the specified amount.
		void Increment(int val);
		//
		// Summary:
		//     Gets a value indicating whether operation is being aborted or not.To be honored,
		//     the long operation must use and repeatedly check this property before continuing
		//     to another iteration of its operation.
		bool IsAborting { get; }
		//
		// Summary:
		//     Notifies the callback function that the long operation is finished.
		void End();
	}
}
