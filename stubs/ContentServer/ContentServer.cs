// Stand-in for the tourism guide's content server (http://www.tourism-guide.example/), which can't be
// had here. It answers getImages and getDestinations, getRegions, getSights, getToDos,
// getGettingHeres and getFacts followed by /{lang} with the JSON lists in content.json beside it;
// a path or language with no content there gets 404.
using System;
using System.IO;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace FenveMex.ContentServer
{
	public static class ContentServer
	{
		public static WebApplication Build(params string[] args)
		{
			var content = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "content.json")));
			var app = WebApplication.CreateBuilder(args).Build();
			app.MapGet("/getImages", () => Answer(content["getImages"]));
			app.MapGet("/{path}/{lang}", (string path, string lang) => Answer(content["languages"][lang]?[path]));
			return app;
		}

		static IResult Answer(JsonNode list) =>
			list == null ? Results.NotFound() : Results.Content(list.ToJsonString(), "application/json");

		static void Main(string[] args) => Build(args).Run();
	}
}
