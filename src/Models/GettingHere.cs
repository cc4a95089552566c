/*
 * A travel option with title, description and link, filled by Newtonsoft.Json from matching JSON
 * keys.
 */
using Newtonsoft.Json;

namespace FenveMex.Models
{
	public class GettingHere
	{

		[JsonProperty("title")]
		public string title { get; set; }

		[JsonProperty("description")]
		public string description { get; set; }

		[JsonProperty("link")]
		public string link { get; set; }
	}
}
