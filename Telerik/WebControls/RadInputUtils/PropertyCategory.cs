using System;

namespace Telerik.WebControls.RadInputUtils
{
	/// <summary>
	/// RadInput property categories.
	/// </summary>
	public class PropertyCategory
	{
		#region FIELDS
		/// <summary>
		/// Appearance category.
		/// </summary>
		public const string Appearance = "Appearance";

		/// <summary>
		/// Behavior category.
		/// </summary>
		public const string Behavior = "Behavior";

		/// <summary>
		/// Data category.
		/// </summary>
		public const string Data = "Data";

		/// <summary>
		/// Layout category.
		/// </summary>
		public const string Layout = "Layout";

		/// <summary>
		/// Misc category.
		/// </summary>
		public const string Misc = "Misc";
		
		/// <summary>
		/// Licensing category.
		/// </summary>
		public const string Licensing = "Licensing";
		
		/// <summary>
		/// Effects category.
		/// </summary>
		public const string Effects = "Effects";
		
		/// <summary>
		/// Action category.
		/// </summary>
		public const string Action = "Action";

        /// <summary>
        /// Client-side events category.
        /// </summary>
        public const string ClientSideEvents = "Client-side events";
		#endregion
	}
}
