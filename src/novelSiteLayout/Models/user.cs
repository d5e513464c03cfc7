/*
 * Holds one reader comment: the commenter's name, email and image, the text, and the optional Id
 * of its novel.
 */
using System;
using System.Web;

namespace novelSiteLayout.Models
{
    public class user
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string comment { get; set; }
        public string image { get; set; }
        public Nullable<int> novelId { get; set; }
    }
}
