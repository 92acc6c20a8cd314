/*
 * Web part whose CreateEditorParts returns a single new MyEditor, with an ID built from the part's
 * own ID.
 */
using System.Web.UI.WebControls.WebParts;

namespace IxteVia
{
    public class WelleRioDirectory : WebPart
    {
        /// <summary>
        /// Static, so one value is shared by every instance.
        /// </summary>
        public static string licenseInfo = "";

        public override EditorPartCollection CreateEditorParts()
        {
            MyEditor editor = new MyEditor();
            editor.ID = this.ID + "_MyEditor";
            return new EditorPartCollection(new EditorPart[] { editor });
        }
    }
}
