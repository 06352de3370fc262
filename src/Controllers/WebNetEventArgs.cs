/*
 * Carries the parsed item list to OnGetNews subscribers. The list is stored and returned by
 * reference, not copied.
 */
using System;
using System.Collections.Generic;
using ZhihuPick.Models;

namespace ZhihuPick.Controllers
{
    public class WebNetEventArgs:EventArgs
    {
        private List<NewInformation> news;

        public WebNetEventArgs(List<NewInformation> news)
        {
            this.news = news;
        }

        public List<NewInformation> News { get { return news; } }

    }
}
