// The phone stand-in's platform: what a phone's Xamarin.Forms platform gives the app, without a
// screen. One UI thread runs the app; animations end at once; links the app opens are handed to
// OpenedLink. It creates App and tells each page when it is shown or hidden.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FenveMex.Device
{
	public class Host : IPlatformServices
	{
		readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
		readonly Thread uiThread;
		Page shown;

		public NavigationPage Navigation { get; private set; }
		public Action<Uri> OpenedLink = uri => Console.WriteLine("opened link: " + uri);

		public Host()
		{
			uiThread = new Thread(() =>
			{
				SynchronizationContext.SetSynchronizationContext(new UiContext(this));
				foreach (var action in queue.GetConsumingEnumerable())
				{
					try { action(); }
					catch (Exception e) { Console.Error.WriteLine(e); }
				}
			}) { IsBackground = true };
			uiThread.Start();

			Xamarin.Forms.Device.PlatformServices = this;
			DependencyService.Register<ISystemResourcesProvider, SystemResources>();
			Run(() =>
			{
				Navigation = (NavigationPage)new App().MainPage;
				Navigation.Pushed += (s, e) => ShowCurrent();
				Navigation.Popped += (s, e) => ShowCurrent();
				ShowCurrent();
			});
		}

		/// <summary>The page on top of the navigation stack.</summary>
		public Page Current => Run(() => Navigation.CurrentPage);

		void ShowCurrent()
		{
			if (shown == Navigation.CurrentPage)
				return;
			shown?.SendDisappearing();
			shown = Navigation.CurrentPage;
			shown.SendAppearing();
		}

		/// <summary>Runs f on the UI thread and returns its result once the UI thread has nothing left to do.</summary>
		public T Run<T>(Func<T> f)
		{
			var result = new TaskCompletionSource<T>();
			queue.Add(() =>
			{
				try { result.SetResult(f()); }
				catch (Exception e) { result.SetException(e); }
			});
			var value = result.Task.GetAwaiter().GetResult();
			while (queue.Count > 0)
				Run(() => 0);
			return value;
		}

		public void Run(Action action) => Run(() => { action(); return 0; });

		/// <summary>Waits up to ten seconds for loads in the background to make done true.</summary>
		public bool WaitFor(Func<bool> done)
		{
			for (var tries = 0; tries < 100 && !Run(done); tries++)
				Thread.Sleep(100);
			return Run(done);
		}

		public bool IsInvokeRequired => Thread.CurrentThread != uiThread;

		public string RuntimePlatform => Xamarin.Forms.Device.Android;

		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public void BeginInvokeOnMainThread(Action action) => queue.Add(action);

		public Ticker CreateTicker() => new ImmediateTicker();

		public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

		public string GetHash(string input) => GetMD5Hash(input);

		public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

		public Color GetNamedColor(string name) => Color.Default;

		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri, cancellationToken);

		public IIsolatedStorageFile GetUserStoreForApplication() => new ImageStore();

		public void OpenUriAction(Uri uri) => OpenedLink(uri);

		public void QuitApplication() => throw new NotSupportedException();

		public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

		class UiContext : SynchronizationContext
		{
			readonly Host host;
			public UiContext(Host host) => this.host = host;
			public override void Post(SendOrPostCallback d, object state) => host.queue.Add(() => d(state));
		}

		/// <summary>Ends each animation as soon as it starts: there is no screen to show it on.</summary>
		class ImmediateTicker : Ticker
		{
			protected override void EnableTimer() => SendFinish();
			protected override void DisableTimer() { }
		}

		/// <summary>Where UriImageSource keeps the images it loads: a folder under the temporary folder.</summary>
		class ImageStore : IIsolatedStorageFile
		{
			readonly string root = Path.Combine(Path.GetTempPath(), "FenveMex");

			string Full(string path) => Path.Combine(root, path);

			public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

			public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

			public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

			public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult<DateTimeOffset>(File.GetLastWriteTime(Full(path)));

			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
		}

		class SystemResources : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}
	}
}
