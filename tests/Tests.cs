/*
 * Renders controls to strings and checks the HTML with xUnit. The editor test sets the static
 * licenseInfo and never resets it, so later code in the same process sees it set.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using IxteVia;
using Xunit;

public class Tests
{
    static string Render(Control control)
    {
        StringWriter text = new StringWriter();
        control.RenderControl(new HtmlTextWriter(text));
        return text.ToString();
    }

    [Fact]
    public void EditorShowsVersionAndLicenceOnlyWhenSet()
    {
        EditorPartCollection editors = ((dynamic)new WelleRioDirectory()).CreateEditorParts();
        string html = Render((MyEditor)Assert.Single(editors));
        Assert.Contains("Version 1.2.12", html);
        Assert.DoesNotContain("green", html);
        WelleRioDirectory.licenseInfo = "Licensed";
        // Rendering the same editor again after setting licenseInfo shows that it reads the value
        // when it renders.
        Assert.Contains("<font color=green>Licensed</font>", Render(editors[0]));
    }

    [Theory]
    [InlineData(true, "", "Team : R&amp;D")]
    [InlineData(true, "Unit", "Unit : R&amp;D")]
    [InlineData(false, "Unit", ">R&amp;D<")]
    public void GridShowsOneHeaderPerGroup(bool display, string name, string header)
    {
        MySPGridView grid = new MySPGridView { AllowGrouping = true, GroupField = "Team", DisplayGroupFieldName = display, GroupFieldDisplayName = name, DataSource = new[] { new { Team = "4;#R&D" }, new { Team = "4;#R&D" } } };
        grid.DataBind();
        // Both rows share one Team, so a second match would mean the header was repeated within
        // one group.
        Assert.Single(Regex.Matches(Render(grid), header));
    }
}
