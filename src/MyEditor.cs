/*
 * Supplies a web part editor pane that edits no properties: it writes a fixed credit line, a
 * details link and, when set, the shared license text from WelleRioDirectory, while sync and apply
 * do nothing.
 */
using System;
using System.Data.SqlClient;
using Microsoft.SharePoint;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using System.Web.UI.WebControls;
using Microsoft.SharePoint.WebControls;


namespace IxteVia
{
    public class MyEditor : EditorPart
    {
        protected override void RenderContents(System.Web.UI.HtmlTextWriter writer)
        {
            writer.Write("&nbsp;&copy; 2015 <a href='http://www.contoso.example/sharepoint' title='Contoso Software Sharepoint Homepage'>CONTOSO SOFTWARE LTD</a>");
            writer.Write("<br><span style='color:gray'>&nbsp;&nbsp;Version 1.2.12</span>");
            writer.Write("&nbsp;&nbsp;<a href='http://www.contoso.example/apps/page.asp?Q=5785' target=_blank>(Details..)</a>");
            // The green license line is written only when licenseInfo differs from the empty
            // string.
            if (WelleRioDirectory.licenseInfo != "")
            {
                writer.Write("<br/>&nbsp;<font color=green>" + WelleRioDirectory.licenseInfo + "</font>");
            }
        }
        public override void SyncChanges()
        {
        }

        public override bool ApplyChanges()
        {
            // Reports success to the host although nothing is read from the pane.
            return true;
        }
    }
}
