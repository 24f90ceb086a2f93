using System.Collections.Generic;
using System.Linq;
using WindowsDialer;
using WindowsDialer.Screen.Favorites.ViewModel;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;
using Xunit;
using Resources = CommonResources.Properties.Resources;

namespace Tests.Dialer
{
    public class FavoritesTests
    {
        [Fact]
        public void TheSearchNarrowsTheFavoritesAndItsPlaceholderShowsThemAll()
        {
            var favorites = new FavoritesVM(new GeneralDialerSettings { AutomaticalyManageFavorites = true }, null);
            favorites.LoadFavorContactsData(new List<Contact> { new Contact { Name = "Ann" }, new Contact { Name = "Bob" } });

            favorites.SearchContent = "bo";
            Assert.Equal(new[] { "Bob" }, favorites.Contacts.Select(c => c.Name));

            // The search box puts its placeholder back when it is left empty.
            favorites.SearchContent = Resources.sSearch;
            Assert.Equal(new[] { "Ann", "Bob" }, favorites.Contacts.Select(c => c.Name));
        }

        [Fact]
        public void TheSearchOnTheAddScreenNarrowsTheContactsNotYetFavorite()
        {
            var favorites = new FavoritesVM(new GeneralDialerSettings(), null);
            favorites.GetPhoneBookContactsEvt += () => new List<Contact> { new Contact { Name = "Bonnie", IsFavorite = true }, new Contact { Name = "Bob" }, new Contact { Name = "Cy" } };
            favorites.NavigateTo(CurrentScreen.Favorites_Add);

            favorites.SearchContent = "bo";

            Assert.Equal(new[] { "Bob" }, favorites.Contacts.Select(c => c.Name));
        }

        [Fact]
        public void TheSavedFavoritesSortIsKeptWhenTheListIsFirstShown()
        {
            var settings = new GeneralDialerSettings { AutomaticalyManageFavorites = true, EnSortFavoritesBy = SortPhoneBookBy.enLastName };
            var favorites = new FavoritesVM(settings, null);
            favorites.LoadFavorContactsData(new List<Contact> { new Contact { Name = "Ann", LastName = "Young" }, new Contact { Name = "Bob", LastName = "Adams" } });

            Assert.Equal(SortPhoneBookBy.enLastName, settings.EnSortFavoritesBy);
            Assert.Equal(new[] { "Bob", "Ann" }, favorites.Contacts.Select(c => c.Name));
        }
    }
}
