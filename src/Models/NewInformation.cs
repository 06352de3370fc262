/*
 * Holds one feed item's title, link, description and creator as plain strings. The parser fills it
 * through the setters and keeps it only when all four are non-empty.
 */
namespace ZhihuPick.Models
{
    public class NewInformation
    {

        private string title;
        private string link;
        private string description;
        private string creator;

        /// <summary>
        /// Leaves every field null; XmlController creates items this way and then sets fields one
        /// by one.
        /// </summary>
        public NewInformation() { }
        public NewInformation(string title, string link, string description, string creator)
        {
            this.title = title;
            this.link = link;
            this.description = description;
            this.creator = creator;
        }

        public string Title { get { return title; } set { title = value; } }
        public string Link { get { return link; } set { link = value; } }
        public string Description { get { return description; } set { description = value; } }
        public string Creator { get { return creator; } set { creator = value; } }
    }
}
