/*
 * Tests XmlController.Getnews on an inline RSS feed with a channel header and with items that have
 * a creator, lack one or have an empty one. Values flattens each parsed item into its four fields,
 * so whole result lists compare by value and in order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using ZhihuPick.Controllers;
using ZhihuPick.Models;

namespace ZhihuPick.Tests
{
    public class XmlControllerTests
    {
        /// <summary>
        /// The channel's own title, link and description are included to show they are not read as
        /// an item.
        /// </summary>
        private const string Feed =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<rss version=\"2.0\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><channel>" +
            "<title>Channel</title><link>http://feed.example/</link><description>The channel</description>" +
            "<item><title>First</title><link>http://feed.example/1</link><description>&lt;p&gt;一&lt;/p&gt;</description><dc:creator>Ann</dc:creator></item>" +
            "<item><title>No creator</title><link>http://feed.example/2</link><description>two</description></item>" +
            "<item><title>Empty creator</title><link>http://feed.example/3</link><description>three</description><dc:creator></dc:creator></item>" +
            "<item><title>Last</title><link>http://feed.example/4</link><description>four</description><dc:creator>Bo</dc:creator></item>" +
            "</channel></rss>";

        private static IEnumerable<string[]> Values(List<NewInformation> news)
        {
            return news.Select(n => new[] { n.Title, n.Link, n.Description, n.Creator });
        }

        [Fact]
        public void Getnews_KeepsCompleteItemsInFeedOrderAndSkipsChannelAndItemsWithoutCreator()
        {
            List<NewInformation> news = XmlController.Getnews(Feed);

            // Only the first and last items come back, and the escaped description arrives as
            // plain markup.
            Assert.Equal(new[]
            {
                new[] { "First", "http://feed.example/1", "<p>一</p>", "Ann" },
                new[] { "Last", "http://feed.example/4", "four", "Bo" },
            }, Values(news));
        }

        [Fact]
        public void Getnews_GivesTheSameItemsForAnIndentedFeedAsForACompactOne()
        {
            // XDocument.ToString reformats the compact feed with line breaks and indentation,
            // adding whitespace between elements that Getnews must ignore.
            string indented = XDocument.Parse(Feed).ToString();

            // Confirms the items really were indented, so the comparison below is not between two
            // identical strings.
            Assert.Contains("\n    <item>", indented);
            Assert.Equal(Values(XmlController.Getnews(Feed)), Values(XmlController.Getnews(indented)));
        }
    }
}
