using System.Net;
using System.Text.RegularExpressions;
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

    [Fact]
    public async Task AdminGridEditsPageTwosRow()
    {
        // The first edit returns the row's previous content. The next two edits use it to rename
        // the page away and then back with its content restored.
        var original = await EditPageTwo("Page2", "<p>Edited</p>");
        Assert.Contains("<td>&lt;p&gt;Edited&lt;/p&gt;</td>", original.Grid);
        Assert.Contains("<div id=\"Page2_divContent\"><p>Edited</p></div>", await Site.GetStringAsync("Page2.aspx"));

        await EditPageTwo("Renamed", original.Content);
        Assert.Contains("Content not found for: Page2", await Site.GetStringAsync("Page2.aspx"));

        await EditPageTwo("Page2", original.Content);
        Assert.Contains("<h1>Page two</h1>", await Site.GetStringAsync("Page2.aspx"));
    }

    // Clicks Edit on page two's row (the second), fills in PageName and TheContent, clicks Update;
    // returns the grid after the update and the content that the row had.
    private static async Task<(string Grid, string Content)> EditPageTwo(string pageName, string content)
    {
        var page = await PostBack(await Site.GetStringAsync("Admin/Default.aspx"), "RadGrid1", "Edit$1");
        var inputs = Regex.Matches(page, "type=\"text\" value=\"([^\"]*)\" name=\"([^\"]+)\"")
            .ToDictionary(input => input.Groups[2].Value, input => WebUtility.HtmlDecode(input.Groups[1].Value));
        // The first text input found is taken as PageName and the last as TheContent.
        var (pageNameInput, contentInput) = (inputs.Keys.First(), inputs.Keys.Last());
        var old = inputs[contentInput];
        inputs[pageNameInput] = pageName;
        inputs[contentInput] = content;
        var update = Regex.Match(page, "__doPostBack\\(&#39;([^&]+)&#39;,&#39;&#39;\\)\">Update").Groups[1].Value;
        return (await PostBack(page, update, "", inputs), old);
    }

    private static async Task<string> PostBack(string page, string target, string argument, Dictionary<string, string> fields = null)
    {
        fields ??= new();
        fields["__EVENTTARGET"] = target;
        fields["__EVENTARGUMENT"] = argument;
        // The __VIEWSTATE and __EVENTVALIDATION fields must come from the page being posted back,
        // because ASP.NET rejects a postback whose fields do not match that page.
        foreach (Match hidden in Regex.Matches(page, "name=\"(__VIEWSTATE|__EVENTVALIDATION)\" id=\"\\w+\" value=\"([^\"]*)\""))
        {
            fields[hidden.Groups[1].Value] = hidden.Groups[2].Value;
        }
        var answer = await Site.PostAsync("Admin/Default.aspx", new FormUrlEncodedContent(fields));
        Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
        return await answer.Content.ReadAsStringAsync();
    }
}
