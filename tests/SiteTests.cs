using Xunit;

public class SiteTests
{
    // A page's first request compiles it.
    private static readonly HttpClient Site = new() { BaseAddress = new Uri("http://127.0.0.1:8080/"), Timeout = TimeSpan.FromMinutes(3) };

    [Fact]
    public async Task StartPageRendersItsContentControl()
    {
        Assert.Contains("<div id=\"StartPage_divContent\">", await Site.GetStringAsync("/"));
    }
}
