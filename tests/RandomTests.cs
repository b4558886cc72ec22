using System.Linq;
using Xunit;

public class RandomTests
{
    [Fact]
    public void WeightedPicksWithoutRepeatSkipZeroWeightsAndNeverRepeat()
    {
        // The draw is 0 about once in 101 tries: a zero weight at index 0 must still lose then.
        for (int n = 0; n < 2000; n++)
        {
            int[] picked = RandomMgr.GetByPros(new float[] { 0, 1, 1 }, 3);
            Assert.Equal(new[] { 1, 2 }, picked.OrderBy(i => i));
        }
    }
}
