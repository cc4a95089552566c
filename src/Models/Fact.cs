/*
 * A fact's title and description, filled by Newtonsoft.Json from matching JSON keys.
 */
using Newtonsoft.Json;

namespace FenveMex.Models
{
	public class Fact
	{

		[JsonProperty("title")]
		public string title { get; set; }

		[JsonProperty("description")]
		public string description { get; set; }
	}
}
