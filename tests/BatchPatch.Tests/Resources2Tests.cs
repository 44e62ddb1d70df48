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
    }
}
