/*
 * Downloads the feed at a fixed address, hands the whole response text to XmlController.Getnews,
 * and raises the static OnGetNews event with the parsed list. Each Start call makes a new
 * WebClient and one request. If the download reports an error, the callback returns early and no
 * event is raised.
 */
using System;
using System.Collections.Generic;
using System.Net;
using ZhihuPick.Models;
using System.IO;

namespace ZhihuPick.Controllers
{
    public delegate  void GetNewsEventHandler<TEventArgs>(object sender,TEventArgs e);
    public static class WebNetController
    { 

        private readonly static string rssurl = "http://www.zhihu.com/rss";
        private static System.Net.WebClient wb;
        public static event GetNewsEventHandler<WebNetEventArgs> OnGetNews;

        

        public static void Start()
        {
            wb = new WebClient();

            wb.OpenReadAsync(new System.Uri(rssurl, System.UriKind.Absolute));

            wb.OpenReadCompleted += new OpenReadCompletedEventHandler((s, e) =>
                {
                    if (e.Error != null)
                    {
                        return;
                    }
                    using (StreamReader reader = new StreamReader(e.Result))
                    {
                        string result = reader.ReadToEnd();
                        List<NewInformation> news = XmlController.Getnews(result);
                        if (OnGetNews != null)
                        {
                            // The sender is always null. The list can be empty when no element run
                            // in the feed held all four item fields.
                            OnGetNews(null, new WebNetEventArgs(news));
                        }

                    }
                });
        }

        
    }
}
