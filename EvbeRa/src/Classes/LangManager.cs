/*
 * Returns the id attribute of the first element named language that is reached by descending
 * through first children of the XML file, then the id of each sibling after it. If no such element
 * is met, descent stops at the deepest first child, and reading starts there instead.
 */
using System.Collections.Generic;
using System.Xml.XPath;

namespace EvbeRa.Classes
{
    public class LangManager
    {
        public static List<string> GetAllLanguageNames(string LangDataFile)
        {
            List<string> lst = new List<string>();
            XPathDocument doc = new XPathDocument(LangDataFile);
            XPathNavigator nav = doc.CreateNavigator();
            while(nav.Name != "language") // until the language node is found
            {
                if(!nav.MoveToFirstChild()) // for go to next child
                    break;
            }
            do
            {
                string name = nav.GetAttribute("id", "");
                lst.Add(name);
            } while (nav.MoveToNext());

            return lst;
        }
    }
}
