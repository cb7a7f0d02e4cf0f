using System.Reflection;

namespace Torlatix.WelleLia.WebCommon.App_GlobalResources
{
	/// <summary>
	///  A strongly-typed resource class for looking up language names.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class WebCommonNonlocalized
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal WebCommonNonlocalized() { }

		/// <summary>
		///  Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Torlatix.WelleLia.WebCommon.App_GlobalResources.WebCommonNonlocalized", typeof(WebCommonNonlocalized).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// <summary>
		///  Overrides the current thread's CurrentUICulture property for all
		///  resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		/// <summary>
		///  Looks up a localized string similar to Chinese (Simplified).
		/// </summary>
		public static string ChineseSimplifiedLanguage
		{
			get
			{
				return ResourceManager.GetString("ChineseSimplifiedLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to Chinese (Traditional).
		/// </summary>
		public static string ChineseTraditionalLanguage
		{
			get
			{
				return ResourceManager.GetString("ChineseTraditionalLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to Czech.
		/// </summary>
		public static string CzechLanguage
		{
			get
			{
				return ResourceManager.GetString("CzechLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to English.
		/// </summary>
		public static string EnglishLanguage
		{
			get
			{
				return ResourceManager.GetString("EnglishLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to English (United Kingdom).
		/// </summary>
		public static string EnglishLanguageUK
		{
			get
			{
				return ResourceManager.GetString("EnglishLanguageUK", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to French.
		/// </summary>
		public static string FrenchLanguage
		{
			get
			{
				return ResourceManager.GetString("FrenchLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to German.
		/// </summary>
		public static string GermanLanguage
		{
			get
			{
				return ResourceManager.GetString("GermanLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to Hungarian.
		/// </summary>
		public static string HungarianLanguage
		{
			get
			{
				return ResourceManager.GetString("HungarianLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to Italian.
		/// </summary>
		public static string ItalianLanguage
		{
			get
			{
				return ResourceManager.GetString("ItalianLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to Japanese.
		/// </summary>
		public static string JapaneseLanguage
		{
			get
			{
				return ResourceManager.GetString("JapaneseLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to Korean.
		/// </summary>
		public static string KoreanLanguage
		{
			get
			{
				return ResourceManager.GetString("KoreanLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to Polish.
		/// </summary>
		public static string PolishLanguage
		{
			get
			{
				return ResourceManager.GetString("PolishLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to Portuguese (Brazilian).
		/// </summary>
		public static string PortugueseBrazilianLanguage
		{
			get
			{
				return ResourceManager.GetString("PortugueseBrazilianLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to Russian.
		/// </summary>
		public static string RussianLanguage
		{
			get
			{
				return ResourceManager.GetString("RussianLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to Serbian.
		/// </summary>
		public static string SerbianLanguage
		{
			get
			{
				return ResourceManager.GetString("SerbianLanguage", resourceCulture);
			}
		}

		/// <summary>
		///  Looks up a localized string similar to Spanish.
		/// </summary>
		public static string SpanishLanguage
		{
			get
			{
				return ResourceManager.GetString("SpanishLanguage", resourceCulture);
			}
		}
	}
}
