namespace BrariVan.Utility.Common.Logging
{
	using System;
	using System.Diagnostics;
	using System.Globalization;
	using System.Threading;

	/// <summary>
	/// The product's log: each entry is written as one line (time, level, thread, text and any
	/// exception) to the <see cref="Trace"/> listeners, which the program's configuration chooses.
	/// Logging never throws.
	/// </summary>
	public static class Log
	{
		#region Error / Warn / Info / Debug

		/// <summary>Logs an error.</summary>
		public static void Error(string format, params object[] args)
		{
			Write("ERROR", null, format, args);
		}

		/// <summary>Logs an error with the exception that caused it.</summary>
		public static void Error(Exception exception, string format, params object[] args)
		{
			Write("ERROR", exception, format, args);
		}

		/// <summary>Logs a warning.</summary>
		public static void Warn(string format, params object[] args)
		{
			Write("WARN", null, format, args);
		}

		/// <summary>Logs a warning with its exception.</summary>
		public static void Warn(Exception exception, string format, params object[] args)
		{
			Write("WARN", exception, format, args);
		}

		/// <summary>Logs an information message.</summary>
		public static void Info(string format, params object[] args)
		{
			Write("INFO", null, format, args);
		}

		/// <summary>Logs a debugging message.</summary>
		public static void Debug(string format, params object[] args)
		{
			Write("DEBUG", null, format, args);
		}

		/// <summary>Logs a timing measurement.</summary>
		public static void Timing(string message)
		{
			Write("TIMING", null, message, null);
		}

		#endregion

		#region Tracing

		/// <summary>Logs the entry into the calling method.</summary>
		public static void TraceIn()
		{
			Write("TRACE", null, "-> " + CallerName(), null);
		}

		/// <summary>Logs the exit from the calling method.</summary>
		public static void TraceOut()
		{
			Write("TRACE", null, "<- " + CallerName(), null);
		}

		private static string CallerName()
		{
			StackFrame frame = new StackFrame(2, false);
			System.Reflection.MethodBase method = frame.GetMethod();
			return method == null ? "?" : method.DeclaringType.Name + "." + method.Name;
		}

		#endregion

		private static void Write(string level, Exception exception, string format, object[] args)
		{
			try
			{
				string text = format ?? string.Empty;
				if (args != null && args.Length > 0)
				{
					try
					{
						text = string.Format(CultureInfo.InvariantCulture, text, args);
					}
					catch (FormatException)
					{
						text += " [" + string.Join(", ", Array.ConvertAll(args, a => Convert.ToString(a, CultureInfo.InvariantCulture))) + "]";
					}
				}
				string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}",
					DateTime.Now, level, Thread.CurrentThread.ManagedThreadId, text);
				if (exception != null)
					line += Environment.NewLine + exception;
				Trace.WriteLine(line);
			}
			catch (Exception)
			{
				// a log entry must never break the caller
			}
		}
	}
}
