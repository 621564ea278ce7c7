/*
 * Event data holding two document counts and a message, set once in the constructor and exposed
 * through getters only, so handlers cannot change them.
 */
using System;

namespace XPVisiteMediche.Module.LuceneNet
{
	public class LuceneProgressChangedEventArgs : EventArgs
	{
		private int progressDoc;

		private int totalDoc;

		private string message;

		public int ProgressDoc
		{
			get
			{
				return this.progressDoc;
			}
		}

		public int TotalDoc
		{
			get
			{
				return this.totalDoc;
			}
		}

		public string Message
		{
			get
			{
				return this.message;
			}
		}

		/// <summary>
		/// Stores the arguments as given, with no check that progressDoc stays within totalDoc and
		/// no rejection of a null message.
		/// </summary>
		public LuceneProgressChangedEventArgs(int progressDoc, int totalDoc, string message)
		{
			this.progressDoc = progressDoc;
			this.totalDoc = totalDoc;
			this.message = message;
		}
	}
}
