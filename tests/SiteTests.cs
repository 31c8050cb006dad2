using Xunit;

public class SiteTests
{
    // A page's first request compiles it.
    private static readonly HttpClient Site = new() { BaseAddress = new Uri("http://127.0.0.1:8080/"), Timeout = TimeSpan.FromMinutes(3) };

    [Fact]
    public async Task StartPageShowsItsRow()
    {
        Assert.Contains("<div id=\"StartPage_divContent\"><h1>Welcome</h1>", await Site.GetStringAsync("/"));
    }

    [Fact]
    public async Task PageTwoShowsItsRow()
    {
        Assert.Contains("<div id=\"Page2_divContent\"><h1>Page two</h1>", await Site.GetStringAsync("Page2.aspx"));
    }
}
