using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using FenveMex.Device;
using FenveMex.Utils;
using FenveMex.Views;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenveMex.Tests
{
	/// <summary>
	/// Starts the app as the phone stand-in does and taps through it, against the content server
	/// stand-in on a free loopback port.
	/// </summary>
	public class AppTests
	{
		[ModuleInitializer]
		internal static void StartContentServer()
		{
			// The chosen language is kept in a file of the tests' own, not the user's.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", System.IO.Directory.CreateTempSubdirectory().FullName);
			// Port 0 lets the system pick a free port; server.Urls holds the bound address only
			// once StartAsync has finished, hence the Wait.
			var server = ContentServer.ContentServer.Build("--urls", "http://127.0.0.1:0");
			server.StartAsync().Wait();
			// HttpClients that set no proxy of their own send requests through this one, so
			// absolute URLs for the content host arrive at the local server, which routes by path
			// alone.
			HttpClient.DefaultProxy = new WebProxy(server.Urls.First());
		}

		/// <summary>
		/// The language must be stored before new Host, because Host creates App on its UI thread
		/// inside its constructor.
		/// </summary>
		static Host Start(string lang)
		{
			Settings.Lang = lang;
			return new Host();
		}

		/// <summary>
		/// Fires the view's first gesture recognizer, which must be a TapGestureRecognizer or the
		/// cast throws; Run returns only after the UI queue is empty, so a page pushed by the tap
		/// is already on top.
		/// </summary>
		static Page Tap(Host host, View view)
		{
			host.Run(() => ((TapGestureRecognizer)view.GestureRecognizers[0]).SendTapped(view));
			return host.Current;
		}

		static Page Open(Host host, string label) => Tap(host, host.Current.FindByName<Label>(label));

		/// <summary>
		/// NotifyRowTapped raises the list's row-tap events with the cell at that index, as a tap
		/// on a phone would.
		/// </summary>
		static Page TapRow(Host host, ListView list, int index)
		{
			host.Run(() => list.NotifyRowTapped(index, list.TemplatedItems[index]));
			return host.Current;
		}

		static void Back(Host host) => host.Run(() => host.Navigation.PopAsync());

		/// <summary>
		/// Each Open is followed by Back, so the next label is looked up on the main menu again;
		/// the last checks confirm four pops return to the same MainPage instance.
		/// </summary>
		[Fact]
		public void MainMenuShowsTheTitlesInTheChosenLanguageAndOpensEachPage()
		{
			var host = Start("en");
			var main = (MainPage)host.Current;
			Assert.Equal(new[] { "DESTINATIONS", "THINGS TO DO", "GETTING HERE", "FACTS" },
				new[] { "labelDestination", "labelToDo", "labelGettingHere", "labelFacts" }.Select(n => main.FindByName<Label>(n).Text));

			Assert.IsType<DestinationPage>(Open(host, "labelDestination"));
			Back(host);
			Assert.IsType<ToDoPage>(Open(host, "labelToDo"));
			Back(host);
			Assert.IsType<GettingHerePage>(Open(host, "labelGettingHere"));
			Back(host);
			Assert.IsType<FactsPage>(Open(host, "labelFacts"));
			Back(host);
			Assert.Same(main, host.Current);
			Assert.True(main.IsVisible);
		}

		[Fact]
		public void ChoosingALanguageTurnsSettingsAndThenTheMainMenuIntoIt()
		{
			var host = Start("en");
			var main = (MainPage)host.Current;
			// The settings entry is found by position, as the last child of the main menu's
			// StackLayout, not by name.
			var settings = (SettingsPage)Tap(host, ((StackLayout)main.Content).Children.Last());
			Assert.Equal("Settings", settings.Title);
			var picker = settings.FindByName<Picker>("languagePicker");
			Assert.Equal("English", picker.SelectedItem);

			host.Run(() => picker.SelectedIndex = picker.Items.IndexOf("Русский"));
			Assert.Equal("Настройки", settings.Title);
			Assert.StartsWith("Департамент туризма", ((SettingsViewModel)settings.BindingContext).Copyright);
			Assert.Equal("ru", Settings.Lang);

			// Popping makes Host send Appearing to the main menu again, which is when its labels
			// are expected to switch language.
			Back(host);
			Assert.Equal("НАПРАВЛЕНИЯ", main.FindByName<Label>("labelDestination").Text);
		}

		class Offline : Connectivity
		{
			public override bool IsConnected => false;
		}

		[Fact]
		public void StartingOfflineShowsTheNoConnectionPage()
		{
			// CrossConnectivity.Current is static and shared by all tests, so the finally puts an
			// online instance back even when an assertion fails.
			CrossConnectivity.Current = new Offline();
			try
			{
				var page = (NoConnection)Start("en").Current;
				Assert.Equal("No Internet Connection", ((Label)page.Content).Text);
			}
			finally
			{
				CrossConnectivity.Current = new Connectivity();
			}
		}

		[Fact]
		public void DestinationsOpenByRegionAndBySight()
		{
			var host = Start("en");
			var page = (DestinationPage)Open(host, "labelDestination");
			var vm = (DestinationViewModel)page.BindingContext;
			// Regions, sights and photos arrive separately in the background, so each one is
			// polled for before the tabs and lists are read.
			Assert.True(host.WaitFor(() => vm.contentLoaded && vm.Regions != null && vm.Sights != null && vm.Photos != null));
			Assert.Equal(new[] { "BY REGION", "BY SIGHT" }, page.Children.Select(t => t.Title));
			Assert.Equal("http://www.tourism-portal.example/ala-archa.jpg", vm.Photos[0].file);

			// Each tab is a ContentPage whose StackLayout holds exactly one ListView; Single
			// throws on none or several.
			var lists = page.Children.Select(t => (ListView)((StackLayout)((ContentPage)t).Content).Children.OfType<ListView>().Single()).ToList();
			// Taps a row, checks the pushed page's title, goes back and returns the titles in that
			// page's view model, which is still read after the page is popped.
			string[] Opened(ListView list, int row, string title)
			{
				var content = TapRow(host, list, row);
				Assert.Equal(title, content.Title);
				Back(host);
				return ((DestinationContentViewModel)content.BindingContext).Source.Select(d => d.title).ToArray();
			}
			Assert.Equal(new[] { "Ala-Archa National Park", "Burana Tower" }, Opened(lists[0], 0, "Chui"));
			// Row 2 of the region list is Naryn, which is expected to open with no destinations.
			Assert.Empty(Opened(lists[0], 2, "Naryn"));
			Assert.Equal(new[] { "Burana Tower", "Cholpon-Ata Petroglyphs" }, Opened(lists[1], 1, "History"));
		}

		[Fact]
		public void ThingsToDoShowTheirItemsInTheChosenLanguage()
		{
			var host = Start("ru");
			var page = (ToDoPage)Open(host, "labelToDo");
			var vm = (ToDoViewModel)page.BindingContext;
			Assert.True(host.WaitFor(() => vm.contentLoaded));
			Assert.Equal("ЧЕМ ЗАНЯТЬСЯ", page.Title);
			Assert.Equal(new[] { "Треккинг", "Ночь в юрте" }, vm.source.Select(t => t.title));
			Assert.False(vm.contentLoading);
		}

		[Fact]
		public void GettingHereOpensOnlyAbsoluteWebLinks()
		{
			var host = Start("en");
			var opened = new List<Uri>();
			host.OpenedLink = opened.Add;
			var page = (GettingHerePage)Open(host, "labelGettingHere");
			var vm = (GettingHereViewModel)page.BindingContext;
			Assert.True(host.WaitFor(() => vm.contentLoaded));

			var list = ((StackLayout)page.Content).Children.OfType<ListView>().Single();
			// Reading TemplatedItems builds the cells, so it is done on the UI thread; each
			// ViewCell's StackLayout must hold exactly one Button.
			var buttons = host.Run(() => list.TemplatedItems.Select(c => ((StackLayout)((ViewCell)c).View).Children.OfType<Button>().Single()).ToList());
			Assert.Equal(new[] { "Click Here", "Click Here" }, buttons.Select(b => b.Text));
			foreach (var button in buttons)
				host.Run(button.SendClicked);
			// Two buttons are clicked but only one link is expected to open, since only one item's
			// link is an absolute web address.
			Assert.Equal(new[] { new Uri("https://www.flights.example/manas") }, opened);
		}

		[Fact]
		public void AFailedLoadEndsTheLoadingWithNothingShown()
		{
			// The content server stand-in has no Turkish content, so each load gets 404.
			var host = Start("tr");
			foreach (var label in new[] { "labelDestination", "labelToDo", "labelGettingHere", "labelFacts" })
			{
				// dynamic lets one loop read contentLoading and contentLoaded from four different
				// view model types.
				dynamic vm = Open(host, label).BindingContext;
				// Waiting for loading to end rather than for content proves that a 404 does not
				// leave the loading flag set.
				Assert.True(host.WaitFor(() => !vm.contentLoading));
				Assert.False(vm.contentLoaded);
				Back(host);
			}
		}

		[Fact]
		public void FactsStayShownWhenLoadedAgain()
		{
			var host = Start("en");
			var page = (FactsPage)Open(host, "labelFacts");
			var vm = (FactsViewModel)page.BindingContext;
			Assert.True(host.WaitFor(() => vm.contentLoaded));
			Assert.Equal(new[] { "Capital", "Mountains" }, vm.source.Select(f => f.title));

			// Starts a second load of the same facts; once its task completes, the content must
			// still be marked as loaded.
			var again = host.Run(() => vm.getFacts());
			Assert.True(host.WaitFor(() => again.IsCompleted));
			Assert.True(vm.contentLoaded);
		}
	}
}
