using System;
using System.Collections;

namespace ELLEDEX.Framework.Common
{
    /// <summary>
    /// This class represents a collection of ValueObject instances. In practice
    /// you'll want your subclasses to offer type-safe (yet unfortunately not
    /// as efficient) pass-through methods to return instances of your type.
    /// This class also provides helper methods for validation and change tracking.
    /// </summary>
    [Serializable]
    public abstract class ValueObjectCollection : IModifiable, IVerifiable
    {
        /// <summary>
        /// Cleared by Clear and RemoveAt; adding items goes through Collection, which does not
        /// reset it.
        /// </summary>
        protected bool validated = false;

        /// <summary>
        /// Starts true, so a new collection counts as changed until MarkUnchanged.
        /// </summary>
        protected bool wasChanged = true;

        public abstract ArrayList Collection
        {
            get;
            set;
        }

        /// <summary>
		/// Each concrete subclass must implement this so we may return
		/// unique instances.
		/// </summary>
		public abstract object Clone();

		/// <summary>
		/// This property allows callers to ascertain of /this/ object was
		/// changed so that that they may persist it. Checks if /this/ was
		/// changed or if any contained item has changed (which should
		/// notify us, its parent object, that we also changed since we
		/// always tell our parent about changes we are told about from
		/// our kids).
		/// </summary>
		public bool WasChanged
		{
			get
			{
				if (wasChanged)
					return true;

				// Every item must implement IModifiable or the cast throws InvalidCastException.
				foreach (IModifiable vo in Collection)
				{
					if (vo.WasChanged)
						return true;
				}

				return false;
			}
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
		/// The number of ValueObjects (not unique objects) this container holds
		/// </summary>
		public int Count
		{
			get { return Collection.Count; }
		}

		/// <summary>
		/// This is the main method we offer. Assuming we weren't already
		/// validated, we enumerate each ValueObject and call each ones Validate
		/// method (or add errors ourself).
		/// </summary>
		/// <returns>validation errors, if they exist</returns>
		public ValidationErrors Validate()
		{
			ValidationErrors errors = new ValidationErrors();
			// When already validated, an empty result is returned without checking items, so
			// changes made directly to items after that are missed.
			if (validated)
				return errors;

			// Every item must implement IVerifiable; items that already report Validated are
			// skipped.
			foreach (IVerifiable vo in Collection)
			{
				// Set by the child's Validate() method.
				// If we're already validated, we move on
				if (vo.Validated)
					continue;
				// A child that has no errors may return an empty collection; Add also accepts
				// null.
				errors.Add( vo.Validate() );
			}

			//if there were errors, we are now by default 'Not Validated'
			validated = (errors.Count == 0);

			return errors;
		}

		/// <summary>
		/// Marks /this/ collection and every contained object as unchanged.
		/// </summary>
		public void MarkUnchanged()
		{
			// Resets the collection first and then each child, so WasChanged reads false only
			// after all of them have been reset.
			wasChanged = false;
			foreach (IModifiable kid in Collection)
				kid.MarkUnchanged();
		}

		/// <summary>
		/// Removes all contained objects from the C# collection we hold
		/// and resizes the collection to 0 elements.
		/// </summary>
		public void Clear()
		{
			// An empty collection is left unchanged, so clearing it does not flag a change.
			if (Collection.Count > 0)
			{
				wasChanged	= true;
				validated	= false;
				Collection.Clear();
				// Releases the spare capacity left after clearing.
				Collection.TrimToSize();
			}
		}

		public void RemoveAt( int index )
		{
			// Flags are set before the removal, so a bad index still leaves the collection marked
			// changed and unvalidated.
			wasChanged	= true;
			validated	= false;
			Collection.RemoveAt( index );
		}

		/// <returns>
		/// An enumerator that can be used to iterate through the collection.
		/// </returns>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return Collection.GetEnumerator();
		}

	} // class ValueObjectCollection
} // namespace MM.Framework.Common
