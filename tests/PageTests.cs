/*
 * Tests the web page end to end. It starts the site from run.sh in a new session, polls the page
 * until it answers, then posts the form back with the page's hidden fields. It checks that both
 * image data URIs and the font string appear when a height is given, and that no image appears
 * when the height is empty. Finally it stops the whole process group.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests
{
    public class PageTests
    {
        private const String Url = "http://127.0.0.1:8080/BarcodeWS.aspx";

        private static String Post(String page, String height)
        {
            NameValueCollection form = new NameValueCollection();
            // Copies the hidden fields whose names begin with two underscores, such as ASP.NET
            // view state, relying on the attribute order name, id, value.
            foreach (Match field in Regex.Matches(page, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
                form.Add(field.Groups[1].Value, field.Groups[2].Value);
            form.Add("tbBarcode", "Hello 12345");
            form.Add("ddTypes", "CODE128");
            form.Add("ddImageType", "JPG");
            form.Add("tbHeight", height);
            form.Add("tbWidth", "300");
            form.Add("GetBarcodeImage", "Get barcode");
            return Encoding.UTF8.GetString(new WebClient().UploadValues(Url, form));
        }

        [Fact]
        public void Page_ShowsBothImagesAndTheStringOnlyWithHeight()
        {
            String runSh = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../run.sh");
            // Under setsid the script heads its own process group with host.Id as the group id, so
            // the kill below also stops everything the script started.
            Process host = Process.Start("setsid", Path.GetFullPath(runSh));
            try
            {
                String page = null;
                // Tries up to 120 times, one second apart; if the site never answers, page stays
                // null and the post fails.
                for (Int32 i = 0; page == null && i < 120; i++)
                {
                    try { page = new WebClient().DownloadString(Url); }
                    catch (WebException) { Thread.Sleep(1000); }
                }

                String result = Post(page, "60");
                Assert.Contains("id=\"imgBarcode\" src=\"data:image/jpeg;base64,", result);
                Assert.Contains("id=\"imgBarcodeFromFont\" src=\"data:image/png;base64,", result);
                // This is "Hello 12345" encoded: Start B, "Hello ", Code C 'Ì', the pairs 12 ','
                // and 34 'B', Code B 'Í', then '5', checksum 'A' and stop.
                Assert.Contains("value=\"ÑHello Ì,BÍ5AÓ\" name=\"txtBarcodeString\"", result);
                Assert.DoesNotContain("data:image", Post(page, ""));
            }
            finally
            {
                Process.Start("kill", "-TERM -- -" + host.Id).WaitForExit();
            }
        }
    }
}
