using System;
using System.Collections.Generic;

namespace ELLEDEX.Framework.Common
{
    /// <summary>
	/// This class represents any type of lookup
	/// and it's instances.
	/// </summary>
	[Serializable]
	public abstract class Lookup
	{
		private int identifier;
		private string name;
		private string description;
		private bool system;
		private bool hierarchical;
		/// <summary>
		/// Kept private and exposed only as a copy, so callers cannot add or remove instances
		/// except through AddInstance and ClearInstances.
		/// </summary>
		private List<LookupInstance> instances = new List<LookupInstance>();

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="identifier">Unique identifcation number</param>
		/// <param name="name">The name of the lookup (ex. State)</param>
		/// <param name="description">A description of the lookup</param>
		/// <param name="system">If this lookup belongs to framework</param>
		/// <param name="hierarchical">
		/// If the instances of this lookup have a hierarchical
		/// relationship for instances.
		/// </param>
		public Lookup( int identifier, string name, string description,
			bool system, bool hierarchical )
		{
			this.identifier = identifier;
			this.name = name;
			this.description = description;
			this.system = system;
			this.hierarchical = hierarchical;
		}

		/// <summary>
		/// Retrieves the unique identifcation number
		/// </summary>
		public int Identifier
		{
			get { return identifier; }
		}

		/// <summary>
		/// Retrieves the name of the lookup
		/// </summary>
		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// A description of this lookup
		/// </summary>
		public string Description
		{
			get { return description; }
		}

		/// <summary>
		/// The lookup was provided in the main framework.
		/// This flag simply tells the user.
		/// </summary>
		public bool System
		{
			get { return system; }
		}

		/// <summary>
		/// If the instances do not follow any specific
		/// hierarchal pattern this flag is false.
		/// </summary>
		public bool Hierarchical
		{
			get { return hierarchical; }
		}

		/// <summary>
		/// Retrieves the instances of this lookup
		/// </summary>
		public LookupInstance[] Instances
		{
			// Returns a fresh array on every call; changes to the array do not reach the lookup,
			// and repeated calls in a loop copy the list each time.
			get { return instances.ToArray(); }
		}

		/// <summary>
		/// Adds an instance to the lookup
		/// </summary>
		/// <param name="instance">The instance to add</param>
		public void AddInstance( LookupInstance instance )
		{
			// Contains uses LookupInstance.Equals, so a second instance with the same id and the
			// same lookup identifier is silently ignored.
			if (!instances.Contains( instance ))
				instances.Add( instance );
		}

		/// <summary>
		/// Removes all instances from this lookup
		/// </summary>
		public void ClearInstances()
		{
			instances.Clear();
		}

		/// <summary>
		/// Tries to retrieve an instance from /this/ lookup
		/// based on the id matching.
		/// </summary>
		/// <param name="id">The id of the look up instance</param>
		/// <returns>The lookup instace or null on error</returns>
		public LookupInstance Parse( int id )
		{
			// Linear scan in insertion order; with duplicate ids the first match wins, though
			// AddInstance prevents duplicates that compare equal.
			foreach (LookupInstance i in instances)
			{
				if (i.ID == id)
					return i;
			}

			// Null here means no instance with that id, not a failure; callers must check before
			// use.
			return null;
		}

		/// <summary>
		/// Compares the identifcation number of /this/ lookup
		/// with @obj
		/// </summary>
		/// <param name="obj">The object with which we are comparing (Lookup)
		/// </param>
		/// <returns>True if obj is a lookup and /this/.Identifier == obj.Identifier
		/// </returns>
		public override bool Equals( object obj )
		{
			Lookup rhs = obj as Lookup;

			if (rhs == null)
				return false;

			// Only the identifier decides equality; name, description and instances are ignored,
			// so two differently loaded copies compare equal.
			return rhs.identifier == identifier;
		}

		/// <summary>
		/// Provides a numeric hashcode based on
		/// the identifcation number of this lookup
		/// </summary>
		public override int GetHashCode()
		{
			// Must stay consistent with Equals, which compares only the identifier.
			return identifier;
		}

	}// class Lookup
} // namespace MM.Framework.Common
