namespace com.CalmeTo.android.Application
{
	/// <summary>
	/// Interface for activities that react to the action bar contact option.
	/// </summary>
	public interface IContactUsAwareActivity
	{
		/// <summary>
		/// Will be called if a callback has been registered for this interface and contact option is
		/// selected in action bar.
		/// </summary>
		void ShowContactUs();
	}
}
