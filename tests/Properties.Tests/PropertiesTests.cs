/*
 * Uses reflection to check the generated resource and settings classes of three projects. Load
 * resolves each type by name. The tests then read static members with a null target: every Bitmap
 * property must return a non-null value, and Default must return an instance of its own Settings
 * type.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Properties.Tests
{
    // The Designer classes are internal, so each is reached by its full type name;
    // each project's assembly is named after the first part of its namespace.
    public class PropertiesTests
    {
        /// <summary>
        /// Includes NonPublic so that internal static properties are found along with public ones.
        /// </summary>
        private const BindingFlags StaticMembers = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        private static Type Load(string fullName)
        {
            // For example, "RenraRio.Properties.Resources" becomes "RenraRio.Properties.Resources,
            // RenraRio". With throwOnError set, a missing type fails the test instead of yielding
            // null.
            return Type.GetType(fullName + ", " + fullName.Substring(0, fullName.IndexOf('.')), throwOnError: true);
        }

        [Theory]
        [InlineData("FENVITEC_Statistics.Properties.Resources")]
        [InlineData("FENVITEC_Vault_Peeker.Properties.Resources")]
        [InlineData("RenraRio.Properties.Resources")]
        public void EveryBitmapPropertyReturnsABitmap(string resourcesType)
        {
            var bitmaps = Load(resourcesType).GetProperties(StaticMembers)
                .Where(p => p.PropertyType == typeof(Bitmap)).ToList();

            // Without this check, Assert.All would pass on an empty list, and a class with no
            // Bitmap properties would go unnoticed.
            Assert.NotEmpty(bitmaps);
            Assert.All(bitmaps, p => Assert.NotNull(p.GetValue(null)));
        }

        [Theory]
        [InlineData("FENVITEC_Statistics.Properties.Settings")]
        [InlineData("FENVITEC_Vault_Peeker.Properties.Settings")]
        [InlineData("RenraRio.Properties.Settings")]
        public void SettingsDefaultGivesItsSettingsInstance(string settingsType)
        {
            var settings = Load(settingsType);

            // IsType requires the exact type, so a value of a derived class would fail.
            Assert.IsType(settings, settings.GetProperty("Default", StaticMembers).GetValue(null));
        }
    }
}
