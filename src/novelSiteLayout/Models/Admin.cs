/*
 * Plain settable properties for an admin record, with no checks or behavior.
 */
using System;
using System.Web;

namespace novelSiteLayout.Models
{
    public class Admin
    {
        public int Id { get; set; }
        public string firstName { get; set; }
        public string email { get; set; }
        public string password { get; set; }
    }
}
