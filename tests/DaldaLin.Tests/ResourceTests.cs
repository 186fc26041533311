/*
 * Checks that embedded resources load: the image lists and icons of two forms through a
 * ResourceManager, the toolbar images of ImagePanel, and each Bitmap property of
 * Properties.Resources.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace DaldaLin.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void FormResources_And_PropertiesResources_Load()
        {
            // FormMain and FormImageWithPropertiesViewer name the images of the list their ImageStream gives (SetKeyName 0..n-1).
            foreach (var (form, key, count) in new[] { ("FormMain", "imageListIcon", 5), ("FormImageWithPropertiesViewer", "imageList1", 1) })
            {
                // The base name resolves to the form's embedded resources in the assembly that
                // holds ImagePanel.
                var rm = new ResourceManager("DaldaLin." + form, typeof(ImagePanel).Assembly);
                var list = new System.Windows.Forms.ImageList();
                // Setting ImageStream fills the list, so the count shows how many images the
                // stream held.
                list.ImageStream = (ImageListStreamer)rm.GetObject(key + ".ImageStream");
                Assert.Equal(count, list.Images.Count);
                Assert.IsType<Icon>(rm.GetObject("$this.Icon"));
            }
            // ImagePanel reads its button images through ComponentResourceManager(typeof(ImagePanel)).
            using (var panel = new ImagePanel(null, null))
                Assert.All(panel.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>(), item => Assert.NotNull(item.Image));
            // Resources are internal static properties, so NonPublic is needed; GetValue(null)
            // reads each one from the assembly.
            var images = typeof(Properties.Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic).Where(p => p.PropertyType == typeof(Bitmap));
            Assert.All(images, p => Assert.NotNull(p.GetValue(null)));
        }
    }
}
