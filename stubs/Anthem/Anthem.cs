// Stand-in for the Anthem AJAX library, which no registry serves: only the members the site calls.
// With no callbacks here every event is a full postback, so a registered script runs when the page comes back.
using System;
using System.Web;
using System.Web.UI;

namespace Anthem
{
    public static class Manager
    {
        public static void RegisterClientScriptBlock(Type type, string key, string script, bool addScriptTags)
        {
            RegisterStartupScript(type, key, script, true);
        }

        public static void RegisterStartupScript(Type type, string key, string script, bool addScriptTags)
        {
            ((Page)HttpContext.Current.Handler).ClientScript.RegisterStartupScript(type, key, script, addScriptTags);
        }
    }

    public class PlaceHolder : System.Web.UI.WebControls.PlaceHolder
    {
    }

    public class TextBox : System.Web.UI.WebControls.TextBox
    {
        public bool UpdateAfterCallBack { get; set; }
    }

    public class Calendar : System.Web.UI.WebControls.Calendar
    {
        public bool UpdateAfterCallBack { get; set; }
    }
}
