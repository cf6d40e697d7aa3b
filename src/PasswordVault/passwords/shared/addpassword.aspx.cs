/*
 * On POST, stores a name and its MachineKey-protected password as one tab-separated line in
 * App_Data/shared.txt, then shows a confirmation.
 */
using System.IO;
using System.Web.UI;

public partial class passwords_shared_addpassword : Page {
    // Not in Mono's Control.
    public ValidateRequestMode ValidateRequestMode { get; set; }

    protected void Page_Load(object sender, System.EventArgs e) {
        if (Request.HttpMethod != "POST") return;
        // Locking Application serializes concurrent appends; URL-encoding and base64 keep tabs and
        // newlines out of both fields, so each record stays one line.
        lock (Application) File.AppendAllText(MapPath("~/App_Data/shared.txt"), Server.UrlEncode(Request.Form["Name"]) + "\t" + System.Convert.ToBase64String(System.Web.Security.MachineKey.Protect(System.Text.Encoding.UTF8.GetBytes(Request.Form["Password"]))) + "\n");
        Controls.Add(new LiteralControl("Password added."));
    }
}
