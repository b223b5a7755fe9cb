/*
 * Exercises the movie gallery form through a Gallery harness: each test adds movies and starts the
 * form, then sends keys and invokes click handlers by name. It then reads back control texts,
 * visibility, box widths and which movie's cover a box shows. Movies form a ring, so the previous
 * (PC) and next (NC) cover boxes wrap round the ends.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace movieGallery3.Tests
{
    /// <summary>
    /// xUnit will not run the "forms" collection alongside any other collection, so the form tests
    /// in all four files run one at a time.
    /// </summary>
    [CollectionDefinition("forms", DisableParallelization = true)]
    public class Forms { }

    [Collection("forms")]
    public class GalleryTests
    {
        [Fact]
        public void StartShowsTheFirstMovieWithItsNeighboursRoundTheRing()
        {
            using (var g = new Gallery().Movie("Alpha", plot: "Alpha's plot.").Movie("Bravo").Movie("Charlie").Start())
            {
                Assert.Equal("Alpha", g.Text("Title"));
                Assert.Equal("Alpha's plot.", g.Text("Plot"));
                Assert.Equal("Alpha", g.CoverOf("Cover"));
                Assert.False(g.Shown("Error") || g.Shown("dcover"));
                // With the ring Alpha, Bravo, Charlie, the first previous cover PC1 wraps back to
                // Charlie, NC1 is Bravo, and NC3 counts Bravo, Charlie, then wraps to Alpha.
                Assert.Equal("Charlie", g.CoverOf("PC1"));
                Assert.Equal("Bravo", g.CoverOf("NC1"));
                Assert.Equal("Alpha", g.CoverOf("NC3"));
            }
        }

        [Fact]
        public void KeysAndNeighbourClicksNavigateAndWrap()
        {
            using (var g = new Gallery().Movie("A").Movie("B").Movie("C").Movie("D").Start())
            {
                // Trace over the ring A, B, C, D: Right gives B; two Lefts give A, then D;
                // PageDown steps forward from D and wraps to A; PageUp wraps back to D.
                g.Key(Keys.Right);
                Assert.Equal("B", g.Text("Title"));
                g.Key(Keys.Left);
                g.Key(Keys.Left);
                Assert.Equal("D", g.Text("Title"));
                g.Key(Keys.PageDown);
                Assert.Equal("A", g.Text("Title"));
                g.Key(Keys.PageUp);
                Assert.Equal("D", g.Text("Title"));
                // From D the next covers NC1 to NC3 are A, B, C, so clicking NC3 jumps to C; from
                // C, PC1 is B and PC2 is A.
                g.Click("NC3_Click");
                Assert.Equal("C", g.Text("Title"));
                g.Click("PC2_Click");
                Assert.Equal("A", g.Text("Title"));
            }
        }

        [Fact]
        public void RandomPickNeverRepeatsTheCurrentMovie()
        {
            // With only two movies, a pick that never repeats the current one must alternate, so
            // every round must change the title, whether by Tab or by the random-load button.
            using (var g = new Gallery().Movie("One").Movie("Two").Start())
                for (int vez = 0; vez < 6; vez++)
                {
                    string before = g.Text("Title");
                    if (vez % 2 == 0)
                        g.Key(Keys.Tab);
                    else
                        g.Click("Loadr_Click");
                    Assert.NotEqual(before, g.Text("Title"));
                }
        }

        [Fact]
        public void UpCollapsesTheOutermostPairAndDownReopensTheInnermost()
        {
            using (var g = new Gallery().Movie("Only").Start())
            {
                // Each Up closes the outermost open pair: the first closes pair 8 and the second
                // closes pair 7, leaving pair 6 at width 50.
                g.Key(Keys.Up);
                g.Key(Keys.Up);
                Assert.Equal(new[] { 0, 0, 50 }, new[] { g.Width("NC8"), g.Width("PC7"), g.Width("PC6") });
                // Down reopens pair 7, the innermost closed one, while pair 8 stays shut.
                g.Key(Keys.Down);
                Assert.Equal(new[] { 0, 50, 50 }, new[] { g.Width("PC8"), g.Width("NC7"), g.Width("PC7") });
                // After the Down, pairs 1 to 7 are open; six Ups close 7 down to 2, and the last
                // three find nothing more to close because pair 1 stays open.
                for (int vez = 0; vez < 9; vez++)
                    g.Key(Keys.Up);
                Assert.Equal(new[] { 0, 50, 50 }, new[] { g.Width("PC2"), g.Width("PC1"), g.Width("NC1") });
            }
        }

        [Fact]
        public void AutoZoomOpensPairsByTheCoversShape()
        {
            using (var g = new Gallery().Movie("Tall", 1000, 1500).Movie("Wide", 1920, 1080).Start())
            {
                ((CheckBox)g["AutoZoomCheckbox"]).Checked = true;
                // Auto zoom is turned on while Tall is showing, so the checks follow the moves:
                // landing on Wide leaves only pair 1 open, and wrapping on to Tall opens pair 8
                // again.
                g.Key(Keys.Right);
                Assert.Equal(new[] { 50, 50, 0, 0 }, new[] { g.Width("PC1"), g.Width("NC1"), g.Width("PC2"), g.Width("NC2") });
                g.Key(Keys.Right);
                Assert.Equal(new[] { 50, 50 }, new[] { g.Width("PC8"), g.Width("NC8") });
            }
        }

        [Fact]
        public void EmptyFolderSaysSoAndKeysAndClicksDoNothing()
        {
            using (var g = new Gallery().Start())
            {
                // Shift is sent with its modifier bit, as ShiftKey | Shift. With no movies, every
                // key and the clicks on the edge covers must leave the empty state in place.
                foreach (var key in new[] { Keys.Right, Keys.Tab, Keys.Return, Keys.ShiftKey | Keys.Shift })
                    g.Key(key);
                g.Click("NC1_Click");
                g.Click("PC8_Click");
                Assert.True(g.Shown("Error"));
                Assert.Equal("No movies were found.", g.Text("Error"));
                Assert.Equal("", g.Text("Title"));
                ((ComboBox)g["LangComboBox"]).SelectedItem = "Português";
                Assert.Equal("Nenhum filme foi encontrado.", g.Text("Error"));
            }
        }

        [Fact]
        public void MissingOrBrokenCoverShowsNoCover()
        {
            // Start is held back so that the invalid Broken.png is already in the folder when the
            // gallery first reads it.
            using (var g = new Gallery().Movie("Broken").Movie("Good").Movie("None", 0))
            {
                File.WriteAllText(Path.Combine(g.Folder, "Broken.png"), "not an image");
                g.Start();
                var next = (PictureBox)g["NC1"];
                // Until a pending load finishes, a PictureBox shows its InitialImage. This loop
                // pumps messages up to 50 times at 100 ms, about 5 seconds, until Good's cover
                // reaches NC1.
                for (int vez = 0; vez < 50 && next.Image == next.InitialImage; vez++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.NotNull(next.Image);
                // Moving to Good puts None in NC1, and None has no image; Good's own cover shows
                // without the error.
                g.Key(Keys.Right);
                Assert.False(g.Shown("Error") || g.Shown("dcover"));
                Assert.Null(next.Image);
                g.Key(Keys.Right);
                Assert.True(g.Shown("Error") && g.Shown("dcover"));
                Assert.Equal("(No cover)", g.Text("Error"));

                ((CheckBox)g["AutoZoomCheckbox"]).Checked = true;
                // With auto zoom on, Right wraps to Broken, whose unreadable file counts as no
                // cover. PC3, which is Broken itself in a three-movie ring, also has no image.
                g.Key(Keys.Right);
                Assert.Equal("Broken", g.Text("Title"));
                Assert.True(g.Shown("Error") && g.Shown("dcover"));
                Assert.Null(((PictureBox)g["PC3"]).Image);
            }
        }
    }
}
