/*
 * Loads destination data for a page in the current language. The constructor marks content as
 * loading and starts four requests without awaiting them. Each request turns a JSON list into a
 * bound property whenever its answer arrives, in no set order. Only the destinations request
 * changes the loading flags, so those flags follow that list alone, not regions, sights or photos.
 */
using FenveMex.ViewModels;
using FenveMex.Models;
using System.Threading.Tasks;
using System.Collections.Generic;
using FenveMex.Utils;
using Newtonsoft.Json;

namespace FenveMex
{

	public class DestinationViewModel :  ViewModelBase

	{

		/// <summary>
		/// Holds two labels per language code, read by index: 0 for byRegion and 1 for bySight. A
		/// Settings.Lang value not listed here makes those getters throw KeyNotFoundException.
		/// </summary>
		Dictionary<string, string[]> DestinationType = new Dictionary<string, string[]>() {

			{"kg" , new string[] {"Региондорго карата", "Түрүнө карата"}},
			{"tr" , new string[] {"BÖLGEYE GÖRE", "TÜRÜNE GÖRE"}},
			{"ru" , new string[] {"ПО РЕГИОНАМ", "ПО ВИДАМ"}},
			{"en" , new string[] {"BY REGION", "BY SIGHT"}},
			{"ar" , new string[] {"حسب منطقة", "حسب نوع"}},
			{"ch" , new string[] {"旅游在地区", "名胜古迹"}},

		};


		bool _contentLoading;
		public bool contentLoading {

			get => _contentLoading;
			set => SetProperty(ref _contentLoading, value);
		}

		bool _contentLoaded;
		public bool contentLoaded {

			get => _contentLoaded;
			set => SetProperty(ref _contentLoaded, value);
		}

		public string Title
		{

			get => PageTitles[Settings.Lang][0];
		}


		public string byRegion
		{

			get => DestinationType[Settings.Lang][0];
		}


		public string bySight
		{

			get => DestinationType[Settings.Lang][1];
		}


		List<Destination> _Source;
		public List<Destination> Source {

			get => _Source;
			set => SetProperty(ref _Source, value);
		}

		List<Region> _regions;
		public List<Region> Regions {

			get => _regions;
			set => SetProperty(ref _regions, value);
		}


		List<Sight> _sights;
		public List<Sight> Sights {

			get => _sights;
			set => SetProperty(ref _sights, value);
		}


		List<Photo> _photos;
		public List<Photo> Photos {

			get => _photos;
			set => SetProperty(ref _photos, value);
		}


		public async Task getDestinations()
		{

			try
			{
				// The language code is added to the path so the list comes back in the current
				// language; getPhotos asks without it.
				var response = await Client.GetStringAsync("http://www.tourism-guide.example/getDestinations/" + Settings.Lang);

				Source = JsonConvert.DeserializeObject<List<Destination>>(response);

				contentLoading = false;
				contentLoaded = true;
			}
			catch
			{
				// A failed request or an unreadable answer ends the loading with nothing shown.
				contentLoading = false;
			}
		}

		public async Task getRegions()
		{

			var response = await Client.GetStringAsync("http://www.tourism-guide.example/getRegions/" + Settings.Lang);

			Regions = JsonConvert.DeserializeObject<List<Region>>(response);
		}

		public async Task getSights()
		{

			var response = await Client.GetStringAsync("http://www.tourism-guide.example/getSights/" + Settings.Lang);

			Sights = JsonConvert.DeserializeObject<List<Sight>>(response);
		}


		public async Task getPhotos()
		{

			var response = await Client.GetStringAsync("http://www.tourism-guide.example/getImages");

			Photos = JsonConvert.DeserializeObject<List<Photo>>(response);
		}

		public DestinationViewModel()
		{

			// Set before any request starts so the page shows its loading state until
			// getDestinations clears it.
			contentLoading = true;
			contentLoaded = false;

			getRegions();
			getSights();
			getPhotos();
			getDestinations();
		}
	}
}
