namespace com.CalmeTo.Core
{
	/* Question Topics */
	public enum QuestionTopic
	{
		/// <summary>
		/// Topic values run from 0 to 7 without gaps, in the order the screens are listed.
		/// </summary>
		QTopic_Goals=0,
		QTopic_WoundExudate=1,
		QTopic_WoundTissue=2,
		QTopic_Depth=3,
		QTopic_Skin=4,
		QTopic_WoundEdges=5,
		QTopic_Shallow_FullThickness=6,
		QTopic_Shallow_PartialThickness=7
	}
}
