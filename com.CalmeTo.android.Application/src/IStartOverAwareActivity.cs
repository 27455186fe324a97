namespace com.CalmeTo.android.Application
{
	/// <summary>
	/// Interface to determine if an activity is aware of when start over is selected.
	/// </summary>
	public interface IStartOverAwareActivity
	{
		/// <summary>
		/// Will be called if a callback has been registered for this interface when start over is selected.
		/// </summary>
		void StartOver ();
	}
}
