/*
 * Lists the operations the site needs from its data layer: novel create, read, update and delete,
 * category lists, searching by name or author, reader comments, and admin registration, login and
 * lookup by first name.
 */
using System;
using System.Collections.Generic;
using System.Web;


namespace novelSiteLayout.Models
{
    public interface InterfaceForNovelSite
    {
        void saveNovel(novel n);
        void deleteNovel(String nvlName);
        novel getNovelData(String nvlName);
        void updateNovel(novel nvl);
        List<novel> getAap_Beeti();
        bool loginCheck(String email, String password);
        List<novel> getAdventuresNovel();
        List<novel> getHorrorNovels();
        List<novel> getSocialRomanticNovel();

        List<novel> getAllNovels();
        novel getDescription(int id);
        List<user> getComments(int nvlID);
        void saveAdmin(Admin a);
        novel getNovelDataThroughID(int id);

        List<novel> searching(String name, String authrName);
        void commenting(user u);
        bool checkUser(String name);
    }

}
