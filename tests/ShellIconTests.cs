/*
 * Checks ShellIcon's two lookups: an existing file yields an icon of the large or small size, and
 * a missing path yields the shared warning icon itself.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace USB_Image_Tool_Helper.Tests
{
    public class ShellIconTests
    {
        private readonly string existing = typeof(ShellIconTests).Assembly.Location;

        [Fact]
        public void LargeIconOfAFileAndOfAMissingPath()
        {
            Assert.Equal(new Size(32, 32), ShellIcon.GetLargeIcon(existing).Size);
            // Assert.Same demands that very instance, not an equal copy, and a random name in the
            // temp folder gives a path that is absent.
            Assert.Same(SystemIcons.Warning, ShellIcon.GetLargeIcon(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));
        }

        [Fact]
        public void SmallIconOfAFileAndOfAMissingPath()
        {
            Assert.Equal(new Size(16, 16), ShellIcon.GetSmallIcon(existing).Size);
            Assert.Same(SystemIcons.Warning, ShellIcon.GetSmallIcon(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));
        }
    }
}
