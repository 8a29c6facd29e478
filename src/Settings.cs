using Microsoft.Win32;
using System.Drawing;

namespace GoogleTranslator
{
	/// <summary>
	/// Settings live in shared static fields typed as object: LoadSettings fills them from the
	/// per-user registry and SaveSettings writes them back.
	/// </summary>
	class Settings
	{
		public static object keySet, fontName, fontSize, fontStyle, language;

		public static object useProxy, proxyHost, proxyPort, proxyLogin, proxyPass;

		public static void LoadSettings()
		{
			try
			{
				RegistryKey rk = Registry.CurrentUser;
				// If the key is missing, OpenSubKey returns null and the next GetValue throws, so
				// the catch supplies the defaults.
				rk = rk.OpenSubKey(@"Software\RenraLor\GoogleTranslator");
				keySet = rk.GetValue("LangPair");
				fontName = rk.GetValue("FontName");
				fontSize = rk.GetValue("FontSize");
				fontStyle = rk.GetValue("FontStyle");
				language = (string.IsNullOrEmpty((string)rk.GetValue("Language"))) ? "English" : rk.GetValue("Language");

				useProxy = (string.IsNullOrEmpty((string)rk.GetValue("UseProxy"))) ? false : rk.GetValue("UseProxy");
				proxyHost = rk.GetValue("ProxyHost");
				proxyPort = rk.GetValue("ProxyPort");
				proxyLogin = rk.GetValue("ProxyLogin");
				proxyPass = rk.GetValue("ProxyPass");

				// The style is stored as text; anything unrecognised, including a combined style
				// like "Bold, Italic", becomes Regular.
				if ((string)fontStyle == "Regular")
					fontStyle = FontStyle.Regular;
				else if ((string)fontStyle == "Bold")
					fontStyle = FontStyle.Bold;
				else if ((string)fontStyle == "Italic")
					fontStyle = FontStyle.Italic;
				else
					fontStyle = FontStyle.Regular;
			}
			catch
			{
				keySet = null;
				fontName = null;
				fontSize = null;
				fontStyle = null;
				language = "English";
			}
		}
		public static void SaveSettings()
		{
			try
			{
				RegistryKey rk = Registry.CurrentUser;
				rk = rk.OpenSubKey("Software", true);
				// A null setting makes SetValue throw, and the empty catch then silently skips
				// every later value.
				RegistryKey subrk = rk.CreateSubKey(@"RenraLor\GoogleTranslator");
				subrk.SetValue("LangPair", keySet);
				subrk.SetValue("FontName", fontName);
				subrk.SetValue("FontSize", fontSize);
				subrk.SetValue("FontStyle", fontStyle);
				subrk.SetValue("Language", language);
				subrk.SetValue("UseProxy", useProxy);
				subrk.SetValue("ProxyHost", proxyHost);
				subrk.SetValue("ProxyPort", proxyPort);
				subrk.SetValue("ProxyLogin", proxyLogin);
				subrk.SetValue("ProxyPass", proxyPass);
				rk.Close();
				subrk.Close();
			}
			catch
			{
			}
		}
	}
}
