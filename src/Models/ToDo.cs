/*
 * An activity with thumbnail, title and description, filled by Newtonsoft.Json from matching JSON
 * keys.
 */
using Newtonsoft.Json;

namespace FenveMex.Models
{
	public class ToDo
	{

		[JsonProperty("thumbnail")]
		public string thumbnail { get; set; }

		[JsonProperty("title")]
		public string title { get; set; }

		[JsonProperty("description")]
		public string description { get; set; }
	}
}
