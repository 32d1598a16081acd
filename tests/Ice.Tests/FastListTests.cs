using System.Linq;
using Xunit;

namespace Ice.Tests
{
    public class FastListTests
    {
        [Fact]
        public void KeepsOrderThroughGrowthAndRemoval()
        {
            var list = new FastList<int>(2);
            list.AddRange(new[] { 1, 2, 3, 4, 5 });
            list.RemoveAt(1);
            Assert.True(list.Remove(4));
            Assert.False(list.Remove(9));

            Assert.Equal(new[] { 1, 3, 5 }, list.ToArray());
            Assert.Equal(3, list.End);
            Assert.Equal(5, list[list.End - 1]);
            Assert.True(list.Contains(3));
            Assert.False(list.Contains(4));

            list.Clear();
            Assert.Empty(list);
            Assert.False(list.Contains(1));
        }

        [Fact]
        public void SafeGetGivesNothingPastTheEnd()
        {
            var list = new FastList<string>();
            list.Add("ship");
            list.Add("station");
            list.RemoveAt(1);

            Assert.Equal("ship", list.SafeGet(0));
            Assert.Null(list.SafeGet(1));
            Assert.Null(list.SafeGet(100));
        }
    }
}
