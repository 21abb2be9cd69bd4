/*
 * Uses reflection to check that the method DispIds of _DLFWAttend are exactly 1 through 0x52, each
 * used once.
 */
namespace LFWAttendLib.Tests {
    using System.Linq;
    using System.Runtime.InteropServices;
    using Xunit;
    public class DispIdTests {
        [Fact]
        public void DispIdsAreUniqueAndRunFrom1To0x52WithoutGap() {
            int[] ids = typeof(_DLFWAttend).GetMethods()
                .Select(method => ((DispIdAttribute)method.GetCustomAttributes(typeof(DispIdAttribute), false).Single()).Value)
                .OrderBy(id => id).ToArray();
            // A duplicate or gap breaks the sorted equality.
            Assert.Equal(Enumerable.Range(1, 0x52), ids);
        }
    }
}
