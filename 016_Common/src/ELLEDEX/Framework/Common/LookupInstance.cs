using System;
using System.Collections.Generic;

namespace ELLEDEX.Framework.Common
{
    /// <summary>
	/// An instance of a lookup
	/// </summary>
	[Serializable]
	public abstract class LookupInstance
	{
		/// <summary>
		/// Never null after construction, which Equals relies on when it calls lookup.Equals.
		/// </summary>
		private Lookup lookup;
		private int id;
		private LookupInstance parentInstance;
		private string text;
		private string description;
		private bool active;
		/// <summary>
		/// Children are not linked to parentInstance automatically; the caller must set both sides
		/// of the hierarchy.
		/// </summary>
		private List<LookupInstance> childInstances = new List<LookupInstance>();

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="lookup">The lookup identifier of instance</param>
		/// <param name="id">The unique identifier of instance</param>
		/// <param name="parentInstance">
		/// This instance's parent instance if there is a hierarchical
		/// structure to the lookup instances
		/// </param>
		/// <param name="text">A descriptive name for the instance (ex. One Bed Room)</param>
		/// <param name="description">A description of the lookup instance</param>
		/// <param name="active">Indicates if the function is in active use</param>
		public LookupInstance( Lookup lookup,
			int id, LookupInstance parentInstance, string text,
			string description, bool active )
		{
			// Checked first so no half-built instance exists without a lookup.
			if (lookup == null)
				throw new ConfigurationFatalException( "Lookup cannot be null" );

			this.lookup = lookup;
			this.id = id;
			this.parentInstance = parentInstance;
			this.text = text;
			this.description = description;
			this.active = active;
		}

		/// <summary>
		/// The identifier of the associated lookup
		/// </summary>
		public Lookup LookupIdentifier
		{
			get { return lookup; }
		}

		/// <summary>
		/// The unique identifier of the instance
		/// </summary>
		public int ID
		{
			get { return id; }
		}

		/// <summary>
		/// The parent identifier of the instance
		/// </summary>
		public LookupInstance ParentInstance
		{
			get { return parentInstance; }
		}

		/// <summary>
		/// A descriptive identifier of the instance
		/// </summary>
		public string Text
		{
			get { return text; }
		}

		/// <summary>
		/// A description of the lookup instance which better
		/// identifies the instance preferably with no reference
		/// or knowledge of the associated lookup
		/// </summary>
		public string Description
		{
			get { return description; }
		}

		/// <summary>
		/// Indicates if the instance is a valid instance
		/// when performing queries on the associated lookup
		/// </summary>
		public bool Active
		{
			get { return active; }
		}

		/// <summary>
		/// The child instances of /this/ instance
		/// </summary>
		public LookupInstance[] ChildInstances
		{
			// A copy, like Lookup.Instances; edits to the returned array are not kept.
			get { return childInstances.ToArray(); }
		}

		/// <summary>
		/// Adds another child instance to /this/ instance
		/// </summary>
		/// <param name="childInstance">The child instance to add</param>
		public void AddInstance( LookupInstance childInstance )
		{
			// Duplicate children, by id and lookup identifier, are ignored.
			if (!childInstances.Contains( childInstance ))
				childInstances.Add( childInstance );
		}

		/// <summary>
		/// Clears all child instances from /this/ instance
		/// </summary>
		public void ClearInstances()
		{
			childInstances.Clear();
		}

		/// <summary>
		/// Provides a string representation of the instance
		/// which is the Text instance variable
		/// </summary>
		public override string ToString()
		{
			// May return null when the instance was built with null text.
			return text;
		}

		/// <summary>
		/// Compares the identifier of /this/ instance and the
		/// identifier of /this/.Identifier instance to @obj
		/// </summary>
		/// <param name="obj">The LookupInstance to compare with /this/ instance</param>
		/// <returns>Whether @obj is equal to /this/ instance</returns>
		public override bool Equals( object obj )
		{
			LookupInstance rhs = obj as LookupInstance;
			if (rhs == null)
				return false;

			// Two instances are equal only when the id and the owning lookup identifier both
			// match, so id 5 in one lookup differs from id 5 in another.
			return rhs.id == id && rhs.lookup.Equals( lookup );
		}

		/// <summary>
		/// Provides a hashcode based on /this/ instances id instance variable
		/// </summary>
		public override int GetHashCode()
		{
			// Hashes on id alone; equal objects still share a hash, and instances with the same id
			// in different lookups simply collide.
			return id;
		}

	} // class LookupInstance
} // namespace MM.Framework.Common
