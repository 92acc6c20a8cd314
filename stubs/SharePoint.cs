// Stand-in for SharePoint Server (a host, not rebuilt): only the members this product calls.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.SharePoint.Utilities
{
    public static class SPHttpUtility
    {
        public static string HtmlEncode(string value)
        {
            return System.Web.HttpUtility.HtmlEncode(value);
        }
    }
}

namespace Microsoft.SharePoint.WebControls
{
    public class SPGridView : GridView
    {
        private object lastGroupValue;

        public bool AllowGrouping { get; set; }
        public string GroupField { get; set; }
        public bool DisplayGroupFieldName { get; set; }
        public string GroupFieldDisplayName { get; set; }

        protected override GridViewRow CreateRow(int rowIndex, int dataSourceIndex, DataControlRowType rowType, DataControlRowState rowState)
        {
            return new SPGridViewRow(rowIndex, dataSourceIndex, rowType, rowState);
        }

        protected override void OnRowCreated(GridViewRowEventArgs e)
        {
            SPGridViewRow row = (SPGridViewRow)e.Row;
            if (this.AllowGrouping && row.RowType == DataControlRowType.DataRow)
            {
                object value = DataBinder.GetPropertyValue(row.DataItem, this.GroupField);
                if (row.RowIndex == 0 || !Equals(value, this.lastGroupValue))
                {
                    row.HeaderText = value?.ToString();
                }
                this.lastGroupValue = value;
            }
            base.OnRowCreated(e);
        }
    }

    public class SPGridViewRow : GridViewRow
    {
        public SPGridViewRow(int rowIndex, int dataItemIndex, DataControlRowType rowType, DataControlRowState rowState)
            : base(rowIndex, dataItemIndex, rowType, rowState)
        {
        }

        public string HeaderText { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            if (this.HeaderText != null)
            {
                writer.Write("<tr><td colspan=\"" + this.Cells.Count + "\">" + this.HeaderText + "</td></tr>");
            }
            base.Render(writer);
        }
    }
}
