/*
 * Tests WebNetController.Start end to end. One test runs the ZhihuRss stub as a separate dotnet
 * process that serves rss.xml on a free port, makes it the default proxy, then waits for OnGetNews
 * and checks the parsed items. The other points the proxy at an unused port, so the request fails,
 * and expects Start not to throw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using ZhihuPick.Controllers;
using ZhihuPick.Models;

namespace ZhihuPick.Tests
{
    public class WebNetControllerTests
    {
        /// <summary>
        /// Binding port 0 lets the OS choose a free loopback port; the port is read and then
        /// released for the stub to bind.
        /// </summary>
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void Start_HandsTheFeedsItemsToOnGetNews()
        {
            int port = FreePort();

            ProcessStartInfo info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "ZhihuRss.dll"));
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "rss.xml"));
            info.ArgumentList.Add(port.ToString());
            using (Process stub = Process.Start(info))
            {
                try
                {
                    // Blocks until the stub prints its listening line, so the request is not sent
                    // before its listener has started.
                    Assert.NotNull(stub.StandardOutput.ReadLine());
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port + "/");
                    List<NewInformation> news = null;
                    ManualResetEvent got = new ManualResetEvent(false);
                    // The handler is added to a static event, and only stores the list and then
                    // wakes the waiting thread.
                    WebNetController.OnGetNews += (s, e) =>
                    {
                        news = e.News;
                        got.Set();
                    };

                    WebNetController.Start();

                    // Start returns before the feed arrives, so the test waits; news is read only
                    // after this assert shows the event fired.
                    Assert.True(got.WaitOne(TimeSpan.FromSeconds(30)), "OnGetNews did not come");
                    Assert.Equal(3, news.Count);
                    Assert.Equal("怎样开始学习编程？", news[0].Title);
                    Assert.Equal("http://www.zhihu.com/question/10001", news[0].Link);
                    Assert.Equal("<p>先选一门语言，<b>每天</b>写一点代码。</p>", news[0].Description);
                    Assert.Equal("李明", news[0].Creator);
                }
                finally
                {
                    // Runs even when an assertion fails, since the stub loops forever and would
                    // otherwise keep running.
                    stub.Kill();
                }
            }
        }

        [Fact]
        public void Start_ThrowsNothingWhenTheRequestFails()
        {
            int port = FreePort();
            // Nothing listens on the just-freed port, so the request sent through this proxy
            // fails.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port + "/");

            // xunit waits for the request's end, which WebClient posts to the test's context,
            // and fails the test with what the completion handler throws.
            WebNetController.Start();
        }
    }
}
