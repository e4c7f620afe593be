/*
 * The demo key as App.xaml.cs makes it: the licence notice offers Next only while Validate()
 * holds, which is for the key's days from its activation date.
 */
using System;
using rentaDor.Enumerators;
using rentaDor.Model;
using Xunit;

namespace rentaDor.Tests
{
    public class SecurityKeyTests
    {
        [Fact]
        public void DemoKeyIsValidOnlyWithinItsDaysFromActivation()
        {
            var key = new SecurityKey(InventoryLicenseType.Demo, 10, "");
            Assert.False(key.Validate());

            key.DateActivation = DateTime.Now;
            Assert.True(key.Validate());
            key.DateActivation = DateTime.Now.AddDays(-key.NumberDays).AddMinutes(1);
            Assert.True(key.Validate());
            key.DateActivation = DateTime.Now.AddDays(-key.NumberDays);
            Assert.False(key.Validate());
            Assert.Equal(30, key.NumberDays);
        }
    }
}
