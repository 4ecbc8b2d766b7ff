using System;

namespace siemens.payback.app
{
	/// <summary>
	/// exception of the application, it remembers the time it was created
	/// </summary>
	public class PaybackException : Exception
	{
		/// <summary> the time the exception was created </summary>
		private DateTime timestamp;

		public PaybackException(string msg, Exception e) : base(msg, e)
		{
			timestamp = DateTime.Now;
		}

		public PaybackException(string msg) : base(msg)
		{
			timestamp = DateTime.Now;
		}

		/// <summary>
		/// The message is passed as null, so Message falls back to the framework's default text;
		/// ToString then relies on the inner exception's message.
		/// </summary>
		public PaybackException(Exception e) : base(null, e)
		{
			timestamp = DateTime.Now;
		}

		/// <returns> timestamp, message and either the own stack trace or the one of the inner exception</returns>
		public override string ToString()
		{
			string details;
			if (null == InnerException)
			{
				details = StackTrace;
			}
			else
			{
				details = (InnerException.Message == null ? "" : InnerException.Message + "\r\n") + InnerException.StackTrace;
			}

			return timestamp.ToString() + " " + Message + "\r\n" + details;
		}
	}
}
