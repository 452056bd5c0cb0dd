/*
 * Content for a consent dialog: a header, a description, and labeled buttons, each paired with the
 * Action to run, plus an optional cancel callback.
 */
using System;
using System.Collections.Generic;

namespace SyveTor.Legal.Model
{
	public class EulaConfirmationMessage
	{
		public string Header { get; }

		public string Description { get; }

		public List<Tuple<string, Action>> Actions { get; }

		public Action OnCancel { get; set; }

		public EulaConfirmationMessage(string header, string description, List<Tuple<string, Action>> actions)
		{
			Header = header;
			Description = description;
			Actions = actions;
		}
	}
}
