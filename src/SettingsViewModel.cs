using System.Collections.Generic;

namespace FenveMex
{
	using FenveMex.Utils;
	using FenveMex.ViewModels;

	public class SettingsViewModel : ViewModelBase
	{
		/// <summary>
		/// Both tables must hold the same language codes, since resetUI indexes them with one key.
		/// </summary>
		Dictionary<string, string> Titles;
		Dictionary<string, string> CopyRight;

		private string _SettingsTitle;
		public string SettingsTitle
		{
			get
			{
				return _SettingsTitle;
			}
			set
			{
				SetProperty(ref _SettingsTitle, value);
			}
		}

		private string _Copyright;
		public string Copyright
		{
			get
			{
				return _Copyright;
			}
			set
			{
				SetProperty(ref _Copyright, value);
			}
		}

		public void resetUI()
		{
			// Throws KeyNotFoundException if Settings.Lang is not one of the six codes, and
			// ArgumentNullException if it is null.
			SettingsTitle = Titles[Settings.Lang];
			Copyright = CopyRight[Settings.Lang];
		}

		public SettingsViewModel()
		{
			Titles = new Dictionary<string, string>()
			{
				{ "en", "Settings" },
				{ "ru", "Настройки" },
				{ "tr", "Ayarlar" },
				{ "ar", "إعدادات" },
				{ "ch", "设置" },
				{ "kg", "Туралоо" }
			};

			// The year is read once, when the view model is built.
			CopyRight = new Dictionary<string, string>()
			{
				{ "en", "Tourism Agency under the Culture, Information and Tourism Ministry of KR \n\n Official Tourism Information and Promotion application of the Kyrgyz Republic \n\n © " + System.DateTime.Now.Year + " - All rights reserved\n\n\nSPONSORED BY" },
				{ "ru", "Департамент туризма при Министерстве культуры, информации и туризма КР \n\n Официальное приложение информационно-туристический Кыргызской Республики \n\n © " + System.DateTime.Now.Year + " - Все права защищены\n\n\nПРИ ПОДДЕРЖКЕ" },
				{ "tr", "KC Kültür, Enformasyon ve Turizm Bakanlığı - Turizm Daire Başkanlığı \n\n Kırgız Cumhuriyeti Resmi Turizm Tanıtım uygulaması \n\n © " + System.DateTime.Now.Year + " - Tüm hakklar korunmuştur\n\n\nDESTEKLEYEN" },
				{ "ar", "إدارة السياحة تحت إشراف وزارة الثقافة والإعلام والسياحة بالجمهورية القرغيزية \n\n برنامج الرسمي للمعلومات السياحية في الجمهورية القرغيزية \n\n © " + System.DateTime.Now.Year + " جميع الحقوق محفوظة\n\n\nتحت دعم من" },
				{ "ch", "吉尔吉斯共和国文化，信息和旅游部 \n\n 吉尔吉斯共和国旅游信息官网 \n\n © " + System.DateTime.Now.Year + " - 本网站所有内容的版权受法律保护\n\n\n支持下" },
				{ "kg", "КР Маданият, маалымат жана туризм министирлиги алдындагы Туризм департаменти \n\n Кыргыз Республикасынын расмий туристтик маалымат тиркемеси \n\n © " + System.DateTime.Now.Year + " - Баардык укуктар корголгон\n\n\nДЕМӨӨРЧҮ" }
			};

			// Must run after both tables are filled, or the lookups would hit null dictionaries.
			resetUI();
		}
	}
}
