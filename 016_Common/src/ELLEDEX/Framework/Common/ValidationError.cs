using System;

namespace ELLEDEX.Framework.Common
{
    /// <summary>
	/// This class represents any error that was reported
	/// which would prevent an object from persisting to
	/// or updating of it's associated data store.
	/// </summary>
	[Serializable]
	public class ValidationError
	{
		/// <summary>
		/// Null when built with a null string, which then flows out through ToString.
		/// </summary>
		private string error;

		/// <summary>
		/// Constructor
		/// </summary>
		public ValidationError()
			: this( String.Empty )
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ValidationError( string error )
		{
			this.error = error;
		}

		/// <summary>
		/// Explains what the error is
		/// </summary>
		public string Error
		{
			get { return error; }
			set { error = value; }
		}

		/// <summary>
		/// Provides a convenient string representation of
		/// /this/ instance
		/// </summary>
		public override string ToString()
		{
			return error;
		}

	} // class ValidationError
} // namespace MM.Framework.Common
