// Does the phone's part of the app here: starts the loading that MainPage starts, then prints
// what the main page lists and what NewCategory shows for the first item.
// Usage: ZhihuPick.Example PROXY-ADDRESS (the feed stand-in, e.g. http://127.0.0.1:8765/).
using System;
using System.Net;
using System.Threading;
using ZhihuPick.Controllers;
using ZhihuPick.Models;

namespace ZhihuPick.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            WebRequest.DefaultWebProxy = new WebProxy(args[0]);
            ManualResetEvent shown = new ManualResetEvent(false);
            WebNetController.OnGetNews += (s, e) =>
            {
                Console.WriteLine("MainPage:");
                foreach (NewInformation item in e.News)
                {
                    Console.WriteLine("  " + item.Title + " / " + item.Creator);
                }
                if (e.News.Count > 0)
                {
                    NewInformation first = e.News[0];
                    Console.WriteLine("NewCategory:");
                    Console.WriteLine("  " + first.Title);
                    Console.WriteLine("  " + CovertHTMLStringToString.ConvertExtendedASCII(first.Description));
                    Console.WriteLine("  " + first.Link);
                }
                shown.Set();
            };
            WebNetController.Start();

            if (!shown.WaitOne(TimeSpan.FromSeconds(30)))
            {
                Console.WriteLine("No feed came within 30 seconds.");
                return 1;
            }
            return 0;
        }
    }
}
