/*
 * xUnit facts check that LoadResource and Instance share one manager, that the culture chosen
 * decides which translation lookups return, that unknown cultures fall back to neutral English,
 * and that empty names find nothing. Because the manager is shared, each fact first calls
 * LoadResource with its own culture instead of relying on state left by another.
 */
namespace ZwCuixDatabaseRes.Tests {
    using System.Globalization;
    using Xunit;

    public class ManagerTests {
        private const string sEnglishTitle = "Customize User Interface";
        private const string sChineseTitle = "自定义用户界面";
        private static readonly CultureInfo sEnglish = new CultureInfo("en-US");
        private static readonly CultureInfo sChinese = new CultureInfo("zh-CN");

        [Fact]
        public void LoadResourceMakesTheOneManager()
        {
            Manager resManager = Manager.LoadResource(sEnglish);
            // Later LoadResource calls, whatever culture they pass, are expected to return this
            // same object.
            Assert.Same(resManager, Manager.Instance());
            Assert.Same(resManager, Manager.LoadResource(null));
            Assert.Same(resManager, Manager.LoadResource(sChinese));
            Assert.Equal("ZwCuixDatabaseRes.Properties.ZwCuixDatabaseRes", resManager.BaseName);
        }

        [Fact]
        public void SwitchCultureBackAndForth()
        {
            Manager resManager = Manager.LoadResource(sEnglish);
            Assert.Equal(sEnglishTitle, resManager.GetString("Title"));
            // Only the static call is made here; the test expects it to change the culture of the
            // instance already held.
            Manager.LoadResource(sChinese);
            Assert.Equal(sChineseTitle, resManager.GetString("Title"));
            resManager.CurrentCulture = sEnglish;
            Assert.Equal(sEnglishTitle, resManager.GetString("Title"));
            resManager.SwitchCulture(sChinese);
            Assert.Equal(sChineseTitle, resManager.GetString("Title"));
            Assert.NotNull(resManager.GetIco("Blank"));
            Assert.NotNull(resManager.GetStream("Silence"));
            // Null is expected to reset the culture to the thread's current UI culture.
            resManager.SwitchCulture(null);
            Assert.Equal(CultureInfo.CurrentUICulture, resManager.CurrentCulture);
        }

        [Fact]
        public void GetStringFallsBackToTheNeutralSet()
        {
            // Neither French nor German is expected to have its own Title, so the lookup falls
            // back to the neutral English text.
            Manager resManager = Manager.LoadResource(new CultureInfo("fr-FR"));
            Assert.Equal(sEnglishTitle, resManager.GetString("Title"));
            resManager.SwitchCulture(new CultureInfo("de-DE"));
            Assert.Equal(sEnglishTitle, resManager.GetString("Title"));
        }

        [Fact]
        public void GetObjectAndIndexerReadTheCurrentSet()
        {
            Manager resManager = Manager.LoadResource(sChinese);
            Assert.Equal(sChineseTitle, resManager.GetObject("Title"));
            Assert.Equal(sChineseTitle, resManager["Title"]);
        }

        [Fact]
        public void GetIcoReadsTheIcon()
        {
            Manager resManager = Manager.LoadResource(sEnglish);
            System.Drawing.Icon icon = resManager.GetIco("Blank");
            Assert.Equal(16, icon.Width);
            Assert.Equal(16, icon.Height);
            // An unknown name yields null rather than an exception.
            Assert.Null(resManager.GetIco("Missing"));
        }

        [Fact]
        public void GetStreamReadsTheSound()
        {
            byte[] head = new byte[4];
            // A WAVE file begins with the ASCII bytes RIFF, so reading four bytes checks that the
            // stream holds the sound data.
            Manager.LoadResource(sEnglish).GetStream("Silence").Read(head, 0, 4);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(head));
        }

        [Fact]
        public void EmptyNamesFindNothing()
        {
            Manager resManager = Manager.LoadResource(sEnglish);
            // GetString gives an empty string for an empty name, while the other lookups give
            // null.
            Assert.Equal(string.Empty, resManager.GetString(""));
            Assert.Null(resManager.GetObject(null));
            Assert.Null(resManager[""]);
            Assert.Null(resManager.GetIco(""));
            Assert.Null(resManager.GetStream(null));
        }

        [Fact]
        public void SwitchCultureAndLoadResourceLoadAgainAfterRelease()
        {
            Manager resManager = Manager.LoadResource(sEnglish);
            // After the cached sets are released, both SwitchCulture and LoadResource are expected
            // to load them again before the next lookup.
            resManager.ReleaseAllResources();
            resManager.SwitchCulture(sEnglish);
            Assert.Equal(sEnglishTitle, resManager.GetString("Title"));
            resManager.ReleaseAllResources();
            Manager.LoadResource(sEnglish);
            Assert.Equal(sEnglishTitle, resManager.GetString("Title"));
            Assert.Equal(sEnglishTitle, resManager.GetObject("Title"));
        }
    }
}
