using System;
using System.Net;
using System.Text;

namespace TaoMobile.Service
{
    /// <summary>
    /// HTTP 请求。
    /// </summary>
    public class HttpService
    {
        /// <summary>
        /// GETs url: true with the response body in result; on any failure false, result empty
        /// and the exception's message in message.
        /// </summary>
        public static bool Get(String url, out String result, out String message)
        {
            result = String.Empty;
            message = String.Empty;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    result = client.DownloadString(url);
                }
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }
    }
}
