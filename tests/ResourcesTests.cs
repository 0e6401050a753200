/*
 * Uses NUnit and reflection to check that the medi10 assembly embeds the Resources set and that
 * each Bitmap property returns an image of the size its name encodes. The size check runs under
 * both the default culture and a de-DE override.
 */
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using NUnit.Framework;
using medi10.Properties;

namespace medi10.Tests
{
    [TestFixture]
    public class ResourcesTests
    {
        const string SetName = "medi10.Properties.Resources";

        [TearDown]
        public void ResetCulture()
        {
            // Culture is static and outlives a test, so clearing it keeps the de-DE test from
            // affecting the others.
            Resources.Culture = null;
        }

        // Each Bitmap property of Resources, as a caller sees it.
        static PropertyInfo[] ImageProperties()
        {
            // NonPublic is needed because Resources and its members are internal.
            var properties = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic);
            return System.Array.FindAll(properties, p => p.PropertyType == typeof(Bitmap));
        }

        // The size a name gives: its last _WxH or _W_H, else 16x16.
        static Size SizeOf(string name)
        {
            // The match is anchored at the end: "formulare_47x32" gives 47x32, while "männlich"
            // has no match and so gets 16x16.
            var match = Regex.Match(name, @"_(\d+)[x_](\d+)$");
            return match.Success ? new Size(int.Parse(match.Groups[1].Value), int.Parse(match.Groups[2].Value)) : new Size(16, 16);
        }

        static void AssertEveryImage()
        {
            var properties = ImageProperties();
            // Adding or removing an image property changes this expected count.
            Assert.AreEqual(171, properties.Length);
            foreach (var property in properties)
            {
                var image = (Bitmap)property.GetValue(null, null);
                Assert.IsNotNull(image, property.Name);
                Assert.AreEqual(SizeOf(property.Name), image.Size, property.Name);
            }
        }

        [Test]
        public void BuildEmbedsTheResourceSet()
        {
            var assembly = typeof(Resources).Assembly;
            Assert.AreEqual("medi10", assembly.GetName().Name);
            CollectionAssert.Contains(assembly.GetManifestResourceNames(), SetName + ".resources");
        }

        [Test]
        public void EveryPropertyServesItsImage()
        {
            AssertEveryImage();
        }

        [Test]
        public void ResourceManagerIsSharedAndReadsTheEmbeddedSet()
        {
            ResourceManager manager = Resources.ResourceManager;
            // Two reads returning the same instance shows that the manager is cached.
            Assert.AreSame(manager, Resources.ResourceManager);
            Assert.AreEqual(SetName, manager.BaseName);
            // With tryParents false, only the invariant set itself is read, and no parent cultures
            // are tried.
            var set = manager.GetResourceSet(CultureInfo.InvariantCulture, true, false);
            Assert.IsNotNull(set);
            Assert.IsInstanceOf<Bitmap>(set.GetObject("männlich"));
        }

        [Test]
        public void CultureOverrideFallsBackToTheNeutralImages()
        {
            Resources.Culture = new CultureInfo("de-DE");
            AssertEveryImage();
        }
    }
}
