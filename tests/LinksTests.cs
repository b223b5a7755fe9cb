/*
 * Tests playback and links. Choosing plays the current or matching movie, generated links are
 * URL-encoded searches or fixed pages, and the info page opens in the embedded browser. Playback
 * is observed through executable shell scripts named as movie files. Browser loads are finished by
 * calling the form's DocumentCompleted handler directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace movieGallery3.Tests
{
    [Collection("forms")]
    public class LinksTests
    {
        /// <summary>
        /// Prefix of every search link; the encoded search words are appended to it.
        /// </summary>
        const string Lucky = "http://google.com/search?btnI=I%27m+Feeling+Lucky&q=";

        [Fact]
        public void ChoosePlaysTheCurrentMovieOrMatch()
        {
            using (var g = new Gallery())
            {
                // Each movie is a script that records its own path when the player starts it.
                string log = Path.Combine(g.Folder, "played.log");
                foreach (var title in new[] { "First", "Second" })
                {
                    File.WriteAllText(Path.Combine(g.Folder, title + ".mp4"), "#!/bin/sh\necho \"$0\" >> \"" + log + "\"\n");
                    // chmod and the sh line need a Unix host; the execute bit lets each script run
                    // when it is started as a program.
                    Process.Start("chmod", "+x \"" + Path.Combine(g.Folder, title + ".mp4") + "\"").WaitForExit();
                }
                g.Start();
                // Return chooses the current movie, First. Typing "sec" narrows the ring to
                // Second, which the Choose button then plays.
                g.Key(Keys.Return);
                Assert.Equal(new[] { "First.mp4" }, Played(log, 1));
                g.Type("sec");
                g.Click("Playl_Click");
                Assert.Equal(new[] { "First.mp4", "Second.mp4" }, Played(log, 2));
            }
        }

        /// <summary>
        /// Polls up to 100 times at 100 ms, about 10 seconds, until the log exists with at least
        /// cant lines. It returns only file names, because each script logs its full path.
        /// </summary>
        static string[] Played(string log, int cant)
        {
            for (int vez = 0; vez < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < cant); vez++)
                Thread.Sleep(100);
            return Array.ConvertAll(File.ReadAllLines(log), Path.GetFileName);
        }

        [Fact]
        public void LinksAreEncodedSearchesAndTheAuthorsPages()
        {
            using (var g = new Gallery().Movie("Fast & Furious").Start())
            {
                IntPtr nodo;
                unsafe
                {
                    // peliculas is a pointer field, so reflection hands it back boxed as
                    // System.Reflection.Pointer. Unbox yields the raw pointer, which needs an
                    // unsafe block, and it is passed on as an IntPtr node.
                    nodo = (IntPtr)System.Reflection.Pointer.Unbox(g.Field("peliculas"));
                }
                // The title is percent-encoded, with space as %20 and & as %26, and the word imdb
                // or trailer is appended.
                Assert.Equal(Lucky + "Fast%20%26%20Furious%20imdb", g.Call("generateLink", nodo, "info"));
                Assert.Equal(Lucky + "Fast%20%26%20Furious%20trailer", g.Call("generateLink", nodo, "trailer"));
                // The website and donation links take no movie node and return fixed addresses.
                Assert.Equal("http://gallery-author.example/", g.Call("generateLink", null, "website"));
                Assert.Equal("https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business=contact%40gallery-author.example",
                    g.Call("generateLink", null, "donation"));
            }
        }

        [Fact]
        public void InfoLoadsInTheBrowserWhichBackspaceAndCloseHide()
        {
            using (var g = new Gallery().Movie("Heat").Start())
            {
                var loaded = new WebBrowserDocumentCompletedEventArgs(new Uri(Lucky + "Heat%20imdb"));
                g.Type("he");
                // Shift with the search "he" asks for Heat's info page. Until the load completes,
                // the progress bar sits at 0 and webLoaded stays 0.
                g.Key(Keys.ShiftKey | Keys.Shift);
                Assert.True(g.Shown("webProgressBar"));
                Assert.Equal(0, ((ProgressBar)g["webProgressBar"]).Value);
                Assert.Equal((sbyte)0, g.Field("webLoaded"));

                // The settings overlay is opened first, to show that a completed load hides
                // ControlKeys along with the progress bar.
                g.Click("showcontrols_Click");
                // Calling the handler directly completes the load without waiting on the browser.
                g.Call("Browser_DocumentCompleted", g["Browser"], loaded);
                Assert.True(g.Shown("Browser") && g.Shown("Cbl"));
                Assert.False(g.Shown("webProgressBar") || g.Shown("ControlKeys"));
                Assert.Equal(new[] { 50, 0 }, new[] { g.Width("PC3"), g.Width("NC4") });
                // The first Backspace only hides the browser and keeps the search text; the
                // second, once the browser is gone, deletes a character.
                g.Key(Keys.Back);
                Assert.False(g.Shown("Browser") || g.Shown("Cbl"));
                Assert.Equal("he", g.Text("Search"));
                g.Key(Keys.Back);
                Assert.Equal("h", g.Text("Search"));

                g.Click("Infob_Click");
                g.Call("Browser_DocumentCompleted", g["Browser"], loaded);
                // The close button hides the browser just as Backspace does.
                g.Click("Cbl_Click");
                Assert.False(g.Shown("Browser") || g.Shown("Cbl"));
            }
        }
    }
}
