/*
 * Maps each JSON object's id and title fields onto a region entry.
 */
using Newtonsoft.Json;

namespace FenveMex
{
	public class Region
	{

		[JsonProperty("id")]
		public int id { get; set; }

		[JsonProperty("title")]
		public string title { get; set; }
	}
}
