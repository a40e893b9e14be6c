/*
 * Drives the site over HTTP as a browser does: Open fetches a page, and Post and PostBack resend
 * that page's form. Each response replaces Html and Document, and the next post reads its fields
 * from them. The current address is kept so that a relative form action resolves against the page
 * it came from, and the cookie container carries cookies from one request to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using HtmlAgilityPack;

namespace RadControls.Tests
{
    /// <summary>
    /// Opens the started site's pages and posts their form back as a browser would. The site's
    /// address comes from SITE_URL, which the README's test command sets.
    /// </summary>
    public class Browser
    {
        private static readonly string BaseUrl = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
        /// <summary>
        /// Requests that take longer than three minutes fail with a timeout instead of hanging a
        /// test.
        /// </summary>
        private readonly HttpClient _client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(3) };
        private Uri _url;

        public string Html { get; private set; }
        public HtmlDocument Document { get; private set; }

        public Browser Open(string path)
        {
            _url = new Uri(new Uri(BaseUrl), path);
            return Read(_client.GetAsync(_url).Result);
        }

        /// <summary>
        /// Posts the form with its current fields, changed by the given name/value pairs
        /// (a null value leaves a field out, as an unchecked box).
        /// </summary>
        public Browser Post(params string[] changes)
        {
            Dictionary<string, string> fields = Fields();
            // A plain post carries no event target; PostBack adds these back through the changes,
            // which are applied afterwards.
            fields.Remove("__EVENTTARGET");
            fields.Remove("__EVENTARGUMENT");
            // Changes come as name, value pairs, so an odd count throws on the missing value; for
            // example ("a", "1", "b", null) sets a to 1 and drops b.
            for (int i = 0; i < changes.Length; i += 2)
            {
                if (changes[i + 1] == null) fields.Remove(changes[i]);
                else fields[changes[i]] = changes[i + 1];
            }
            HtmlNode form = Document.DocumentNode.SelectSingleNode("//form");
            // Only the first form is used; its action is entity-decoded, since attribute text
            // keeps entities such as &amp;, and it defaults to the current page.
            Uri action = new Uri(_url, WebUtility.HtmlDecode(form.GetAttributeValue("action", _url.ToString())));
            _url = action;
            return Read(_client.PostAsync(action, new FormUrlEncodedContent(fields)).Result);
        }

        /// <summary>
        /// Posts back as __doPostBack(target, argument) does.
        /// </summary>
        public Browser PostBack(string target, string argument, params string[] changes)
        {
            return Post(new[] { "__EVENTTARGET", target, "__EVENTARGUMENT", argument }.Concat(changes).ToArray());
        }

        /// <summary>
        /// The form's fields as a browser would send them, buttons left out.
        /// </summary>
        public Dictionary<string, string> Fields()
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (HtmlNode input in Document.DocumentNode.Descendants("input"))
            {
                string name = input.GetAttributeValue("name", null);
                string type = input.GetAttributeValue("type", "text").ToLowerInvariant();
                // A button is skipped because a browser sends one only when it is the button
                // clicked; an input without a name is never sent.
                if (name == null || type == "submit" || type == "button" || type == "image") continue;
                if ((type == "checkbox" || type == "radio") && input.Attributes["checked"] == null) continue;
                // A checked box without a value sends "on", and a later input with the same name
                // overwrites an earlier one.
                fields[name] = WebUtility.HtmlDecode(input.GetAttributeValue("value", type == "checkbox" ? "on" : ""));
            }
            foreach (HtmlNode select in Document.DocumentNode.Descendants("select"))
            {
                // Sends the first selected option, or else the first option, using its text when
                // it has no value; a multiple select sends only one value.
                HtmlNode option = select.Descendants("option").FirstOrDefault(o => o.Attributes["selected"] != null) ?? select.Descendants("option").FirstOrDefault();
                if (option != null) fields[select.GetAttributeValue("name", "")] = WebUtility.HtmlDecode(option.GetAttributeValue("value", option.InnerText));
            }
            foreach (HtmlNode area in Document.DocumentNode.Descendants("textarea"))
            {
                fields[area.GetAttributeValue("name", "")] = WebUtility.HtmlDecode(area.InnerText);
            }
            return fields;
        }

        public HtmlNode Find(string id)
        {
            return Document.GetElementbyId(id);
        }

        private Browser Read(HttpResponseMessage response)
        {
            Html = response.Content.ReadAsStringAsync().Result;
            // The body is read first so that the exception for a failed status shows the status
            // code, the requested address and the page's text.
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception(string.Format("{0} {1}\n{2}", (int)response.StatusCode, _url, Html));
            }
            Document = new HtmlDocument();
            Document.LoadHtml(Html);
            return this;
        }
    }
}
