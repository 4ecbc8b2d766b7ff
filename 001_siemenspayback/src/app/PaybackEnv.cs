using System.Collections;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace siemens.payback.app
{
	/// <summary>
	/// At the moment this class collect all hardcoded global information. 
	/// 
	/// It provides:
	/// * translations    
	/// * culture related information
	/// 
	/// The translations are done using the standard .net resources and culture mechanism.
	/// On the other side all UI elements have names that are singletons. In this way it is possible
	/// to retrieve an element by using its name.
	///
	/// Maybe it would be easier to have an own more intuitive mechanism for the translations. But I
	/// guess that this standard mechanism is as usuable as a own one.
	///
	/// The idea of getting an element by its name allows to implement a flexible dialog driver, which handles all the dialogs.
	/// </summary>
	public class PaybackEnv
	{
		/// <summary> </summary>
		/// <remarks> There could be more than one currency code. Be a little bit careful to change things around currencyCode.</remarks>
		public const string SwissCurrencyCode = "CHF";

		/// <summary> the culture that is used, if the specified culture is not supported at all or if the  culture information is missing </summary>
		public const string DefaultCulture = "en";

		/// <summary>
		/// returns the first matching culture of the language of the OS.
		/// </summary>
		/// <returns></returns>
		public static string GetDefaultCulture()
		{
			// Chinese ("zh") is mapped to "zh-cn" so it can match the entry in the culture list.
			// Any language not in the list falls back to "en".
			string chosenCulture = Application.CurrentCulture.TwoLetterISOLanguageName;
			if ("zh" == chosenCulture)
			{
				chosenCulture = "zh-cn";
			}

			foreach (string theCulture in PossibleCulture)
			{
				if (theCulture == chosenCulture)
				{
					return theCulture;
				}
			}

			// default to english
			return DefaultCulture;
		}




		/// <summary> returns the names of the supported languages foundon the system by the help of the config resource </summary>
		public static string[] GetAvailableLanguages()
		{
			try
			{
				// Built only once. The name and code lists are parallel, and the same index gives
				// a language's display name and its code.
				if (_availableLanguageName == null)
				{
					string languageKey = "lang.{0}";
					_availableLanguageName = new ArrayList(10);
					_availableLanguageCode = new ArrayList(10);
					ResourceManager resourceManager = new ResourceManager("siemens.Payback.resource.translation", Assembly.GetExecutingAssembly());
					
					string info;
					foreach (string cult in PossibleCulture)
					{
						// apparantly there is a bug - or unexpected behaviour - should didn't retrieve values from specific cultures 
						// that are not availabe. If it is the same (or empty, I am not sure) it will be the default
						// no matter what default is specified above
						info = resourceManager.GetString(string.Format(languageKey,cult),new CultureInfo(cult));
						// A culture is listed only when its own resource for "lang.<code>" is not
						// "na".
						if (NoLanguageAvailable != info)
						{
							_availableLanguageName.Add(info);
							_availableLanguageCode.Add(cult);
						}
					}
				}
			}
			catch (System.Exception excp)
			{
				// Any failure discards what was collected and leaves English as the only language.
				ErrorHandling.HandleException(excp, "couldn't build culture and language information. Using instead only English");
				_availableLanguageName = new ArrayList(10);
				_availableLanguageCode = new ArrayList(10);
				_availableLanguageName.Add("English");
				_availableLanguageCode.Add(PaybackEnv.DefaultCulture);
			}

			return (string[]) _availableLanguageName.ToArray(typeof(string));
		}


		/// <summary>
		/// Relies on GetAvailableLanguages having filled the code list. An unknown code gives the
		/// position of "en", or -1 if that is absent too.
		/// </summary>
		public static int GetPositionOfLanguageCode(string langCode)
		{
			if (_availableLanguageCode.Contains(langCode))
			{
				return _availableLanguageCode.IndexOf(langCode);
			}

			return _availableLanguageCode.IndexOf(PaybackEnv.DefaultCulture);
		}


		/// <summary>
		/// returns the code (or national alias) of the language 
		/// </summary>
		/// <param name="languageName"></param>
		/// <returns></returns>
		public static string GetCultureCodeFromLanguage(string languageName)
		{
			// An unknown name gives index -1, which makes the ArrayList indexer throw.
			return (string) _availableLanguageCode[_availableLanguageName.IndexOf(languageName)];
		}


		/// <summary>
		/// accordando the selection of the language the culture is set also. Keep message translation an cultur in sync.
		/// The help file is set also, to be sure that it is reloaded. Otherwise, it doesn't load a new help file, if it is the 
		/// same name.
		/// </summary>
		/// <param name="languageCode"> </param>
		public static void SetCultureFromLanguage(string languageCode)
		{
			// An unknown code throws here, before anything is changed. Only the current thread's
			// UI culture is set.
			PaybackEnv.ApplEnv.Culture = new CultureInfo(languageCode);
			currentHelpFile = null;
			// Read only to resolve the help file for the new culture. This throws PaybackException
			// when no help file exists.
			string tmp = HelpFile;
		}



		/// <summary>
		/// returns the single instance of the environment
		/// </summary>
		public static PaybackEnv ApplEnv
		{
			get
			{
				return PaybackEnv._singleton;
			}
		}


		/// <summary>
		/// return everytime the correct addressed help file, but care about the actual language
		/// </summary>
		public static string HelpFile
		{
			get
			{
					// ok we already know it
					if (null != currentHelpFile)
					{
						return currentHelpFile;
					}

					// otherwise lets find out, what we can find
					string fileName = string.Format("{0}\\EasySave-{1}.chm", applicationStartupPath, ApplEnv.Culture.TwoLetterISOLanguageName);
					// applicationStartupPath must be set beforehand. Example: culture "de" looks
					// for EasySave-de.chm, then for EasySave.chm.
					if (System.IO.File.Exists(fileName))
					{
						return currentHelpFile = fileName;
					}

					// ok lets try english one
					fileName = applicationStartupPath + "\\EasySave.chm";
					// Fallback without a language suffix. When neither file exists nothing is
					// cached, so every later read searches and throws again.
					if (System.IO.File.Exists(fileName))
					{
						return currentHelpFile = fileName;
					}

					// no help file found
					throw new PaybackException("help file not found");
			}
		}



		/// <summary>
		/// returns the version configured in the config file
		/// </summary>
		public static string Version
		{
			get 
			{ 
				if (version == null)
				{
					try
					{
						AppSettingsReader settingsReader = new AppSettingsReader();
						version =  (string) settingsReader.GetValue("appl.version", typeof(string));
					}
					catch (System.Exception e)
					{
						ErrorHandling.HandleException(e, "Cannot loac configuration version.");
						// A failure is cached as a single blank, so the config is not read again.
						version = " ";
					}
				}
				return version; 
			}
		}


		/// <summary>
		/// returns the cultures configured in the config file or the internal default
		/// </summary>
		private static string[] PossibleCulture
		{
			get 
			{ 
				if (possibleCulture == null)
				{
					try
					{
						AppSettingsReader settingsReader = new AppSettingsReader();
						possibleCulture  = ((string) settingsReader.GetValue("PossibleCulture", typeof(string))).Split(separatorChar);

						// "en" must come first because it is the fallback everywhere else. A
						// missing key, a non-string value or a wrong first entry all lead to the
						// built-in list.
						if (DefaultCulture != possibleCulture[0])
						{
							throw new System.Exception("Expected 'en' as first element of config 'PossibleCulture'");
						}
					}
					catch (System.Exception e)
					{
						ErrorHandling.HandleException(e, "Cannot load the configuration Culture, going to use internal default.");
						possibleCulture = defaultPossibleCulture;
					}
				}
				return possibleCulture; 
			}
		}


		/// <summary>
		/// return the translation or null if the translation is missing 
		/// </summary>
		public string GetTranslationOrNull(string key)
		{
			if (Util.IsEmptyOrNull(key)) 
			{
				// An empty or null key yields an empty string, never null, so GetTranslation
				// returns "" for it too.
				return string.Empty;
			}
			
			// Looks up in the current thread's UI culture, as set by SetCultureFromLanguage. A
			// missing key returns null.
			return ResMng.GetString(key);

		}

		/// <summary>
		/// returns the key as translation if the key has no translation
		/// </summary>
		public string GetTranslation(string key)
		{
			string trans = this.GetTranslationOrNull(key);
			
			// lets use the key in case there is no good translation
			if (null == trans)
			{
				return key;
			}
			else
			{
				return trans;
			}
		}


		/// <summary> returns the resource manager. Create the resource manager on the first call only</summary>
		private ResourceManager ResMng
		{
			get 
			{ 
				if (this._resourceManager == null)
				{
					// Uses the same base name as GetAvailableLanguages, so both must change
					// together.
					_resourceManager = new ResourceManager("siemens.Payback.resource.translation", Assembly.GetExecutingAssembly());
				}
				return this._resourceManager;
			}
		}

		/// <summary> gets or sets the culture </summary>
		private CultureInfo Culture
		{
			get 
			{ 
				return Thread.CurrentThread.CurrentUICulture;
			}
			set
			{
				if (value != null)
				{
					Thread.CurrentThread.CurrentUICulture = value;
				}
			}
		}

		public static void SetRegistryDataString(string regDataStr)
		{
			// Creates the key under HKEY_CURRENT_USER if needed. Failures are not caught and reach
			// the caller.
			RegistryKey key = Registry.CurrentUser.CreateSubKey(registryKey);
			key.SetValue("registryData",regDataStr);
			key.Close();
		}

		public static string GetRegistryDataString()
		{
			try
			{
				RegistryKey key = Registry.CurrentUser.OpenSubKey(registryKey);
				// No key means nothing has been stored yet, and callers then use defaults.
				if (null == key) {return null;}

				object val = key.GetValue("registryData");
				key.Close();

				// don't know why that but we run into this problem beginning of January 2005 without changing anything
				if (val is RegistryData)
				{
					return val.ToString();
				}
				// A missing value gives null. A value of any other type fails the cast and also
				// ends as null in the catch.
				return (string) val;
			}
			catch (System.Exception exc)
			{
				ErrorHandling.HandleException(exc, "Cannot read registry");
				return null;
			}
		}

		/// <summary> hidden constructor </summary>
		private PaybackEnv() {}


		private const string registryKey = @"SOFTWARE\Siemens\Siemens - SED2 EasySave\setup";
		/// <summary>
		/// Resource text marking a culture that has no translation.
		/// </summary>
		private const string NoLanguageAvailable = "na";

		/// <summary>
		/// supported cultures, it matches with the spec in the config file <code>PossibleCulture</code>
		/// </summary>
		private static string[] defaultPossibleCulture = new string[] 
		{
			"en" ,"da", "de", "el", "es", "fi", "fr", "it",	"pt", "sv", "zh-cn"
		};

		/// <summary> singleton stuff </summary>
		private static PaybackEnv _singleton = new PaybackEnv();

		/// <summary> resource manager for the translations </summary>
		private ResourceManager _resourceManager;

		private static string currentHelpFile = null;

		/// <summary> version comes from the config file, please have a look there </summary>
		private static string version;

		/// <summary>
		/// supported cultures comes from the config file, please have a look there, it can be configured at installation time 
		/// </summary>
		private static string[] possibleCulture;

		public const char separatorChar = ';';
		public static string applicationStartupPath;

		private static ArrayList _availableLanguageName;
		private static ArrayList _availableLanguageCode;
	}
}
