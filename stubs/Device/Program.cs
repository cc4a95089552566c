// The phone stand-in's screen: shows the current page as text, numbers what can be tapped, and takes
// typed lines: a number taps that thing, `back` goes back, an empty line shows the page again,
// `quit` ends.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FenveMex.Device
{
	static class Program
	{
		static readonly List<(string Text, Action Tap)> tappable = new List<(string, Action)>();

		static void Main()
		{
			Console.OutputEncoding = System.Text.Encoding.UTF8;
			var host = new Host();
			while (true)
			{
				host.Run(() => Show(host.Navigation.CurrentPage));
				Console.Write("> ");
				var line = Console.ReadLine()?.Trim();
				if (line == null || line == "quit")
					return;
				if (line == "back")
					host.Run(() => host.Navigation.PopAsync());
				else if (int.TryParse(line, out var number) && number >= 1 && number <= tappable.Count)
					host.Run(tappable[number - 1].Tap);
				else if (line != "")
					Console.WriteLine("type a number, back, quit, or nothing to show the page again");
			}
		}

		static void Show(Page page)
		{
			tappable.Clear();
			Console.WriteLine();
			Console.WriteLine("== " + page.Title + " ==");
			if (page is TabbedPage tabs)
			{
				foreach (var tab in tabs.Children)
					Add((tab == tabs.CurrentPage ? "tab (shown): " : "tab: ") + tab.Title, () => tabs.CurrentPage = tab);
				page = tabs.CurrentPage;
			}
			Write(page, 0);
		}

		static void Add(string text, Action tap)
		{
			tappable.Add((text, tap));
			Console.WriteLine($"[{tappable.Count}] {text}");
		}

		static void Write(Element element, int depth)
		{
			if (element is VisualElement visual && !visual.IsVisible)
				return;
			var indent = new string(' ', depth * 2);
			var view = element as View;
			var tap = view?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
			// Text is printed only for labels, images and running activity indicators, so other
			// controls such as entries print nothing here, where a phone screen would draw them.
			string text = element switch
			{
				Label label => label.Text,
				Image image => "image: " + (image.Source as FileImageSource)?.File + (image.Source as UriImageSource)?.Uri,
				ActivityIndicator indicator when indicator.IsRunning => "(loading)",
				_ => null,
			};
			if (tap != null)
				Add(indent + text, () => tap.SendTapped(view));
			else if (element is Button button)
				Add(indent + "button: " + button.Text, button.SendClicked);
			else if (text != null)
				Console.WriteLine(indent + "    " + text);

			switch (element)
			{
				case Picker picker:
					for (var i = 0; i < picker.Items.Count; i++)
					{
						var index = i;
						Add(indent + (index == picker.SelectedIndex ? "(chosen) " : "choose: ") + picker.Items[i], () => picker.SelectedIndex = index);
					}
					break;
				case ListView list:
					var row = 0;
					// Only TextCell rows are offered as taps; a ViewCell row is just written out,
					// whereas on a phone tapping any ListView row raises its row-tap events.
					foreach (Cell cell in list.TemplatedItems)
					{
						var index = row++;
						if (cell is TextCell textCell)
							Add(indent + "row: " + textCell.Text, () => list.NotifyRowTapped(index, cell));
						else
							Write(((ViewCell)cell).View, depth + 1);
					}
					break;
				case ItemsView items:
					foreach (var item in items.ItemsSource ?? new object[0])
					{
						var content = (View)items.ItemTemplate.CreateContent();
						content.BindingContext = item;
						Console.WriteLine(indent + "  --");
						Write(content, depth + 1);
					}
					break;
				default:
					foreach (var child in ((IElementController)element).LogicalChildren)
						Write(child, depth + 1);
					break;
			}
		}
	}
}
