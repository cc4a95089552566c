using System.Collections.Generic;
using System.Threading.Tasks;
using FenveMex.Models;
using FenveMex.ViewModels;
using Newtonsoft.Json;
using FenveMex.Utils;

namespace FenveMex
{
	public class FactsViewModel :  ViewModelBase
	{

        List<Fact> _source;
        public List<Fact> source
        {
            get => _source;
            set => SetProperty(ref _source, value);
        }


		bool _contentLoading;
		public bool contentLoading
		{

			get => _contentLoading;
			set => SetProperty(ref _contentLoading, value);
		}

		bool _contentLoaded;
		public bool contentLoaded
		{

			get => _contentLoaded;
			set => SetProperty(ref _contentLoaded, value);
		}

		public string Title
		{

			// Index 3 of PageTitles is the facts title, matching titleFacts in MainViewModel.
			get => PageTitles[Settings.Lang][3];
		}


		public async Task getFacts()
		{

			try
			{
				var response = await Client.GetStringAsync("http://www.tourism-guide.example/getFacts/" + Settings.Lang);

				source = JsonConvert.DeserializeObject<List<Fact>>(response);

				contentLoading = false;
				contentLoaded = true;
			}
			catch
			{
				// A failed request or an unreadable answer ends the loading with nothing shown.
				contentLoading = false;
			}
		}

        public FactsViewModel()
        {

			contentLoaded = false;
			contentLoading = true;

			// Not awaited; a failed request is caught in getFacts, which ends the loading.
			getFacts();
        }
    }
}
