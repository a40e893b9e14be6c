/*
 * Shows seasonal header and footer images inside a calendar's templates, chosen by the month the
 * calendar is showing. On each load, Page_Load finds two Literal controls inside the calendar and
 * fills them for the current view. When the calendar's default view changes, the handler runs the
 * same ProcessImages step with the new view. The RadCalendar1 property setter moves the
 * DefaultViewChanged subscription onto whatever control is assigned. ProcessImages writes to the
 * literals that Page_Load looks up, so Page_Load must run first; the constructor leaves them null.
 */
using System;
using System.Runtime.CompilerServices;
using Telerik.WebControls.Base.Calendar.Events;
using Telerik.WebControls.Base.Calendar;
using System.Web.UI.WebControls;

namespace Telerik.CalendarExamplesVB.Design.CustomHeaderAndFooter
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
		// Fields
		[AccessedThroughProperty("RadCalendar1")]
		private Telerik.WebControls.RadCalendar _RadCalendar1;
		private Literal _headerImage;
		private Literal _footerImage;
		/// <summary>
		/// Format for the image tag: {0} takes the image path and {1} takes the alt text.
		/// </summary>
		private string imageStr;

		// Methods
		public DefaultVB()
		{
			this.Load += new EventHandler(Page_Load);
			_headerImage = null;
			_footerImage = null;
			imageStr = "<img src=\"{0}\" alt=\"{1}\" />";
		}

		private void RadCalendar1_DefaultViewChanged(object sender, DefaultViewChangedEventArgs e)
		{
			ProcessImages(e.NewView);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			// If no control has this ID, FindControl yields null and the later Text assignment
			// throws. A control of another type makes the cast throw InvalidCastException.
			_headerImage = (Literal)RadCalendar1.FindControl("HeaderImage");
			_footerImage = (Literal)RadCalendar1.FindControl("FooterImage");
			ProcessImages(RadCalendar1.CalendarView);
		}

		private void ProcessImages(CalendarView inputView)
		{
			// The direct cast throws if the view passed in is not a MonthView.
			MonthView view = (MonthView)inputView;
			// Months are grouped in threes, and December goes with January and February. For
			// example, a view starting in February gives 2, which picks the winter images. A month
			// is always 1 to 12, so one branch always runs.
			switch (view.MonthStartDate.Month)
			{
				case 1:
				case 2:
				case 12:
					this._headerImage.Text = string.Format(this.imageStr, "ExampleFiles/winter_header.gif", "changing the header template");
					this._footerImage.Text = string.Format(this.imageStr, "ExampleFiles/winter_footer.gif", "changing the footer template");
					break;
				case 3:
				case 4:
				case 5:
					this._headerImage.Text = string.Format(this.imageStr, "ExampleFiles/spring_header.gif", "changing the header template");
					this._footerImage.Text = string.Format(this.imageStr, "ExampleFiles/spring_footer.gif", "changing the footer template");
					break;
				case 6:
				case 7:
				case 8:
					this._headerImage.Text = string.Format(this.imageStr, "ExampleFiles/summer_header.gif", "changing the header template");
					this._footerImage.Text = string.Format(this.imageStr, "ExampleFiles/summer_footer.gif", "changing the footer template");
					break;
				case 9:
				case 10:
				case 11:
					this._headerImage.Text = string.Format(this.imageStr, "ExampleFiles/fall_header.gif", "changing the header template");
					this._footerImage.Text = string.Format(this.imageStr, "ExampleFiles/fall_footer.gif", "changing the footer template");
					break;
			}
		}

		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{

		}

		protected virtual Telerik.WebControls.RadCalendar RadCalendar1
		{
			get
			{
				return _RadCalendar1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The old control is unhooked before the field is replaced, so a control that is
				// swapped out no longer calls this page.
				if (_RadCalendar1 != null)
				{
					_RadCalendar1.DefaultViewChanged -= new DefaultViewChangedEventHandler(this.RadCalendar1_DefaultViewChanged);
				}
				_RadCalendar1 = value;
				if (_RadCalendar1 != null)
				{
					_RadCalendar1.DefaultViewChanged += new DefaultViewChangedEventHandler(this.RadCalendar1_DefaultViewChanged);
				}
			}
		}
	}
}
