/*
 * Supplies one fixed English message, the same for every language.
 */
using FenveMex.ViewModels;

namespace FenveMex
{
    public class NoConnectionViewModel : ViewModelBase
    {

		public string Text
		{

			get => "No Internet Connection";
		}


        public NoConnectionViewModel()
        {
        }
    }
}
