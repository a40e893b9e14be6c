using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>
/// Code-behind with no controls or handlers of its own; all content comes from the markup.
/// </summary>
public class DefaultCS1 : System.Web.UI.Page
{
	private object designerPlaceholderDeclaration;

	public DefaultCS1()
	{
		// Handlers are wired in the constructor rather than by AutoEventWireup, so Page_Init and
		// Page_Load are not named by the markup.
		Page.Load += new System.EventHandler(Page_Load);
		Page.Init += new System.EventHandler(Page_Init);
	}

	private void Page_Init(object sender, System.EventArgs e)
	{
		//CODEGEN: This method call is required by the Web Form Designer
		//Do not modify it using the code editor.
		InitializeComponent();
	}

#region Web Form Designer generated code

	//NOTE: The following procedure is required by the Web Form Designer
	//It can be modified using the Web Form Designer.  
	//Do not modify it using the code editor.
	[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
	{

	}
#endregion

	private void Page_Load(object sender, System.EventArgs e)
	{
	}
}
