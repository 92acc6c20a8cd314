/*
 * Renders the directory web part's editor parts, then a grid of three people grouped by
 * department, as HTML on the console.
 */
using System.Web.UI;
using IxteVia;

class Program
{
    static void Main()
    {
        HtmlTextWriter writer = new HtmlTextWriter(System.Console.Out);
        WelleRioDirectory part = new WelleRioDirectory { ID = "Directory" };
        foreach (Control editor in ((dynamic)part).CreateEditorParts())
        {
            editor.RenderControl(writer);
        }
        writer.WriteLine();

        // Ann and Bob share a Department and Cid differs, so grouping by comparing each row with
        // the one before sees two groups.
        MySPGridView grid = new MySPGridView { AllowGrouping = true, GroupField = "Department", DisplayGroupFieldName = true };
        grid.DataSource = new[]
        {
            new { Name = "Ann", Department = "1;#Sales" },
            new { Name = "Bob", Department = "1;#Sales" },
            new { Name = "Cid", Department = "2;#Support" }
        };
        grid.DataBind();
        grid.RenderControl(writer);
    }
}
