using Xunit;

public class JobTests
{
    [Fact]
    public void EvaluateReadsStrictlyLeftToRight()
    {
        Assert.Equal(20, SceneManager.Evaluate("2,3,*,4"));
        Assert.Equal(2, SceneManager.Evaluate("2,-"));
        Assert.Equal(2, SceneManager.Evaluate("2,*,"));
    }
}
