/*
 * Turns feed XML text into NewInformation items. It walks an XmlReader node by node and, at each
 * node, asks SetNewInfomation whether a complete item starts there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ZhihuPick.Models;

namespace ZhihuPick.Controllers
{
    public static class XmlController
    {

        

        public static List<NewInformation> Getnews(String xmlString)
        {
            
          
              List<NewInformation> news = new List<NewInformation>();
            
            
            // Whitespace must be ignored. SetNewInfomation expects the next sibling element to
            // follow each read element directly, and a whitespace node between them would break
            // the chain.
            XmlReader reader = XmlReader.Create(new StringReader(xmlString), new XmlReaderSettings { IgnoreWhitespace = true });

            while (reader.Read())
            {
                NewInformation newinfo;
                if (SetNewInfomation(ref reader,out newinfo))
                {
                    news.Add(newinfo);
                }
            }

            return news;
        }





        /// <summary>
        /// ReadElementContentAsString moves the reader past each element it reads, so one call
        /// fills all four fields only when title, link, description and creator come one after
        /// another in that order. For example, title, link, description, then creator gives one
        /// item. If creator is missing, Creator stays null and the call returns false, which drops
        /// the partial item. LocalName ignores any namespace prefix on creator.
        /// </summary>
        private static bool SetNewInfomation(ref XmlReader xr,out NewInformation newinfo)
        {
            newinfo = new NewInformation();
            
            // Text and end-tag nodes never start an item.
            if (xr.NodeType != XmlNodeType.Element){
                return false;
            }
            if (xr.LocalName == "title")
            {
              newinfo.Title = xr.ReadElementContentAsString();
            }

            if (xr.LocalName == "link")
            {
                newinfo.Link = xr.ReadElementContentAsString();
            }

            if (xr.LocalName == "description")
            {
                newinfo.Description = xr.ReadElementContentAsString();
            }

            if (xr.LocalName == "creator")
            {
                newinfo.Creator = xr.ReadElementContentAsString();
            }

            if ((string.IsNullOrEmpty(newinfo.Title))|| 
                (string.IsNullOrEmpty(newinfo.Link))||
                (string.IsNullOrEmpty(newinfo.Description))||
                (string.IsNullOrEmpty(newinfo.Creator))
                )
            {
                return false;
            }

            return true;



        }

    }
}
