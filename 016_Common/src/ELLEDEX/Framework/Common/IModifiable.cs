namespace ELLEDEX.Framework.Common
{
    /// <summary>
	/// Adds an interface an object can implement in order to
	/// support front of processes knowing whether the object was
	/// modified at the end of the 'marshalling' process. In addition
	/// to the 'was changed' property method (which we don't seem to
	/// need a separate interface for), users also require some method
	/// to allow them to unset the flag. Thus, we add it here, too.
	/// </summary>
	public interface IModifiable
	{
		/// <returns>
		/// True if the object was changed at some point in the past
		/// since the point of instantiation or we implicitly refer
		/// to marshalling.
		/// </returns>
		bool WasChanged { get;}

		/// <summary>
		/// If your front of process marshalling layer uses
		/// the 'Was Changed' property then it would be useful
		/// to also mark objects as unchanged after completely
		/// marsahlling the object.
		/// </summary>
		void MarkUnchanged();
	}
}
