using System;

/// <summary>
/// Implements concurrency control intended for preventing execution of newer operations when
/// an older operation has not yet completed.
/// </summary>
/// <remarks>
/// An example of the use would be to prevent new refresh operation to start before another
/// one completes.
/// 
/// The method that is used as "entry gate" into the critical section simply evaluates whether
/// a flag is set (an integer other than zero) and then uses thread saftey function to set the flag
/// to one. The function returns true if the flag was originally evaluated as zero and false otherwise
/// (meaning that the function was already operating somehow and thus calling it again should not
/// be allowed). Therefore, the code entering the critical section should be protected by checking
/// whether the function call was successful.
/// 
/// When exiting the critical section, the flag must be reset. However, not all flow of control
/// within a function paths will necessarily succeed. They may terminate by throwing an exception
/// or by returning without reaching the code responsible for resetting the flag. Therefore, it is
/// important to apply try/finally pattern and place code that resets the flag in the finally block.
/// The class provides few functions to assist with this pattern and highly recommends its use.
/// 
/// The above described pattern is made significantly easier with lambda functions: one simply brackets
/// calls to methods that must be protected within braces and passes the method into the instance
/// as a lambda function (refer to <see cref="TryExecute(Action)"/>).
/// </remarks>
public sealed class ExclusiveGate {
    /// <summary>
    /// Synchronization flag used with thread-safe operations in the guard methods.
    /// </summary>
    /// <remarks>
    /// The actual value may be zero in which case no operation is in progress, or one in which case
    /// a protected member is currently being executed.
    /// </remarks>
    private volatile int flag;

    public ExclusiveGate() { }

    /// <summary>
    /// Evaluates whether guarded operation may commence and sets the flag preventing
    /// concurrent operations.
    /// </summary>
    /// <returns>
    /// True if the operation may commence because no other operation is currently in progress.
    /// False, otherwise.
    /// </returns>
    public bool TryEnter() {
        // Exchange sets the flag and returns the old value in one atomic step, so of two
        // concurrent callers exactly one sees 0 and enters.
        if(System.Threading.Interlocked.Exchange(ref flag, 1) == 1) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Resets the initial entered flag.
    /// </summary>
    /// <remarks>
    /// This method should be called when "entered" flag is evaluated as true and it is time to return
    /// from the protected sections of the method.
    /// </remarks>
    public void Leave() {
        // Must be called only by the caller that entered; calling it otherwise would release a
        // gate held by another operation.
        System.Threading.Interlocked.Exchange(ref flag, 0);
    }

    /// <summary>
    /// Gets value indicating whether protected method is being executed at this time.
    /// </summary>
    /// <returns>
    /// True if the protected method is in progress, false otherwise.
    /// </returns>
    public bool IsBusy() {
        // Only a snapshot; the state may change right after it is read, so it must not replace
        // TryEnter for deciding whether to proceed.
        return flag == 1;
    }

    /// <summary>
    /// Evaluates whether guarded operation may be executed and starts it if that is the case.
    /// </summary>
    /// <param name="code">
    /// Method to start if the guarded operation may commence.
    /// </param>
    /// <returns>
    /// True if the guarded operation has started. False, otherwise.
    /// </returns>
    /// <remarks>
    /// The method receives a lambda function with the guarded operation, calls <see cref="TryEnter"/> and
    /// if that function returns true executes the lambda code. Upon exit the guard is automatically
    /// reset.
    /// </remarks>
    public bool TryExecute(Action code) {
        // Starts false so the finally block does not release a gate that this call did not
        // acquire, including when entry was refused.
        bool entered = false;
        try {
            entered = TryEnter();
            if(!entered) {
                return false;
            }
            // If the action throws, the exception propagates to the caller, but finally still
            // resets the flag so later calls are not locked out.
            code();
            return true;
        }
        finally {
            // The gate is not reentrant: a nested TryExecute on the same instance from inside the
            // action returns false without running its code.
            if(entered) {
                Leave();
            }
        }
    }

    /// <summary>
    /// Evaluates whether guarded operation may be executed and starts it if that is the case.
    /// </summary>
    /// <typeparam name="T">
    /// Type of the value returned from the guarded operation.
    /// </typeparam>
    /// <param name="code">
    /// Method to start if the guarded operation may commence.
    /// </param>
    /// <param name="result">
    /// Result of the operation as returned from the lambda passed in the first parameter.
    /// </param>
    /// <returns>
    /// True if the guarded operation has started. False, otherwise.
    /// </returns>
    /// <remarks>
    /// The method receives a lambda function with the guarded operation, calls <see cref="TryEnter"/> and
    /// if that function returns true executes the lambda code. Upon exit the guard is automatically
    /// reset.
    /// </remarks>
    public bool TryExecute<T>(Func<T> code, ref T result) {
        // The result parameter is left unchanged when entry is refused or when the function
        // throws, so callers should set a default beforehand.
        bool entered = false;
        try {
            entered = TryEnter();
            if(!entered) {
                return false;
            }
            // The result is assigned only after the function returns, so a throwing function
            // leaves the caller's previous value in place.
            result = code();
            return true;
        }
        finally {
            if(entered) {
                Leave();
            }
        }
    }
}
