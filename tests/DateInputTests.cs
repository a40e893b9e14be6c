/*
 * Tests RadDateInput without a web server. Render installs an HttpContext built on a
 * SimpleWorkerRequest for the site's folder, renders the given inputs into one writer, and then
 * removes the context. The address the request reports decides whether rendering succeeds, and
 * LoadPostData is called directly to check parsing.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using Telerik.WebControls;
using Xunit;

namespace RadControls.Tests
{
    public class DateInputTests
    {
        /// <summary>
        /// Four folders above the test binaries' folder, made absolute; the fake request's physical
        /// paths resolve under it.
        /// </summary>
        private static readonly string SiteRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../"));

        /// <summary>
        /// A request to the site's folder, received on the given address.
        /// </summary>
        private class Request : SimpleWorkerRequest
        {
            private string _address;

            /// <summary>
            /// Virtual root "/", the site folder as physical root, a page name and an empty query;
            /// response output goes to a writer that nothing reads.
            /// </summary>
            public Request(string address) : base("/", SiteRoot, "page.aspx", "", new StringWriter())
            {
                _address = address;
            }

            /// <summary>
            /// Both the local address and the server name report the given address, so the code
            /// under test sees the request arriving there.
            /// </summary>
            public override string GetLocalAddress() { return _address; }
            public override string GetServerName() { return _address; }
            /// <summary>
            /// The leading slash is trimmed because Path.Combine returns a rooted second path
            /// unchanged, which would leave the site folder out.
            /// </summary>
            public override string MapPath(string path) { return Path.Combine(SiteRoot, path.TrimStart('/')); }
        }

        /// <summary>
        /// Renders the inputs in a new request made on the given address.
        /// </summary>
        private static string Render(string address, params RadDateInput[] inputs)
        {
            // Mono maps paths under the application's virtual path, which a hosting domain sets.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new Request(address));
            try
            {
                StringWriter html = new StringWriter();
                HtmlTextWriter writer = new HtmlTextWriter(html);
                // All inputs render in the same request, so anything registered once per request
                // is shared between them.
                foreach (RadDateInput input in inputs)
                {
                    input.RenderControl(writer);
                }
                return html.ToString();
            }
            finally
            {
                HttpContext.Current = null;
                AppDomain.CurrentDomain.SetData(".appVPath", null);
            }
        }

        private static RadDateInput Input(string id, string format)
        {
            RadDateInput input = new RadDateInput();
            input.ID = id;
            input.DateFormat = format;
            return input;
        }

        [Fact]
        public void TypedTextIsParsedByDateFormatAndRenderedBack()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Pinned to the invariant culture and restored afterwards, so the test does not depend
            // on the machine's culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                RadDateInput input = Input("d1", "dd/MM/yy");
                IPostBackDataHandler handler = input;
                NameValueCollection posted = new NameValueCollection();

                // With dd/MM/yy the text reads as day 05, month 01, year 06, and it renders back
                // unchanged.
                posted["d1"] = "05/01/06";
                Assert.True(handler.LoadPostData("d1", posted));
                Assert.Equal(new DateTime(2006, 1, 5), input.SelectedDate);
                Assert.Contains("<input type=\"text\" name=\"d1\" value=\"05/01/06\" id=\"d1\"", Render("127.0.0.1", input));

                // Text in another layout does not parse and empties the date, yet each call still
                // reports a change.
                posted["d1"] = "2006-01-05";
                Assert.True(handler.LoadPostData("d1", posted));
                Assert.Null(input.SelectedDate);

                input.SelectedDate = new DateTime(2006, 1, 5);
                posted["d1"] = "";
                Assert.True(handler.LoadPostData("d1", posted));
                Assert.Null(input.SelectedDate);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ScriptFileOncePerRequestAndAClientObjectPerInput()
        {
            string html = Render("127.0.0.1", Input("d1", "d"), Input("d2", "d"));
            Assert.Equal(1, Regex.Matches(html, "<script type=\"text/javascript\" src=\"/RadControls/Input/Scripts/2_1_5/RadDateInput.js\"></script>").Count);
            Assert.Contains("window[\"d1\"]=new RadDateInput(\"d1\");", html);
            Assert.Contains("window[\"d2\"]=new RadDateInput(\"d2\");", html);
            // A request on a local host name must also get the script tag.
            Assert.Contains("src=", Render("localhost", Input("d3", "d")));
        }

        [Fact]
        public void WorkingConditionsFailWithTheirMessageInsteadOfTheBox()
        {
            // Rendered off the local machine, the output is only the license message, with no box.
            string offLocalhost = Render("10.0.0.5", Input("d1", "d"));
            Assert.Equal("License file /RadControls/LicenseFile.xml was not found.", offLocalhost);

            RadDateInput input = Input("d1", "d");
            // A missing controls folder turns the output into a span holding the message in place
            // of the input.
            input.RadControlsDir = "~/NoSuchFolder";
            string noScripts = Render("127.0.0.1", input);
            Assert.StartsWith("<span style=", noScripts);
            Assert.Contains("You have not copied the RadControls folder", noScripts);
            Assert.DoesNotContain("<input", noScripts);
        }
    }
}
