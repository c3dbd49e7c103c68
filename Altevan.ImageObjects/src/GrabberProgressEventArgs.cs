namespace Altevan.ImageObjects
{
	using System;

	/// <summary>
	/// Provides information about the progress of asynchronous data generation.
	/// </summary>
	public class GrabberProgressEventArgs : EventArgs
	{
		/// <summary>
		/// Aborted always starts false; only Abort sets it, and nothing here clears it.
		/// </summary>
		public GrabberProgressEventArgs(float progressFraction, bool start, bool end, string activity)
		{
			m_progressFraction = progressFraction;
			m_start = start;
			m_end = end;
			m_activity = activity;
			m_abort = false;
		}

		/// <summary>
		/// Fraction of the requested work completed thus far.
		/// </summary>
		public float ProgressFraction {get {return m_progressFraction;}}
		float m_progressFraction;

		/// <summary>
		/// Notification that the complex processing task has just begun.
		/// </summary>
		public bool Start {get {return m_start;}}
		bool m_start;

		/// <summary>
		/// Notification that the complex processing task is terminated.
		/// </summary>
		public bool End {get {return m_end;}}
		bool m_end;

		/// <summary>
		/// Brief description of ongoing processing activity.
		/// Recommend including terminating ellipsis (...).
		/// </summary>
		public string Activity {get {return m_activity;}}
		string m_activity;

		/// <summary>
		/// Notification that the complex processing task has aborted.
		/// </summary>
		public bool Aborted {get {return m_abort;}}
		bool m_abort;

		/// <summary>
		/// One args object is passed to every handler of the event, so an Abort from any handler
		/// stays visible to later handlers and to the code that raised it.
		/// </summary>
		public void Abort()
		{
			m_abort = true;
		}
	}
}
