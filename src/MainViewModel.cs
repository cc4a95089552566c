/*
 * Holds the four section titles for the main page in the current language, taken from PageTitles
 * at indexes 0 to 3. ResetUI rereads them all, so calling it after Settings.Lang changes assigns
 * the new titles through SetProperty.
 */
using System.ComponentModel.Design;
using FenveMex.ViewModels;
using FenveMex.Utils;

namespace FenveMex
{
	public class MainViewModel : ViewModelBase
	{
		

		string _titleDestination;
		public string titleDestination
		{

			get => _titleDestination;
			set => SetProperty(ref _titleDestination, value);
		}

		string _titleToDo;
		public string titleToDo
		{

			get => _titleToDo;
			set => SetProperty(ref _titleToDo, value);
		}

		string _titleGettingHere;
		public string titleGettingHere
		{

			get => _titleGettingHere;
			set => SetProperty(ref _titleGettingHere, value);
		}

		string _titleFacts;
		public string titleFacts
		{

			get => _titleFacts;
			set => SetProperty(ref _titleFacts, value);
		}

		public void ResetUI()
		{

			titleDestination = PageTitles[Settings.Lang][0];
			titleToDo = PageTitles[Settings.Lang][1];
			titleGettingHere = PageTitles[Settings.Lang][2];
			titleFacts = PageTitles[Settings.Lang][3];
		}


		public MainViewModel()
        {

			ResetUI();
		}
    }
}
