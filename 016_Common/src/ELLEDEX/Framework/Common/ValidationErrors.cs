using System;
using System.Collections;
using System.Collections.Generic;

namespace ELLEDEX.Framework.Common
{
	/// <summary>
	/// This class represents a collection of validation error strings and it offers
	/// convenience methods
	/// </summary>
	[Serializable]
	public class ValidationErrors : IEnumerable
	{
		#region members

		/// <summary>
		/// Stores the generic collection of validation error strings
		/// </summary>
		private GenericCollection<ValidationError> errors = new GenericCollection<ValidationError>();

		#endregion

		#region constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public ValidationErrors()
		{
		}

		/// <summary>
		/// Constructs another instance of a ValidationErrors object.
		/// Merely invokes Add( errors ).
		/// </summary>
		/// <param name="errors">May be null</param>
		public ValidationErrors( ValidationErrors errors )
		{
			// Null is accepted here and yields an empty collection.
			Add( errors );
		}

		#endregion

		#region properties

		/// <summary>
		/// Returns the number of validation errors stored.
		/// </summary>
		public int Count
		{
			get { return errors.Count; }
		}

		#endregion

		#region methods

		/// <summary>
		/// Clear the list of validation errors
		/// </summary>
		public void Clear()
		{
			errors.Clear();
		}

		/// <summary>
		/// Adds a ValidationError object
		/// </summary>
		/// <param name="error">Must not be null</param>
		public void Add( ValidationError error )
		{
			// Null is not rejected here; a null entry would make ToString throw.
			errors.Add( error );
		}

		/// <summary>
		/// Converts the provided string into a
		/// ValidationError object and adds it to the
		/// collection.
		/// </summary>
		/// <param name="error">The content of the error</param>
		public void Add( string error )
		{
			errors.Add( new ValidationError( error ) );
		}


		/// <summary>
		/// Iterates the provided error collection and adds
		/// each item to this collection. It does NOT insist
		/// that each error string be unique.
		/// </summary>
		/// <param name="errors">May be null</param>
		public void Add( ValidationErrors errors )
		{
			if (errors == null)
				return;

			// The errors are added one by one, so the same error objects end up shared by both
			// collections.
			foreach (ValidationError error in errors)
				Add( error );
		}

		/// <summary>
		/// Exposes /this/ as holding a validation error collection.
		/// </summary>
		/// <returns>
		/// An enumerator that can be used to iterate through the
		/// collection of validation errors
		/// </returns>
		public IEnumerator GetEnumerator()
		{
			// Non-generic enumerator; items must be cast to ValidationError.
			return errors.GetEnumerator();
		}

		/// <summary>
		/// Provides a string representation of /this/ instance
		/// which really just concatenates all of the contained
		/// errors in a string seperated by newline characters
		/// </summary>
		public override string ToString()
		{
			// The separator goes only between entries: three errors give three lines with no
			// trailing newline, and no errors give an empty string.
			string errorString = string.Empty;
			foreach (ValidationError error in errors)
			{
				if (errorString.Length > 0)
					errorString += Environment.NewLine;

				// Repeated string concatenation grows quadratically with the number of errors.
				errorString += error.ToString();
			}

			return errorString;
		}

		#endregion

	} // class ValidationErrors
} // namespace MM.Framework.Common
