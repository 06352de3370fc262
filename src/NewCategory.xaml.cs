/*
 * Shows one item chosen on MainPage. The title, link and description are read from static
 * properties that must be set before this page is constructed.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using ZhihuPick;

namespace ZhihuPick
{
    public partial class NewCategory : PhoneApplicationPage
    {
        /// <summary>
        /// These are static, so the values carry over from MainPage's click into this constructor.
        /// Each visit shows whatever was set last.
        /// </summary>
        private static string descriptiontext;
        public static string DescriptionText { get { return descriptiontext; } set { descriptiontext = value; } }

        private static string linktext;
        public static string LinkText { get { return linktext; } set { linktext = value; } }

        private static string title;
        public static String Title { get { return title; } set { title = value; } }


        public NewCategory()
        {
            InitializeComponent();
            

            // The description is shown as HTML in the browser control after its non-ASCII
            // characters are escaped.
            Description.NavigateToString(CovertHTMLStringToString.ConvertExtendedASCII(DescriptionText));
            Link.Content = LinkText;
            this.NewTitle.Text = NewCategory.Title;

        }

        private void Link_Click(object sender, RoutedEventArgs e)
        {
            // Loads the item's page into the same browser control. LinkText must be an absolute
            // URI, or the Uri constructor throws.
            Description.Navigate(new System.Uri(LinkText,System.UriKind.Absolute));
        }

        private void About_Click(object sender, EventArgs e)
        {
            // Shows a fixed about message.
            MessageBox.Show("作者：Sample Author\n联系邮箱：author@mail.example\n欢迎拍砖，提供好的建议。\n特别感谢：各位朋友!");
        }

    }
}
