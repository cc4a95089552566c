/*
 * Shows the list of ways to get here in the current language and opens a chosen entry's link on
 * the device. The constructor builds the link command first, then marks content as loading and
 * starts the fetch without awaiting it. getGettingHere clears the loading flag on success or
 * failure, and sets contentLoaded only when the list deserializes.
 */
using FenveMex.Models;
using FenveMex.Utils;
using FenveMex.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace FenveMex 
{
	public class GettingHereViewModel : ViewModelBase
	{

		/// <summary>
		/// Keyed by language code; a code missing here makes ClickTitle throw KeyNotFoundException.
		/// </summary>
		public Dictionary<string, string> clickTitles = new Dictionary<string, string>() {

			{"kg" , "Click Here"},
			{"tr" , "Click Here"},
			{"ru" , "Нажмите Сюда"},
			{"en" , "Click Here"},
			{"ar" , "اهنا نقر "},
			{"ch" , "按这 里"},
		};


		public string Title
		{

			get => PageTitles[Settings.Lang][2];
		}

		public string ClickTitle
		{

			get => clickTitles[Settings.Lang];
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

		List<GettingHere> _source;
		public List<GettingHere> source {

			get => _source;
			set => SetProperty(ref _source, value);
		}

		public async Task getGettingHere()
		{

			try
			{
				var response = await Client.GetStringAsync("http://www.tourism-guide.example/getGettingHeres/" + Settings.Lang);

				source = JsonConvert.DeserializeObject<List<GettingHere>>(response);

				contentLoading = false;
				contentLoaded = true;
			}
			catch
			{
				// A failed request or an unreadable answer ends the loading with nothing shown.
				contentLoading = false;
			}
		}
			
		public ICommand GotoLink { private set; get; }

        public GettingHereViewModel()
        {
			GotoLink = new Command<GettingHere>((param) =>
            {
                // Only absolute http or https links are opened; a relative, malformed or
                // other-scheme link is ignored without error.
                if (Uri.TryCreate(param.link, UriKind.Absolute, out var uri) &&
                    (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    Device.OpenUri(uri);
                }
            });
			
			contentLoaded = false;
			contentLoading = true;
			getGettingHere();
        }
    }
}
