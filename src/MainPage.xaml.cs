/*
 * Starts the feed download when the page is built and binds the list once the result arrives.
 * Tapping an item copies its texts into NewCategory's static properties and then navigates there.
 */
using System;
using Microsoft.Phone.Controls;
using ZhihuPick.Controllers;
using System.Windows.Controls;

namespace ZhihuPick
{
    public partial class MainPage : PhoneApplicationPage
    {

       

        public MainPage()
        {
            InitializeComponent();
            WebNetController.Start();
            // Declaring the handler null first lets the lambda refer to itself, so it unsubscribes
            // after the first result. A later OnGetNews then does not reach this page.
            GetNewsEventHandler<WebNetEventArgs> getnews = null;
            getnews = (s, e) =>
            {
                WebNetController.OnGetNews -= getnews;
                news.ItemsSource = e.News;
                ProgressBar.Visibility = System.Windows.Visibility.Collapsed;
            };
            WebNetController.OnGetNews += getnews;

            


        }

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.Button button = sender as Button;
            // Each button's content must be a StackPanel holding TextBlocks named Description,
            // Link and Title, or these casts fail.
            System.Windows.Controls.StackPanel panel = button.Content as System.Windows.Controls.StackPanel;
            NewCategory.DescriptionText =((System.Windows.Controls.TextBlock)panel.FindName("Description")).Text;
            NewCategory.LinkText = ((System.Windows.Controls.TextBlock)panel.FindName("Link")).Text;
            NewCategory.Title = ((System.Windows.Controls.TextBlock)panel.FindName("Title")).Text;
            // The statics have to be set before navigating, because NewCategory reads them in its
            // constructor.
            this.NavigationService.Navigate(new Uri("/NewCategory.xaml", UriKind.Relative));
        }

    }
}
