/*
 * Checks by reflection that every Str_ label property on Resources returns text, and spot-checks a
 * few languages.
 */
using System.Linq;
using System.Reflection;
using OSDTool.Properties;
using Xunit;

namespace OSDTool.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void EveryLabelIsReadFromTheEmbeddedResources()
        {
            var labels = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.Name.StartsWith("Str_")).ToList();
            Assert.Equal(210, labels.Count);
            // The property name is the failure message, so a failing check names the empty label.
            Assert.All(labels, p => Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name));

            Assert.Equal("Background color", Resources.Str_BgColor_English);
            Assert.Equal("Schriftgröße", Resources.Str_FontSize_German);
            Assert.Equal("太字", Resources.Str_Bold_Japanese);
            Assert.Equal("Сохранить", Resources.Str_Save_Russian);
            Assert.Equal("پیش\u200cنمایش", Resources.Str_Preview_Persian);
        }
    }
}
