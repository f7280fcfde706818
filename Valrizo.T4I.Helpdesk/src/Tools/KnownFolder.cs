/*
 * Six folder choices, numbered implicitly from Contacts as zero.
 */
namespace Valrizo.T4I.Helpdesk.Tools
{
    public enum KnownFolder { Contacts, Downloads, Favorites, Links, SavedGames, SavedSearches }

}
