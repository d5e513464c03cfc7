/*
 * Reads and writes novels, reader comments and admin accounts through one Entity Framework context
 * that lives as long as the handler, behind the shared interface. Query methods filter the novels
 * table by name, author, category or Id and return materialized lists. Write methods change
 * tracked entities and call SaveChanges at once. Admin passwords go through hashPassword both when
 * saved and when checked, so an account only matches in loginCheck after saveAdmin has stored it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
namespace novelSiteLayout.Models
{
    public class DbHandlerForNovelSite : InterfaceForNovelSite
    {
        /// <summary>
        /// Each handler owns one context, and every entity it returns stays tracked by it, which is
        /// what lets updateNovel change fields and save without reattaching.
        /// </summary>
        private novelSiteDBEntities3 dbEntity = new novelSiteDBEntities3();

        public List<novel> searching(string name, string authrName)
        {
            // When both filters are given, both must match exactly; a null argument drops that
            // filter, so searching("X", null) returns every novel named X by any author.
            if (name != null && authrName != null)
            {
                var showNovel = (from x in dbEntity.novels where x.novelName == name && x.authorName == authrName select x).ToList();
                return showNovel;
            }
            else if (name != null && authrName == null)
            {
                var showNovel = (from x in dbEntity.novels where x.novelName == name select x).ToList();
                return showNovel;


            }
            else if (name == null && authrName != null)
            {
                var showNovel = (from x in dbEntity.novels where x.authorName == authrName select x).ToList();
                return showNovel;

            }
            else
            {
                // With no filter at all, an empty list comes back and the database is not queried.
                List<novel> li = new List<novel>();
                return li;
            }



        }
        public void saveAdmin(Admin a)
        {
            // A null stored value makes hashPassword draw a fresh random salt, so two admins with
            // the same password get different stored strings.
            a.password = hashPassword(a.password, null);
            dbEntity.Admins.Add(a);
            dbEntity.SaveChanges();
        }
        public List<user> getComments(int nvlID)
        {

            var li = dbEntity.users.Where(x => x.novelId == nvlID).ToList();
            return li;
        }
        public novel getDescription(int id)
        {
            // First throws when no novel has this Id, so callers must pass an existing Id;
            // getNovelDataThroughID and getNovelData behave the same way.
            var des = dbEntity.novels.First(x => x.Id == id);
            return des;
        }

        public List<novel> getAllNovels()

        {
            var v = (from x in dbEntity.novels select x).ToList();
            return v;
        }

        public List<novel> getSocialRomanticNovel()
        {
            // Categories are matched against fixed stored strings; a novel filed under any other
            // category string appears only in getAllNovels and searches.
            var v = (from x in dbEntity.novels where x.category == "socialRomanticNovel" select x).ToList();
            return v;
        }

        public List<novel> getHorrorNovels()
        {
            var v = (from x in dbEntity.novels where x.category == "horrorNovels" select x).ToList();
            return v;
        }

        public List<novel> getAdventuresNovel()
        {
            var v = (from x in dbEntity.novels where x.category == "adventurer" select x).ToList();
            return v;
        }

        public bool loginCheck(string email, string password)
        {
            // The email filter runs in SQL, and ToList then brings the matches into memory because
            // hashPassword can't be translated to SQL; each candidate's password is rehashed with
            // that admin's own salt and compared as a whole string.
            var get = (from x in dbEntity.Admins where x.email == email select x).ToList().Where(x => x.password == hashPassword(password, x.password));
            if (get.Count() != 0)
            {
                return true;
            }
            else { return false; }


        }

        // Passwords are stored as "salt:hash" (PBKDF2-SHA256, base64); a stored value lends its salt to the password compared with it.
        private static string hashPassword(string password, string stored)
        {
            // With no stored value a random 16-byte salt is drawn; otherwise the salt is the
            // base64 text before the first colon. For example, stored "S:H" reuses salt S, and the
            // result "S:H2" equals the stored value only when H2 equals H, that is, for the same
            // password.
            using (var kdf = stored == null ? new Rfc2898DeriveBytes(password ?? "", 16, 10000, HashAlgorithmName.SHA256)
                : new Rfc2898DeriveBytes(password ?? "", Convert.FromBase64String(stored.Split(':')[0]), 10000, HashAlgorithmName.SHA256))
            {
                // Base64 never contains a colon, so the split above always finds this salt again.
                return Convert.ToBase64String(kdf.Salt) + ":" + Convert.ToBase64String(kdf.GetBytes(32));
            }
        }

        public List<novel> getAap_Beeti()
        {
            var v = (from x in dbEntity.novels where x.category == "aap-beeti" select x).ToList();
            return v;
        }

        public void updateNovel(novel nvl)
        {
            // Find looks up by primary key; the Id must exist, because the following lines write
            // to the result.
            novel n = dbEntity.novels.Find(nvl.Id);
            n.novelName = nvl.novelName;
            n.authorName = nvl.authorName;
            n.category = nvl.category;
            n.link = nvl.link;
            n.image = nvl.image;
            n.description = nvl.description;
            n.novelFile = nvl.novelFile;
            n.Price = nvl.Price;
            // Every listed field is overwritten, nulls from nvl included, while Id stays as it is.
            dbEntity.SaveChanges();

        }

        public novel getNovelData(string nvlName)
        {
            var v = dbEntity.novels.First(x => x.novelName == nvlName);
            return v;
        }

        public void deleteNovel(string nvlName)
        {
            // Every novel with this exact name is removed and one SaveChanges deletes them
            // together; an unknown name changes nothing.
            var v = (from x in dbEntity.novels where x.novelName == nvlName select x).ToList();
            foreach (var n in v)
            {
                dbEntity.novels.Remove(n);
            }
            dbEntity.SaveChanges();
        }

        public void saveNovel(novel n)
        {
            dbEntity.novels.Add(n);
            dbEntity.SaveChanges();
        }

        public novel getNovelDataThroughID(int id)
        {
            var v = dbEntity.novels.First(x => x.Id == id);
            return v;
        }

        public void commenting(user u)
        {
            // Comments are stored as user rows tied to a novel through novelId, which getComments
            // filters on.
            dbEntity.users.Add(u);
            dbEntity.SaveChanges();

        }

        public bool checkUser(string name)
        {
            bool a = false;
            // The name is checked against admins' firstName, not their email.
            var get = (from x in dbEntity.Admins where x.firstName.Equals(name) select x).ToList();
            if (get.Count() != 0)
            {
                a = true;
            }
            else
            {
                a = false;
            }
            return a;
        }



    }
}
