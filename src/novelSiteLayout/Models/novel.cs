/*
 * Holds one novel row as the context maps it: name, author, category text, image and file
 * references, description, link and an optional price.
 */
using System;
using System.Web;

namespace novelSiteLayout.Models
{
    public class novel
    {

        public int Id { get; set; }
        public string novelName { get; set; }
        public string authorName { get; set; }
        public string image { get; set; }
        public string link { get; set; }
        public string category { get; set; }
        public string description { get; set; }

        public string novelFile { get; set; }
        public Nullable<int> Price { get; set; }


    }
}
