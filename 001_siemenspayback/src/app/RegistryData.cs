using Microsoft.Win32;
using System;
using System.Text;

namespace siemens.payback.app
{
	/// <summary>
	/// manages all the data in the registry
	/// </summary>
	public class RegistryData
	{
		/// <summary>
		/// Stored format:
		/// currencyCode;culture;name;company;address;cityState;postZipCode;phoneNumber;fax;email;showSplashScreen,
		/// with backslash escaping in the eight text fields.
		/// </summary>
		private const string separatorString = ";";
		private const string escapedSeparatorString = "\\;";
		private const char escapeChar = '\\';
		private const string escapeString = "\\";
		private const string escapedEscapeString = "\\\\";

		/// <summary> </summary>
		/// <remarks> There can be more than one currency code. Be a little bit careful to change things around currencyCode</remarks>
		public string currencyCode;

		/// <summary> the currently selected culture, it can be edited from every setup dialog since it is the same allover</summary>
		public string culture;

		/// <summary> holds the current registry data</summary>
		/// <remarks> single instance holding the data - it is lazy initialized</remarks>
		private static RegistryData CurrentRegistryData
		{
			get 
			{
				// Loaded from the registry on first use. No stored string, or any failure while
				// reading or parsing, gives the defaults.
				if (_instance == null)
				{
					try
					{
						string msg = PaybackEnv.GetRegistryDataString();
						if (msg == null)
						{
							_instance = new RegistryData();
						}
						else
						{
							_instance = new RegistryData(msg);
						}
					}
					catch (System.Exception e)
					{
						_instance = new RegistryData();
						ErrorHandling.HandleException(e, "Cannot get registry data");
					}
				}
				return _instance;
			}
		}


		/// <summary>  allows to manipualte a copy of the registry data - we follow the following policy - later: we will change it either all take all</summary>
		public static RegistryData RegistryDataCopy
		{
			get 
			{ 
				// Callers get a detached copy, and edits take effect only when it is assigned
				// back.
				return new RegistryData(CurrentRegistryData); 
			}
			set
			{
				// All fields are copied into the single instance before writing. A write failure
				// here reaches the caller, unlike in the single-property setters.
				CurrentRegistryData.Copy(value);

				// store it to the registry
				// there shouldn't happen any error because we write a string into the registry - but the registry is not under our control
				PaybackEnv.SetRegistryDataString(CurrentRegistryData.ToString());
			}
		}

		/// <summary> </summary>
		/// <remarks> There can be more than one currency code. Be a little bit careful to change things around currencyCode</remarks>
		public static string CurrencyCode 
		{
			get { return CurrentRegistryData.currencyCode; } 
			set
			{
				CurrentRegistryData.currencyCode = value;
				// Each setter writes the whole string back. A failure is only logged, and the
				// in-memory value stays changed.
				StoreRegistryDataNoExc();
			}
		}

		/// <summary> the currently selected culture, it can be edited from every setup dialog since it is the same allover</summary>
		public static string Culture 
		{
			get { return CurrentRegistryData.culture; } 
			set  
			{
				CurrentRegistryData.culture = value;
				StoreRegistryDataNoExc();
			}
		}


		/// <summary> </summary>
		public static bool ShowSplashScreen 
		{
			get { return CurrentRegistryData.showSplashScreen; } 
			set  
			{
				CurrentRegistryData.showSplashScreen = value;
				StoreRegistryDataNoExc();
			}
		}

		/// <summary> </summary>
		public static string ToReportString()
		{
			return CurrentRegistryData.ToReportStringLocal();
		}

		/// <summary> store the data in the registry  no changes into the registry won't be saved anymore </summary>
		private static void StoreRegistryDataNoExc()
		{
			try
			{
				PaybackEnv.SetRegistryDataString(CurrentRegistryData.ToString());
			}
			catch (System.Exception exc)
			{
				ErrorHandling.HandleException(exc, "Cannot store data in the registry");
			}
		}


		/// <summary> copying a registry data set </summary>
		private void Copy(RegistryData other)
		{
			// Every field must be listed here as well as in ToString and in the string
			// constructor, in the same order in those two, or it is lost on copy or reload.
			currencyCode = other.currencyCode;	
			culture = other.culture;	
			name = other.name;	
			company = other.company;			
			address = other.address;	
			cityState = other.cityState;	
			postZipCode = other.postZipCode;	
			phoneNumber = other.phoneNumber;
			fax = other.fax;		
			email = other.email;	
			showSplashScreen = other.showSplashScreen;
		}

		/// <summary> </summary>
		public string name = string.Empty;

		/// <summary> </summary>
		public string company = string.Empty;

		/// <summary> </summary>
		public string address = string.Empty;

		/// <summary> </summary>
		public string cityState = string.Empty;

		/// <summary> </summary>
		public string postZipCode = string.Empty;

		/// <summary> </summary>
		public string phoneNumber = string.Empty;

		/// <summary> </summary>
		public string fax = string.Empty;

		/// <summary> </summary>
		public string email = string.Empty;

		/// <summary> </summary>
		public bool showSplashScreen = true;


		/// <summary> hidden standard constructor</summary>
		private RegistryData() 
		{
			currencyCode = PaybackEnv.SwissCurrencyCode;
			// Reads the configured culture list, so the defaults depend on the config file.
			culture = PaybackEnv.GetDefaultCulture();
		}


		/// <summary> returns a string that can be displayedin a MessageBox  as Help/About </summary>
		/// <returns> equ the associated report string</returns>
		private string ToReportStringLocal()
		{
			string cr = "\r\n";
			// Empty company and address lines are left out, and the postal code shares a line with
			// the city. The labels for phone, fax and email are always shown.
			return name + cr +
				(Util.IsEmptyOrNull(company) ? "" : company + cr) +
				(Util.IsEmptyOrNull(address) ? "" : address + cr) +
				(Util.IsEmptyOrNull(postZipCode) ? "" : postZipCode + " ")+ cityState + cr + 
				PaybackEnv.ApplEnv.GetTranslation("setup.labelPhoneNumber") + ' ' + phoneNumber + cr +
				PaybackEnv.ApplEnv.GetTranslation("setup.labelFax") + ' ' + fax + cr +
				PaybackEnv.ApplEnv.GetTranslation("setup.labelEmail") + ' ' + email + cr;
		}

		/// <returns> the registry data as a string that can be stored in the registry</returns>
		public override string ToString()
		{
			// Backslashes are doubled before ';' is escaped, because the reverse order would
			// double the backslash just added. Example: a;b\c becomes a\;b\\c. currencyCode and
			// culture are written unescaped.
			return    
				currencyCode + ';' +
				culture + ';' +
				name.Replace(escapeString, escapedEscapeString).Replace(separatorString, escapedSeparatorString) + ';' +
				company.Replace(escapeString, escapedEscapeString).Replace(separatorString, escapedSeparatorString) + ';' +
				address.Replace(escapeString, escapedEscapeString).Replace(separatorString, escapedSeparatorString) + ';' +
				cityState.Replace(escapeString, escapedEscapeString).Replace(separatorString, escapedSeparatorString) + ';' +
				postZipCode.Replace(escapeString, escapedEscapeString).Replace(separatorString, escapedSeparatorString) + ';' +
				phoneNumber.Replace(escapeString, escapedEscapeString).Replace(separatorString, escapedSeparatorString) + ';' +
				fax.Replace(escapeString, escapedEscapeString).Replace(separatorString, escapedSeparatorString) + ';' +
				email.Replace(escapeString, escapedEscapeString).Replace(separatorString, escapedSeparatorString) + ';' +
				showSplashScreen;
		}

		/// <summary> constructs the object based on its string representation. </summary>
		/// <remarks>It is assumed that all string are NOT NULL otherwise things go crazy.
		/// </remarks>
		/// <param name="str">the object as string</param>
		private RegistryData(string str)
		{
			// index pointing to the starting position of the next string
			int currPos = 0;

			currencyCode = GetUnescapedStringUpToNextSeparator(str, ref currPos);
			currPos++;
			culture = GetUnescapedStringUpToNextSeparator(str, ref currPos);
			currPos++;
			name = GetUnescapedStringUpToNextSeparator(str, ref currPos);
			currPos++;
			company = GetUnescapedStringUpToNextSeparator(str, ref currPos);
			currPos++;
			address = GetUnescapedStringUpToNextSeparator(str, ref currPos);
			currPos++;
			cityState = GetUnescapedStringUpToNextSeparator(str, ref currPos);
			currPos++;
			postZipCode = GetUnescapedStringUpToNextSeparator(str, ref currPos);
			currPos++;
			phoneNumber = GetUnescapedStringUpToNextSeparator(str, ref currPos);
			currPos++;
			fax = GetUnescapedStringUpToNextSeparator(str, ref currPos);
			currPos++;
			email = GetUnescapedStringUpToNextSeparator(str, ref currPos);
			currPos++;

			string tmp = GetUnescapedStringUpToNextSeparator(str, ref currPos);
			// bool.ToString writes "True", hence the lowercase compare. A missing last field reads
			// as "" and gives false.
			showSplashScreen = ("true" == tmp.ToLower());
		}
		

		/// <summary>
		/// Stops on the ';' and leaves currPos on it, which is why the constructor steps past it.
		/// At the end of the string it returns what was collected, so missing trailing fields read
		/// as empty.
		/// </summary>
		private static string GetUnescapedStringUpToNextSeparator(string str, ref int currPos)
		{
			StringBuilder builder = new StringBuilder(30);

			for (; currPos < str.Length; currPos++)
			{
				if ('\\' ==	str[currPos])
				{
					// An escape takes the next character literally. A lone backslash at the very
					// end makes this index throw.
					builder.Append(str[++currPos]);	
				}
				else
				{
					if (';' == str[currPos]) 
					{
						return builder.ToString();
					}
					else
					{
						builder.Append(str[currPos]);
					}
				}
			}

			return builder.ToString();
		}



		/// <summary> constructs the object based on an existinhg object </summary>
		/// <param name="other">the object to copy</param>
		private RegistryData(RegistryData other)
		{
			Copy(other);
		}



	
		/// <summary> lazy singleton storing all registy data </summary>
		private static RegistryData _instance = null;
	}
}
