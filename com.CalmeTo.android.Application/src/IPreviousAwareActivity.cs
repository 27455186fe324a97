namespace com.CalmeTo.android.Application
{
	/// <summary>
	/// Interface to determine if an activty is aware of when Previous Question is selected.
	/// </summary>
	public interface IPreviousAwareActivity
	{
		/// <summary>
		/// This method will be called if a callback has been registered for the 'Previous' action. 
		/// </summary>
		void PreviousQuestion();
	}
}
