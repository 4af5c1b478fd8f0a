/*
 * Keeps a stack of context objects of type T in the remoting CallContext for each logical call
 * flow, so a value set by UseContext reaches async continuations and child tasks. UseContext
 * pushes a value and returns a scope whose Dispose pops it, so scopes must be disposed in reverse
 * order of creation. GetContextObject reads the top of the stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;

using RalleZa.Common.Threading;


/// <inheritdoc cref="IAsyncContextService{T}"/>
sealed class CallContextService<T> : IAsyncContextService<T>
{
	#region IAsyncContextService

	/// <inheritdoc cref="IAsyncContextService{T}"/>
	public T GetContextObject() => (T)PeekContextObject();

	/// <inheritdoc cref="IAsyncContextService{T}"/>
	public IDisposable UseContext(T context) => UseContext((object)context);

	#endregion

	#region Methods

	static object PeekContextObject()
	{
		// No stored stack, or an empty one, means no scope is active in this flow, and null is
		// returned.
		var value = CallContext.LogicalGetData(ContextKey) as Stack<object>;
		if (value == null || value.Count == 0)
		{
			return null;
		}

		return value.Peek();
	}

	static IDisposable UseContext(object context)
	{
		SetContextObject(context ?? throw new ArgumentNullException(nameof(context)));
		return new ContextScope();
	}

	static void SetContextObject(object context)
	{
		var value = CallContext.LogicalGetData(ContextKey) as Stack<object>;
		// Each change works on a private copy, so flows sharing the stored reference stay apart.
		value = value != null ? new Stack<object>(value.Reverse()) : context != null ? new Stack<object>() : null;
		if (value != null)
		{
			CallContext.LogicalSetData(ContextKey, value);
		}

		if (context == null)
		{
			if (value != null && value.Count > 0)
			{
				value.Pop();
			}
		}
		else
		{
			value.Push(context);
		}
	}

	#endregion

	#region Fields

	/// <summary>
	/// The field is static in a generic class, so each T gets its own random key and its own stack.
	/// </summary>
	static readonly string ContextKey = Guid.NewGuid().ToString();

	#endregion

	sealed class ContextScope : IDisposable
	{
		#region IDisposable

		/// <inheritdoc/>
		public void Dispose() => SetContextObject(null);

		#endregion
	}
}
