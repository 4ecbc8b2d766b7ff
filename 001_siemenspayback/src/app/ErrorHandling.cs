using System.Diagnostics;
using System.Windows.Forms;

namespace siemens.payback.app {

	/// <summary>
	/// enables exception handling without forcing to declare
	/// try-catch clauses everwhere
	/// </summary>
	public class ErrorHandling
	{
		/// <summary>
		/// shows the default error message
		/// </summary>
		public static void DefaultErrorMessage(IWin32Window owner)
		{
			MessageBox.Show(owner, 
				PaybackEnv.ApplEnv.GetTranslation("err.failed"));			
		}


		/// <summary>
		/// add the specified exception to the ring of exceptions to 
		/// be able to log them
		/// </summary>
		/// <param name="exc">the exception</param>
		/// <param name="message">in case 'exc' is not an instance of  PaybackException the will be embedded into a new PaybackException together with 'message'</param>
		public static void HandleException(System.Exception exc, string message)
		{
			// Any failure here is only traced, so logging an exception never throws back into the
			// caller's error path.
			try
			{
				if (exc is PaybackException)
				{
					ExceptionRing[ExcRingPosition++] = (PaybackException) exc;
				}
				else 
				{
					if (Util.IsEmptyOrNull(message))
					{
						ExceptionRing[ExcRingPosition++] = new PaybackException(exc);
					}
					else
					{
						ExceptionRing[ExcRingPosition++] = new PaybackException(message, exc);
					}
				}

				// Wrap after the increment so the position stays within 0..19; the next call then
				// overwrites the oldest entry.
				if (ExcRingSize == ExcRingPosition) 
				{
					ExcRingPosition = 0;
				}
			}
			catch (System.Exception e)
			{
				// cannot do anything more
				Trace.WriteLine("Exception in HandleException. " + e.ToString());
			}
		}


		/// <summary>
		/// starting by the last - backwards - it dumps the last exceptions into the TextBox passed
		/// </summary>
		/// <param name="textBox">the text box the exceptions are appended to</param>
		public static void Dump(System.Windows.Forms.TextBox textBox)
		{
			int excIndex = 0;
			for (int i=0; i<ExcRingSize; i++) 
			{
				// Walks from newest to oldest. With position 3, i=0 gives index 2, the last entry
				// stored, and i=19 gives index 3, the oldest. Empty slots are skipped.
				excIndex = (ExcRingPosition - 1 + ExcRingSize - i) % ExcRingSize;
				if (ExceptionRing[excIndex] != null)
				{
					textBox.Text = textBox.Text + ExceptionRing[excIndex].ToString() + "\r\n";
				}
			}
		}

		public static void HandleException(System.Exception exc)
		{
			HandleException(exc, null);
		}


		/// <summary> contains last 20 exception - indefinately </summary>
		private static PaybackException[] ExceptionRing = new PaybackException[ExcRingSize];

		/// <summary> current position in the exception ring </summary>
		private static int ExcRingPosition;

		/// <summary> specifies hold many 'old' exceptions should be remembered </summary>
		private const int ExcRingSize = 20;

	}
}
