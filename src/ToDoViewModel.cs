using System.Collections.Generic;
using System.Threading.Tasks;
using FenveMex.Models;
using FenveMex.ViewModels;
using Newtonsoft.Json;
using FenveMex.Utils;

namespace FenveMex
{
	public class ToDoViewModel :  ViewModelBase
	{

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

			// Index 1 of PageTitles is the things-to-do title, as in titleToDo.
			get => PageTitles[Settings.Lang][1];
		}


		List<ToDo> _source;
		public List<ToDo> source
		{
			get => _source;
			set => SetProperty(ref _source, value);
		}


		public async Task getToDos()
		{

			try
			{
				var response = await Client.GetStringAsync("http://www.tourism-guide.example/getToDos/" + Settings.Lang);

				source = JsonConvert.DeserializeObject<List<ToDo>>(response);

				contentLoading = false;
				contentLoaded = true;
			}
			catch
			{
				// A failed request or an unreadable answer ends the loading with nothing shown.
				contentLoading = false;
			}
		}


        public ToDoViewModel()
        {

			contentLoaded = false;
			contentLoading = true;

			// Not awaited; if the request fails, getToDos ends the loading and contentLoaded stays
			// false.
			getToDos();
        }
    }
}
