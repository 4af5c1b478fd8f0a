using System;

namespace ELLEDEX.Framework.Common
{
    /// <summary>
	/// Used for serialization over the Web Service in order to represent null
	/// DateTimes.
	/// </summary>
	[Serializable]
	public class NullableDateTime
	{
		public NullableDateTime()
		{

		}

		public NullableDateTime( DateTime value )
		{
			currentValue = value;
		}

		/// <summary>
		/// Null means empty; both the default constructor and deserialisation without a value leave
		/// it so.
		/// </summary>
		private DateTime? currentValue = null;



		/// <summary>
		/// Returns true if value was ever set with any value.
		/// </summary>
		public bool HasValue
		{
			get
			{
				return currentValue.HasValue;
			}
		}



		public DateTime Value
		{
			get
			{
				// Throws InvalidOperationException when HasValue is false, so check HasValue
				// first.
				return currentValue.Value;
			}
			set
			{
				// Once set there is no way through this class to return to the empty state.
				currentValue = value;
			}
		}



		public static NullableDateTime Now
		{
			get
			{
				// Local time; use UtcNow when the value crosses time zones.
				return new NullableDateTime( DateTime.Now );
			}
		}



		public static NullableDateTime UtcNow
		{
			get
			{
				return new NullableDateTime( DateTime.UtcNow );
			}
		}



	}
}
