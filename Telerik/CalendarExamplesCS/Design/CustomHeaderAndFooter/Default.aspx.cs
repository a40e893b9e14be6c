/*
 * Shows seasonal header and footer images on a calendar, chosen by the month the calendar is
 * showing. On every request Page_Load finds two Literal controls inside RadCalendar1, keeps them
 * in fields and fills them for the current view. When the user moves to another month, the
 * DefaultViewChanged handler refills the same Literals for the new view. ASP.NET raises control
 * events after Load, so the handler can rely on the fields that Page_Load has already set.
 */
using System;
using System.Web.UI.WebControls;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Events;
using Telerik.WebControls;
using Telerik.QuickStart;

namespace Telerik.CalendarExamplesCS.Design.CustomHeaderAndFooter
{
	#region CustomHeaderAndFooter C# class
	public class DefaultCS :  XhtmlPage
	{
		
		protected Telerik.WebControls.RadCalendar RadCalendar1;

		#region Page Load event hadlers

		private void Page_Load(object sender, System.EventArgs e)
		{
			// FindControl looks up these IDs in RadCalendar1's own controls, so the calendar
			// markup must contain Literals with exactly these IDs.
			_headerImage=(Literal)RadCalendar1.FindControl("HeaderImage");                        
			_footerImage=(Literal)RadCalendar1.FindControl("FooterImage");                        
			ProcessImages(RadCalendar1.CalendarView);
		}
		#endregion
		
		#region Other methods

		/// <summary>
		/// Picks the image pair by the month of the view's first day. For example, a view starting
		/// in March (month 3) gets spring_header.gif and spring_footer.gif. Months 12, 1 and 2 map
		/// to winter.
		/// </summary>
		private void ProcessImages(CalendarView inputView)
		{
			// The cast throws if the calendar passes a view that is not a MonthView.
			MonthView view = (MonthView) inputView;

			switch (view.MonthStartDate.Month)
			{
				case 1 :
				case 2 :
				case 12 :
					_headerImage.Text=string.Format(this.imageStr,"ExampleFiles/winter_header.gif","changing the header template");
					_footerImage.Text=string.Format(this.imageStr,"ExampleFiles/winter_footer.gif","changing the footer template");
					break;
					
				case 3 :
				case 4 :
				case 5 :
					_headerImage.Text=string.Format(this.imageStr,"ExampleFiles/spring_header.gif","changing the header template");
					_footerImage.Text=string.Format(this.imageStr,"ExampleFiles/spring_footer.gif","changing the footer template");
					break;
					
				case 6 :
				case 7 :
				case 8 :
					_headerImage.Text=string.Format(this.imageStr,"ExampleFiles/summer_header.gif","changing the header template");
					_footerImage.Text=string.Format(this.imageStr,"ExampleFiles/summer_footer.gif","changing the footer template");
					break;
					
				case 9 :
				case 10 :
				case 11 :
					_headerImage.Text=string.Format(this.imageStr,"ExampleFiles/fall_header.gif","changing the header template");
					_footerImage.Text=string.Format(this.imageStr,"ExampleFiles/fall_footer.gif","changing the footer template");
					break;
					
				// Month values run from 1 to 12, so this branch leaves both Literals unchanged.
				default:
					break;
			}
		}

		#endregion
		
		#region Custom Events

		private void RadCalendar1_DefaultViewChanged(object sender, Telerik.WebControls.Base.Calendar.Events.DefaultViewChangedEventArgs e)
		{
			ProcessImages(e.NewView);
		}

		/// <summary>
		/// Both stay null until Page_Load assigns them.
		/// </summary>
		private Literal _headerImage=null;
		private Literal _footerImage=null;

		/// <summary>
		/// {0} is the image path and {1} the alt text; the resulting img tag becomes the Literal's
		/// Text.
		/// </summary>
		private string imageStr="<img src=\"{0}\" alt=\"{1}\" />";
		

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
        }

        #endregion
#endregion

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.RadCalendar1.DefaultViewChanged += new Telerik.WebControls.Base.Calendar.Events.DefaultViewChangedEventHandler(this.RadCalendar1_DefaultViewChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
	}
	#endregion
}
