using System;

namespace ELLEDEX.Framework.Common
{
    /// <summary>
    /// Serves as a 'Value Object' or 'Data Transfer Object'.
    /// A 'Value Object' uses programming by intention as opposed to
    /// 'Smart Barbie Syndrome' which is why there are public methods
    /// that modify the internals of this object. However, we keep
    /// track of whether the object was changed - which is really
    /// useful when marshalling checks if the object was changed.
    /// This class offers some basic methods that all 'Value Objects' should
    /// include.
    /// </summary>
    [Serializable]
    public abstract class ValueObject : ICloneable, IModifiable, IVerifiable
    {
        /// <summary>
        /// Has Validate( ) been called? If so, and the 'result'
        /// was that the object was valid, we set to true. If the
        /// object is modified, we set this to false.
        /// </summary>
        protected bool validated = false;

        /// <summary>
        /// True on creation, so a new object counts as changed until MarkUnchanged is called.
        /// </summary>
        protected bool wasChanged = true;

        /// <summary>
		/// This getter must be present, but is defined in [%var%]Base
		/// and [%var%] next level subclasses because this second level
		/// of inheritance has access to the fields of the object.
		/// </summary>
		public abstract bool WasChanged
		{
			get;
		}

        /// <summary>
		/// Returns whether the client data has been validated,
		/// meaning that Validate() has been called and the 'validity'
		/// was noted.
		/// </summary>
		public bool Validated
		{
			get { return validated; }
		}

        /// <summary>
		/// Each object must ensure that validation
		/// is invoked at every level of the objection
		/// hierarchy (all read/write properties).
		/// If error is encountered, return errors
		/// immediately without checking remaining
		/// properties.
		/// </summary>
		/// <returns>
		/// Any detected validation errors and
		/// an empty collection of no errors
		/// </returns>
		public abstract ValidationErrors Validate();


        /// <summary>
		/// Implementing ICloneable allows upper layers to
		/// easily copy objects for querying.
		/// This method is really a stub which should really call into
		/// the actual Clone() method implemented by the base objects.
		/// This code in the base must replace it's own data with a new
		/// cloned child object and then call for a base class instance.
		/// </summary>
		public abstract object Clone();


        /// <summary>
		/// The object instance
		/// provides this method which allows callers to reset the wasChanged
		/// flag. This is really useful during the Marshalling phase.
		/// </summary>
		public void MarkUnchanged()
		{
			// Resets only this flag; validated is left as it is.
			wasChanged = false;
		}

    }    
}
