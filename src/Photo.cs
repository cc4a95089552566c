/*
 * Maps a JSON photo record, prefixing the file value with a fixed site address.
 */
namespace FenveMex
{
	using Newtonsoft.Json;

	public class Photo
	{
		const string url = "http://www.tourism-portal.example/";

		[JsonProperty("id")]
		public int id { get; set; }

		[JsonProperty("parent")]
		public int parent { get; set; }

		private string _file;
		[JsonProperty("file")]
		public string file
		{
			get
			{
				return _file;
			}
			set
			{
				// The prefix is added on every assignment, so a null value stores only the base
				// address.
				_file = url + value;
			}
		}
	}
}
