using Plugin.Settings;

namespace FenveMex.Utils
{
	public static class Settings
	{
		/// <summary>The chosen language code: kg, tr, ru, en, ar or ch; "en" when none is stored.</summary>
		public static string Lang
		{
			get => CrossSettings.Current.GetValueOrDefault(nameof(Lang), "en");
			set => CrossSettings.Current.AddOrUpdateValue(nameof(Lang), value);
		}
	}
}
