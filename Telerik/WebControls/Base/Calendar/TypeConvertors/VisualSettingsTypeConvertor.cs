/*
 * Lists visual settings IDs as suggested values for a property. GetStandardValues finds the
 * VisualSettings collection either through a RadCalendarDay's parent calendar or directly from a
 * RadCalendar, and returns an empty entry followed by each ID.
 */
using System.ComponentModel;
using System.Collections;
using System.Globalization;
using System.Drawing.Design;

namespace Telerik.WebControls.Base.Calendar.TypeConvertors
{
	/// <summary>
	/// Offers the IDs of the parent calendar's visual settings as standard values.
	/// </summary>
	public class VisualSettingsTypeConvertor : TypeConverter
	{

		#region Constructors
		
			public VisualSettingsTypeConvertor()
			{

			}

		#endregion


		#region ITypeConvertor methods

			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				ArrayList values = new ArrayList();
				
				RadCalendarDay day = null;

				Telerik.WebControls.Base.Calendar.Collections.VisualSettingsCollection collection=null;

				// Without a full context, no list is built and null is returned, even though
				// GetStandardValuesSupported still reports true.
				if (null != context && null != context.Instance && null != context.PropertyDescriptor)
				{
					if (context.Instance is RadCalendarDay)
					{
						day = (RadCalendarDay)context.Instance;
						if (null != day.ParentCalendar)
						{
							collection = day.ParentCalendar.VisualSettings;
						}
					}
					else if (context.Instance is RadCalendar)
					{
						collection = ((RadCalendar)context.Instance).VisualSettings;
					}




					// The empty string is added first, so a blank choice exists even when no
					// collection is found; a day with no parent calendar yields just "".
					values.Add( "");

					if (null != collection)
					{
						for (int i = 0; i < collection.Count; i++)
						{
							values.Add(collection[i].ID);
						}
					}

					return new TypeConverter.StandardValuesCollection(values);
				}

				return null;
			}


			/// <summary>
			/// False lets values outside the list be typed in.
			/// </summary>
			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
			{
				return false;
			}


			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}

		#endregion


	}
}
