/*
 * Starts the app on the main menu inside a navigation stack.
 */
using FenveMex.Views;
using Xamarin.Forms;

namespace FenveMex
{
	public class App : Application
	{
		public App()
		{
			MainPage = new NavigationPage(new MainPage());
		}
	}
}
