// Stand-in for the Plugin.Settings plug-in (not served by any registry here): the string values the
// app reads and writes, kept as key=value lines in a file in the user's local application-data
// folder, so they outlive a restart.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
	public interface ISettings
	{
		string GetValueOrDefault(string key, string defaultValue);
		void AddOrUpdateValue(string key, string value);
	}
}

namespace Plugin.Settings
{
	public static class CrossSettings
	{
		public static ISettings Current { get; } = new FileSettings();
	}

	class FileSettings : ISettings
	{
		readonly string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "FenveMex.settings");
		readonly Dictionary<string, string> values;

		public FileSettings()
		{
			values = File.Exists(path)
				? File.ReadAllLines(path).Select(l => l.Split(new[] { '=' }, 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
				: new Dictionary<string, string>();
		}

		public string GetValueOrDefault(string key, string defaultValue) =>
			values.TryGetValue(key, out var value) ? value : defaultValue;

		public void AddOrUpdateValue(string key, string value)
		{
			values[key] = value;
			File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
		}
	}
}
