namespace BrariVan.Business.Administration
{
	/// <summary>
	/// One line of a batch action's outcome: the item, its outcome, the reason and a message.
	/// </summary>
	public class OutcomeSummary
	{
		/// <summary>Creates the line.</summary>
		public OutcomeSummary(string name, Outcome outcome, Reason reason, string message)
		{
			Name = name;
			Outcome = outcome;
			Reason = reason;
			Message = message;
		}

		/// <summary>The item's name.</summary>
		public string Name { get; private set; }

		/// <summary>The outcome.</summary>
		public Outcome Outcome { get; private set; }

		/// <summary>The reason.</summary>
		public Reason Reason { get; private set; }

		/// <summary>The message shown (may be empty).</summary>
		public string Message { get; private set; }
	}
}
