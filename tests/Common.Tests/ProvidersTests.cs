/*
 * Checks the movie and user providers against rows written by Store. Every tag, category and id is
 * new for the run, so other rows in the shared database cannot match these filters.
 */
using System.Linq;
using Common.Providers.Movies;
using Common.Providers.Users;
using Xunit;
using static Common.Tests.Store;

namespace Common.Tests
{
    public class ProvidersTests
    {
        [Fact]
        public void MoviesAreFoundByUrlIdTagsAndCategoriesInPages()
        {
            string tag = NewId(), otherTag = NewId(), category = NewId();
            var first = AddMovie(a => { a.Tags.Add(tag); a.Categories.Add(category); });
            var second = AddMovie(a => { a.Tags.Add(otherTag); a.Categories.Add(category); });
            var untagged = AddMovie();
            var provider = Resolve<IMoviesProvider>();

            Assert.Equal(first.Id, provider.GetMovie(first.Url).Id);
            Assert.Equal(second.Url, provider.GetMovieById(second.Id).Url);
            // Ordering by a == second.Id puts false before true, so the first movie sorts ahead
            // whatever order the provider returns. The comparison therefore ignores provider
            // order.
            Assert.Equal(new[] { first.Id, second.Id }, provider.GetMovies(new[] { first.Url, second.Url }.ToList()).Select(a => a.Id).OrderBy(a => a == second.Id));
            // The random third id matches nothing and is left out without an error.
            Assert.Equal(new[] { first.Id, untagged.Id }, provider.GetMoviesByIds(new[] { first.Id, untagged.Id, NewId() }).Select(a => a.Id).OrderBy(a => a == untagged.Id));

            var tags = new[] { tag, otherTag }.ToList();
            // A movie that has any of the listed tags matches, so both tagged movies count and the
            // untagged one does not.
            Assert.Equal(2, provider.GetMoviesByTags(tags, 0, 10).Count);
            // The test treats the second argument as an item offset and the third as a count.
            // (0,1) and (1,1) each return a different movie, and (1,5) over two matches returns
            // one.
            var pages = provider.GetMoviesByCategories(new[] { category }.ToList(), 0, 1)
                .Concat(provider.GetMoviesByCategories(new[] { category }.ToList(), 1, 1)).Select(a => a.Id);
            Assert.Equal(new[] { first.Id, second.Id }, pages.OrderBy(a => a == second.Id));
            Assert.Single(provider.GetMoviesByTags(tags, 1, 5));
        }

        [Fact]
        public void ScheduledMoviesAreResolvedByTheirTypeName()
        {
            var ofTheWeek = AddMovie(a => a.PersistType = CinemaPersistType.CinemaReleasesOfTheWeek);
            var alwaysShowing = AddMovie(a => a.PersistType = CinemaPersistType.CinemaAlwaysShowing);

            // Contains and DoesNotContain are used because other tests' scheduled movies may also
            // be in the results.
            var thisWeek = Resolve<IMoviesScheduledProvider>(MoviesScheduledProviderType.ThisWeek.ToString()).GetMovies().Select(a => a.Id).ToList();
            var always = Resolve<IMoviesScheduledProvider>(MoviesScheduledProviderType.AlwaysProjected.ToString()).GetMovies().Select(a => a.Id).ToList();

            Assert.Contains(ofTheWeek.Id, thisWeek);
            Assert.DoesNotContain(alwaysShowing.Id, thisWeek);
            Assert.Contains(alwaysShowing.Id, always);
            Assert.DoesNotContain(ofTheWeek.Id, always);
        }

        [Fact]
        public void UsersAreLoadedAndAnUnknownIdIsLeftOut()
        {
            var first = AddUser();
            var second = AddUser();

            // The unknown id in the middle is dropped, and the sequence check expects the
            // remaining users in the order their ids were requested.
            var users = Resolve<IUserProvider>().GetUsers(new[] { first.Id, NewId(), second.Id }).ToList();

            Assert.Equal(new[] { first.Name, second.Name }, users.Select(a => a.Name));
        }
    }
}
