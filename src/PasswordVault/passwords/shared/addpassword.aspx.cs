using System.IO;
using System.Web.UI;

public partial class passwords_shared_addpassword : Page {
    // Mono's Control lacks this property, which the generated page sets.
    public ValidateRequestMode ValidateRequestMode { get; set; }

    protected void Page_Load(object sender, System.EventArgs e) {
        if (Request.HttpMethod != "POST") return;
        File.AppendAllText(MapPath("~/App_Data/shared.txt"), Request.Form["Name"] + "\t" + Request.Form["Password"] + "\n");
        Controls.Add(new LiteralControl("Password added."));
    }
}
