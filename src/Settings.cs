/*
 * Keeps the user's preferences in static fields shared across the program and moves them to and
 * from a registry key under the current user's Software key. LoadSettings fills the fields, other
 * code reads and changes them, and SaveSettings writes them back.
 */
using Microsoft.Win32;
using System.Drawing;

namespace GoogleTranslator
{
	class Settings
	{
		public static object keySet, fontName, fontSize, fontStyle, language;

		public static object useProxy, proxyHost, proxyPort, proxyLogin, proxyPass;

		public static void LoadSettings()
		{
			try
			{
				// If the key doesn't exist, OpenSubKey returns null and the next call throws,
				// which lands in the catch and gives the defaults.
				RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\RenraLor\GoogleTranslator");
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
				rk.Close();

				// The style is stored as its name; anything other than the three names, including
				// a missing value, becomes Regular.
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
				// Only the display settings and the language are reset here; the proxy fields keep
				// whatever they held before the failure.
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
				// Any failure while saving is swallowed by the empty catch, so the user is not
				// told.
				RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software", true);
				// A null setting, such as the font before one is chosen, is left out, and the keys
				// are closed even when a value can't be written.
				RegistryKey subrk = rk.CreateSubKey(@"RenraLor\GoogleTranslator");
				try
				{
					SetValue(subrk, "LangPair", keySet);
					SetValue(subrk, "FontName", fontName);
					SetValue(subrk, "FontSize", fontSize);
					SetValue(subrk, "FontStyle", fontStyle);
					SetValue(subrk, "Language", language);
					SetValue(subrk, "UseProxy", useProxy);
					SetValue(subrk, "ProxyHost", proxyHost);
					SetValue(subrk, "ProxyPort", proxyPort);
					SetValue(subrk, "ProxyLogin", proxyLogin);
					SetValue(subrk, "ProxyPass", proxyPass);
				}
				finally
				{
					rk.Close();
					subrk.Close();
				}
			}
			catch
			{
			}
		}
		private static void SetValue(RegistryKey key, string name, object value)
		{
			if (value != null)
				key.SetValue(name, value);
		}
	}
}
