using Newtonsoft.Json;

namespace FenveMex.Models
{
	/// <summary>
	/// Filled from the getDestinations response; region and sight hold the ids of a Region and a
	/// Sight.
	/// </summary>
	public class Destination
	{

		[JsonProperty("region")]
		public int region { get; set; }

		[JsonProperty("sight")]
		public int sight { get; set; }

		[JsonProperty("thumbnail")]
		public string thumbnail { get; set; }

		[JsonProperty("title")]
		public string title { get; set; }

		[JsonProperty("description")]
		public string description { get; set; }
	}
}
