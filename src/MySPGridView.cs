using System;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI;
using Microsoft.SharePoint.Utilities;

namespace IxteVia
{
    /// <summary>
    /// Rewrites the header text of grouped data rows after the base grid builds each row.
    /// </summary>
    public class MySPGridView : SPGridView
    {
        protected override void OnRowCreated(GridViewRowEventArgs args)
        {
            base.OnRowCreated(args);

            if (args.Row.RowType == DataControlRowType.DataRow)
            {
                if (!this.AllowGrouping)
                {
                    return;
                }

                // Reads the grouping field from the bound item; a null value leaves the base
                // header unchanged.
                object groupValue = DataBinder.GetPropertyValue(args.Row.DataItem, this.GroupField);
                string groupHeaderValue = string.Empty;

                if (groupValue == null)
                {
                    return;
                }

                // Only SPGridViewRow instances that already carry a non-null HeaderText are
                // rewritten.
                SPGridViewRow row = args.Row as SPGridViewRow;

                if (row == null)
                {
                    return;
                }
                else if (row.HeaderText != null)
                {
                    groupHeaderValue = groupValue.ToString();

                    // A value like "12;#Sales" becomes "Sales"; a separator at index 0 is kept
                    // because the check needs a positive index.
                    int indexOfTerm = groupHeaderValue.IndexOf(";#");
                    if (indexOfTerm > 0)
                    {
                        groupHeaderValue = groupHeaderValue.Substring(indexOfTerm + 2);
                    }

                    // Encoding the value here means markup in the data is shown as text in the
                    // header.
                    groupHeaderValue = SPHttpUtility.HtmlEncode(groupHeaderValue);

                    if (this.DisplayGroupFieldName)
                    {
                        if (!string.IsNullOrEmpty(this.GroupFieldDisplayName))
                        {
                            row.HeaderText = SPHttpUtility.HtmlEncode(this.GroupFieldDisplayName);
                        }
                        else
                        {
                            row.HeaderText = SPHttpUtility.HtmlEncode(this.GroupField);
                        }

                        // With display name "Department" and value "Sales", the header reads
                        // "Department : Sales".
                        row.HeaderText = row.HeaderText + " : " + groupHeaderValue;
                    }
                    else
                    {
                        // Without the field label, the header is only the encoded value.
                        row.HeaderText = groupHeaderValue;
                    }
                }
            }
        }
    }
}
