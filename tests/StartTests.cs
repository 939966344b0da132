/*
 * Checks the dock right after Run, before any link connects: its serialization key, a logo image,
 * rows 0 to 15 all showing "0", four DarkButtons in the action grid and a single focus box.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PhaseOnePlugin.Tests
{
    public class StartTests : DockFixture
    {
        [Fact]
        public void RunOpensTheDockWithLogoZeroRowsAndButtons()
        {
            Assert.Equal("PhaseOnePlugin", Plugin.pluginUI.SerializationKey);
            Assert.NotNull(Dock.Controls.Find("LogoPicture", true).OfType<PictureBox>().Single().BackgroundImage);
            Assert.All(Enumerable.Range(0, 16), id => Assert.Equal("0", Row(id)));
            Assert.Equal(4, Dock.Controls.Find("ActionButtonsGrid", true)[0].Controls.OfType<DarkUI.Controls.DarkButton>().Count());
            Assert.Single(Dock.Controls.Find("ITB_SetFocus", true));
        }
    }
}
