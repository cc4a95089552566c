/*
 * Maps each JSON object's id and title fields onto a sight entry.
 */
using Newtonsoft.Json;

namespace FenveMex
{
    public class Sight
    {

		[JsonProperty("id")]
		public int id { get; set; }

		[JsonProperty("title")]
		public string title { get; set; }

	}
}
