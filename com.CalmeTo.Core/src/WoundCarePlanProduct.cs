using System.Collections.Generic;

namespace com.CalmeTo.Core
{
	/// <summary>
	/// A product of the catalogue, listed under a wound care plan step
	/// </summary>
	public class WoundCarePlanProduct
	{
		public string productName;
		public List<string> productDescriptions;
		public string productImage;
		public string productUrl;
	}
}
