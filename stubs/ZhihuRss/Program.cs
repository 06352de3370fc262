// Stand-in for the feed server at http://www.zhihu.com/rss, which can't be reached from here.
// Usage: ZhihuRss FEED-FILE PORT. It serves FEED-FILE, read anew on each request, as UTF-8
// application/rss+xml at /rss on PORT, and 404 at any other path. The app's requests reach it
// as an HTTP proxy (the default web proxy set to http://127.0.0.1:PORT/), so they name the
// feed's own host: the listener takes any host.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ZhihuRss
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string feedFile = args[0];
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + args[1] + "/");
            listener.Start();
            Console.WriteLine("ZhihuRss listening on port " + args[1]);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerResponse response = context.Response;
                if (context.Request.Url.AbsolutePath == "/rss")
                {
                    byte[] body = Encoding.UTF8.GetBytes(File.ReadAllText(feedFile));
                    response.ContentType = "application/rss+xml; charset=utf-8";
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    response.StatusCode = 404;
                }
                response.Close();
            }
        }
    }
}
