using Welvezo;
using Xunit;

public class FrameworkTests
{
    [Fact]
    public void GetFrameworksDescribesTheRuntime()
    {
        Assert.Contains("Mono", MacroLoader.getFrameworks());
    }
}
