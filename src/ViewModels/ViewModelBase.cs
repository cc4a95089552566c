using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Runtime.CompilerServices;

namespace FenveMex.ViewModels
{
	public class ViewModelBase : INotifyPropertyChanged
	{
		/// <summary>
		/// Keyed by the language codes Settings.Lang holds. Indexes: 0 destinations, 1 things to do,
		/// 2 getting here, 3 facts.
		/// </summary>
		protected static readonly Dictionary<string, string[]> PageTitles = new Dictionary<string, string[]>() {

			{"kg" , new string[] {"БАГЫТТАР", "ЭМНЕ КЫЛУУ КЕРЕК", "КАНТИП ЖЕТҮҮ", "ФАКТЫЛАР"}},
			{"tr" , new string[] {"GEZİLECEK YERLER", "YAPILACAKLAR", "ULAŞIM", "BİLGİLER"}},
			{"ru" , new string[] {"НАПРАВЛЕНИЯ", "ЧЕМ ЗАНЯТЬСЯ", "КАК ДОБРАТЬСЯ", "ФАКТЫ"}},
			{"en" , new string[] {"DESTINATIONS", "THINGS TO DO", "GETTING HERE", "FACTS"}},
			{"ar" , new string[] {"الوجهات", "ماذا تفعل", "كيفية الوصول", "حقائق"}},
			{"ch" , new string[] {"旅游目的地", "活动", "交通", "概况"}},
		};

		/// <summary>
		/// One client for every load, so repeated loads reuse its connections.
		/// </summary>
		protected static readonly HttpClient Client = new HttpClient();

		public event PropertyChangedEventHandler PropertyChanged;

		protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			field = value;
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
