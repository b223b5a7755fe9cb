/*
 * Checks the search box. Typed text filters the movie ring regardless of case and shows a match
 * count, and a search with no matches falls back to every movie. Clearing the box hides the count
 * and restores the full ring.
 */
using System.Windows.Forms;
using Xunit;

namespace movieGallery3.Tests
{
    [Collection("forms")]
    public class SearchTests
    {
        [Fact]
        public void TypingShowsTheMatchesAndClearingShowsAllMoviesAgain()
        {
            using (var g = new Gallery().Movie("The Matrix").Movie("Mad Max").Movie("Up").Start())
            {
                // "ma" matches Mad Max and The Matrix but not Up, and the two matches form their
                // own ring, so Right alternates between them.
                g.Type("ma");
                Assert.True(g.Shown("Matches"));
                Assert.Equal("2 results.", g.Text("Matches"));
                Assert.Equal("Mad Max", g.Text("Title"));
                g.Key(Keys.Right);
                Assert.Equal("The Matrix", g.Text("Title"));
                g.Key(Keys.Right);
                Assert.Equal("Mad Max", g.Text("Title"));

                // Upper-case "UP" still finds Up, so matching ignores case.
                g.Type("UP");
                Assert.Equal("1 result.", g.Text("Matches"));
                Assert.Equal("Up", g.Text("Title"));

                // With no matches, the whole list comes back, starting again at Mad Max.
                g.Type("zzz");
                Assert.Equal("0 results.\r\nNow showing all movies.", g.Text("Matches"));
                Assert.Equal("Mad Max", g.Text("Title"));
                g.Key(Keys.Right);
                Assert.Equal("The Matrix", g.Text("Title"));

                g.Type("ma");
                g.Key(Keys.Back);
                // After clearing, the current movie stays The Matrix, and Right reaches Up, which
                // the filtered ring had left out.
                g.Type("");
                Assert.False(g.Shown("Matches"));
                Assert.Equal("The Matrix", g.Text("Title"));
                g.Key(Keys.Right);
                Assert.Equal("Up", g.Text("Title"));
            }
        }
    }
}
