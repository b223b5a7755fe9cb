/*
 * Checks the settings overlay and the two settings it holds, language and auto zoom. The overlay
 * toggles from its button and closes from its close button or the Down key. A chosen setting is
 * still in force after the gallery starts again on the same folder.
 */
using System.Windows.Forms;
using Xunit;

namespace movieGallery3.Tests
{
    [Collection("forms")]
    public class SettingsTests
    {
        /// <summary>
        /// Controls that make up the settings overlay; each check expects all of them shown or all
        /// of them hidden together.
        /// </summary>
        static readonly string[] Overlay = { "ControlKeys", "LangComboBox", "AutoZoomCheckbox", "cck", "Support" };

        [Fact]
        public void SettingsOverlayOpensAndCloses()
        {
            using (var g = new Gallery().Movie("Heat").Start())
            {
                g.Click("showcontrols_Click");
                Assert.All(Overlay, name => Assert.True(g.Shown(name)));
                g.Click("showcontrols_Click");
                Assert.All(Overlay, name => Assert.False(g.Shown(name)));
                g.Click("showcontrols_Click");
                g.Click("cck_Click");
                Assert.All(Overlay, name => Assert.False(g.Shown(name)));
                g.Click("showcontrols_Click");
                // Down also closes the open overlay.
                g.Key(Keys.Down);
                Assert.All(Overlay, name => Assert.False(g.Shown(name)));
            }
        }

        [Fact]
        public void ChosenLanguageChangesTheTextsAndIsKeptForTheNextStart()
        {
            // Both movies are added with 0, as None is in the cover test, so the error label holds
            // the no-cover text that is then translated.
            using (var g = new Gallery().Movie("Heat", 0).Movie("Jaws", 0).Start())
            {
                Assert.Equal("Choose", g.Text("Playl"));
                Assert.Contains("LANGUAGE:", g.Text("ControlKeys"));
                Assert.Contains("PLEASE SUPPORT", g.Text("Support"));
                // Typing "a" matches both Heat and Jaws, so the count label reads two results
                // before the switch to German.
                g.Type("a");
                ((ComboBox)g["LangComboBox"]).SelectedItem = "Deutsch";
                Assert.Contains("SPRACHE:", g.Text("ControlKeys"));
                // The random-load button keeps its English text under Deutsch.
                Assert.Equal(new[] { "Wählen Sie", "Load random", "Trailer", "+Info", "(keine Deckung)", "2 ergebnisse." },
                    new[] { g.Text("Playl"), g.Text("Loadr"), g.Text("Trailerb"), g.Text("Infob"), g.Text("Error"), g.Text("Matches") });
                Assert.Contains("Spende", g.Text("Support"));

                // On the second start, the earlier language choice is selected and applied at
                // once.
                g.Start();
                Assert.Equal("Deutsch", g.Text("LangComboBox"));
                Assert.Equal("Wählen Sie", g.Text("Playl"));
            }
        }

        [Fact]
        public void AutoZoomIsKeptAndAppliedToTheFirstCoverOfTheNextStart()
        {
            using (var g = new Gallery().Movie("Heat", 1920, 1080).Start())
            {
                // Without auto zoom, the wide cover leaves pair 2 open.
                Assert.Equal(50, g.Width("PC2"));
                ((CheckBox)g["AutoZoomCheckbox"]).Checked = true;
                // After restarting with the box checked, the first cover is zoomed at once,
                // leaving only pair 1 open.
                g.Start();
                Assert.True(((CheckBox)g["AutoZoomCheckbox"]).Checked);
                Assert.Equal(new[] { 50, 0 }, new[] { g.Width("PC1"), g.Width("PC2") });
            }
        }
    }
}
