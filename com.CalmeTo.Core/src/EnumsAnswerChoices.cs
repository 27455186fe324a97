namespace com.CalmeTo.Core
{
	/* An enumerator that will store all the available answer choices. */
	public enum AnswerChoice
	{
		/* Question Text: Goals of Wound Care
		 * These are the answer choices presented on the Goals of Wound care screen. */
		AChoice_Goals_Continue = 0,

		/* Question Text: Wound Exudate
		 * These are the answer choices presented on the Wound Exudate screen. */
		AChoice_Exuding_Minimal = 1,
		/// <summary>
		/// The answer choices use one continuous numbering across all topics, so each value is
		/// unique and renumbering one shifts meaning for any stored or mapped values.
		/// </summary>
		AChoice_Exuding_Lightly = 2,
		AChoice_Exuding_Moderatley = 3,
		AChoice_Exuding_Heavily = 4,

		/* Question Text: Wound Tissue
		 * These are the answer choices presented on the Wound Tissue screen. */
		AChoice_Tissue_25OrLess = 5,
		/// <summary>
		/// The two tissue choices split at the 25 percent mark; the code shows no third band.
		/// </summary>
		AChoice_Tissue_25More = 6,

		/* Question Text: Wound Depth
		 * These are the answer choices presented on the Wound Depth screen. */
		AChoice_Depth_Partial_Thickness = 7,
		/// <summary>
		/// Depth has only partial and full thickness here, matching the two Shallow topics further
		/// down.
		/// </summary>
		AChoice_Depth_Full_Thickness = 8,

		/* Question Text: Surrounding Skin
		 * These are the answer choices presented on the Surrounding Skin screen. */
		AChoice_Skin_Healthy_Reddened = 9,
		AChoice_Skin_White_Gray_Macerated = 10,

		/* Question Text: Wound Edges
		 * These are the answer choices presented on the Wound Edges screen. */
		AChoice_Edges_Healthy = 11,
		AChoice_Edges_Undermined = 12,

		/* Question Text: Shallow - Full Thickness
		 * These are the answer choices presented on the Shallow - Full Thickness screen(s). */
		AChoice_Shallow_Full_Yes = 13,
		/// <summary>
		/// Yes and No exist separately for each Shallow topic so a choice alone identifies its
		/// screen.
		/// </summary>
		AChoice_Shallow_Full_No = 14,

		/* Question Text: Shallow - Partial Thickness
		 * These are the answer choices presented on the Shallow - Partial Thickness screen(s). */
		AChoice_Shallow_Partial_Yes = 15,
		AChoice_Shallow_Partial_No = 16
	};

	/* An enumerator to store the items that are used in the additional
	 * information pop out boxes throughout the software. */
	public enum AdditionalLanguage
	{
		
		/// <summary>
		/// Three numbered Goals items sit in sequence before the item for the tissue screen.
		/// </summary>
		AdditionalText_Goals_1=0,
		AdditionalText_Goals_2=1,
		AdditionalText_Goals_3=2,
		AdditionalText_WoundTissue=3,
		AdditionalText_Shallow_FullThickness=4,
	}
}
