/*
 * Sets, clears and deletes the advanced-options flag through ApplicationAssessmentSecurity and
 * reads it back with GetFlag. GetFlag must report false both after ClearFlag and once the value
 * has been deleted.
 */
using System;
using ValvoZa;
using Xunit;

namespace ValvoZa.Tests
{
    // The advanced-options flag under HKEY_CURRENT_USER (Mono keeps that hive in ~/.mono/registry);
    // each test leaves the value deleted.
    public class ApplicationAssessmentSecurityTests : IDisposable
    {
        /// <summary>
        /// xUnit creates the class afresh for each test, so each test works on its own instance.
        /// </summary>
        private readonly ApplicationAssessmentSecurity flag = new ApplicationAssessmentSecurity();

        public void Dispose()
        {
            flag.DeleteFlag();
        }

        [Fact]
        public void SetFlag_UnlocksTheAdvancedOptions()
        {
            Assert.True(flag.SetFlag());
            Assert.True(flag.GetFlag());
        }

        [Fact]
        public void ClearFlag_LocksThemAgain()
        {
            flag.SetFlag();
            Assert.True(flag.ClearFlag());
            Assert.False(flag.GetFlag());
        }

        [Fact]
        public void DeleteFlag_LeavesNoFlag()
        {
            flag.SetFlag();
            Assert.True(flag.DeleteFlag());
            Assert.False(flag.GetFlag());
        }
    }
}
