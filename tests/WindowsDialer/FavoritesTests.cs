using System.Collections.Generic;
using System.Linq;
using WindowsDialer;
using WindowsDialer.Screen.Favorites.ViewModel;
using WindowsDialer.ShareModel;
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
    }
}
