/*
 * Sends a POST request whose body is the parameter string encoded as UTF-8 and returns the
 * response body as text, going through a proxy built from the stored Settings when one is enabled.
 * Any failure is shown to the user in an error dialog and turns into a null result, so callers
 * must check for null.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Text;

namespace GoogleTranslator
{
	internal class HTTP
	{
		public string Request(string URI, string Parameters)
		{
			try
			{
                var PostData = Encoding.UTF8.GetBytes(Parameters);

                var myRequest = (HttpWebRequest)WebRequest.Create(URI);
                myRequest.Method = "POST";
                myRequest.UserAgent = "Mozilla/5.0";
                // The length comes from the encoded bytes, not the string, and is set before the
                // request stream is opened; a non-ASCII character counts as several bytes.
                myRequest.ContentLength = PostData.Length;

                // useProxy holds either false or the value read from the registry, so
                // Convert.ToBoolean turns a stored "True" text into true.
                if (Convert.ToBoolean(Settings.useProxy))
                {
                    var proxy = new WebProxy(
                        (string)Settings.proxyHost,
                        Convert.ToInt32(Settings.proxyPort)
                        );
                    if (!string.IsNullOrEmpty((string)Settings.proxyLogin))
                    {
                        proxy.Credentials = new NetworkCredential(
                            (string)Settings.proxyLogin,
                            (string)Settings.proxyPass
                            );
                    }

                    // Local addresses also go through the proxy.
                    proxy.BypassProxyOnLocal = false;
                    myRequest.Proxy = proxy;
                }

                var myWriter = myRequest.GetRequestStream();
                myWriter.Write(PostData, 0, PostData.Length);
                myWriter.Flush();
                myWriter.Close();

                // The response, and with it its stream and connection, is closed on every path.
                using (var myResponse = (HttpWebResponse)myRequest.GetResponse())
                {
                    if (!myRequest.HaveResponse)
                    {
                        return null;
                    }

                    var Receive = myResponse.GetResponseStream();
                    var sr = new StreamReader(Receive, Encoding.GetEncoding("UTF-8"));

                    var Output = sr.ReadToEnd();
                    myResponse.Close();
                    Receive.Flush();
                    Receive.Close();
                    sr.Close();
                    return Output;
                }
			}
			catch (Exception exc)
			{
				// The inner exception's message, when there is one, becomes the dialog text, and
				// the outer message becomes its caption.
				MessageBox.Show(exc.InnerException != null ? exc.InnerException.Message : exc.Message, exc.Message, 
					MessageBoxButtons.OK, MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1);
				return null;
			}
		}
	}
}
