using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;

namespace App.Tests
{
    public class Resources2Tests
    {
        static PropertyInfo[] Entries()
        {
            return typeof(Resources2).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.Name != "ResourceManager" && p.Name != "Culture").ToArray();
        }

        [Fact]
        public void EveryPropertyReturnsItsEntry()
        {
            PropertyInfo[] props = Entries();
            Assert.Equal(188, props.Length);
            foreach (PropertyInfo p in props)
            {
                object value = p.GetValue(null);
                Assert.True(value != null, p.Name + " is null");
                Assert.IsType(p.PropertyType, value);
                if (value is Image image) Assert.True(image.Width > 0, p.Name);
                if (value is Icon icon) Assert.True(icon.Width > 0, p.Name);
            }
            Assert.Equal(new Size(16, 16), Resources2.Abort16x16.Size);
        }

        [Fact]
        public void SoundsAreWaveStreams()
        {
            foreach (UnmanagedMemoryStream s in new[] { Resources2.alert_offline_default, Resources2.alert_online_default })
            {
                byte[] head = new byte[12];
                Assert.Equal(12, s.Read(head, 0, 12));
                Assert.Equal("RIFF", Encoding.ASCII.GetString(head, 0, 4));
                Assert.Equal("WAVE", Encoding.ASCII.GetString(head, 8, 4));
            }
        }

        [Fact]
        public void ResxHoldsOneEntryPerPropertyAndNoOther()
        {
            var keys = Resources2.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false)
                .Cast<DictionaryEntry>().Select(e => (string)e.Key).OrderBy(k => k).ToArray();
            Assert.Equal(Entries().Select(p => p.Name).OrderBy(k => k).ToArray(), keys);
            Assert.Same(Resources2.ResourceManager, Resources2.ResourceManager);
        }

        [Fact]
        public void CultureWithoutSatelliteFallsBackToNeutralEntries()
        {
            try
            {
                Resources2.Culture = new CultureInfo("fr-FR");
                Assert.Equal("fr-FR", Resources2.Culture.Name);
                Assert.NotNull(Resources2.cpu16x16);
                Assert.NotNull(Resources2.settings);
                Assert.NotNull(Resources2.BatchPatchService);
            }
            finally
            {
                Resources2.Culture = null;
            }
            Assert.Null(Resources2.Culture);
        }
    }
}
