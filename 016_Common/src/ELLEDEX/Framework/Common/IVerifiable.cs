namespace ELLEDEX.Framework.Common
{
    /// <summary>
	/// Provides a method for ensuring that an object is ready
	/// to be persisted to it's associated store, as well as know
	/// when the object is known to be valid
	/// </summary>
	public interface IVerifiable
	{
		/// <returns>
		/// Was validation tested and did the object pass?
		/// If the object was changed since marshalling then
		/// implementors of this interface should mark this
		/// property as false.
		/// </returns>
		bool Validated { get; }

		/// <summary>
		/// Front of process processing may know when far back of
		/// process will discover that we're about to write garbage
		/// to the next layer. Objects implementing this interface
		/// must tell the caller if they are ready.
		/// </summary>
		/// <returns>A collection of validation errors or an empty list of none</returns>
		ValidationErrors Validate();
	}
}
