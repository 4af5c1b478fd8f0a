/*
 * Opens, queries and saves the local-machine Group Policy object through a COM wrapper created
 * with each instance. Every COM call goes through PerformWithRetries, which treats any nonzero
 * status as failure and retries it up to five times. The COM object is released exactly once by
 * the dispose pattern, whether through Dispose or the finalizer.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Win32;
using System;
using System.Net.NetworkInformation;
using System.Security;
using System.Management;
using System.Threading;
using RalleZa.Types;
using RalleZa.Service.Configuration.Native.GroupPolicyObject;
using System.Runtime.InteropServices;

/// <summary>This GroupPolicyClient</summary>
[ExcludeFromCodeCoverage]
public sealed class GroupPolicyClient : IDeviceHandle, IDisposable
{
    /// <summary>This isDisposeCompleted</summary>
    private bool isDisposeCompleted;

    /// <summary>This groupPolicyObject</summary>
    private IGroupPolicyObject groupPolicyObject = new GroupPolicyObject();

    /// <summary>
    /// Initializes a new instance of the GroupPolicyClient class.
    /// </summary>
    public GroupPolicyClient()
    {
    }

    /// <summary>Finalizes an instance of the GroupPolicyClient class.</summary>
    ~GroupPolicyClient()
    {
        this.Dispose(false);
    }

    /// <summary>This openLocalMachineGPO</summary>
    /// <param name="dwFlags">This dwFlags</param>
    /// <returns>This number</returns>
    public UInt32 Reserve(UInt32 dwFlags)
    {
        TraceLog.Trace(AppTraceOptions.AppProvider, Resource.FunctionStartTraceText, true);
        return PerformWithRetries(() => this.groupPolicyObject.OpenLocalMachineGPO(dwFlags));
    }

    /// <summary>This queryRegistryKey</summary>
    /// <param name="dwFlags">This dwFlags</param>
    /// <returns>This int</returns>
    public IntPtr Query(UInt32 dwFlags)
    {
        TraceLog.Trace(AppTraceOptions.AppProvider, Resource.FunctionStartTraceText, true);
        IntPtr result = IntPtr.Zero;
        // The lambda's uint return is the status that is retried, while the handle comes back
        // through the captured result. A zero handle after a successful call is still an error.
        PerformWithRetries(() => groupPolicyObject.GetRegistryKey(dwFlags, out result));
        if (result != IntPtr.Zero)
        {
            return result;
        }
        
        throw new Exception(Resource.InteropHelperException);
    }

    /// <summary>This saveGpo</summary>
    /// <param name="isUserType">This isUserType</param>
    /// <param name="isMachineType">This isMachineType</param>
    /// <param name="guidExtension">This guidExtension</param>
    /// <param name="guidApplication">This guidApplication</param>
    /// <returns>This number</returns>
    public UInt32 SaveGpo(bool isUserType, bool isMachineType, Guid guidExtension, Guid guidApplication)
    {
        TraceLog.Trace(AppTraceOptions.AppProvider, Resource.FunctionStartTraceText, false);
        return PerformWithRetries(() => this.groupPolicyObject.Save(isUserType, isMachineType, guidExtension, guidApplication));
    }

    /// <summary>This dispose</summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>This dispose</summary>
    /// <param name="isDisposing">This isDisposing</param>
    private void Dispose(bool isDisposing)
    {
        // A second call returns here. The finally block below also runs on the null early return,
        // so disposal is still marked complete.
        if (isDisposeCompleted)
        {
            return;
        }

        try
        {
            if (groupPolicyObject == null)
            {
                return;
            }
            
            TraceLog.Trace(AppTraceOptions.AppProvider, Resource.FunctionStartTraceText, true);
            // This release runs on both the Dispose and finalizer paths. Errors are only traced,
            // because an exception escaping a finalizer would end the process.
            Marshal.FinalReleaseComObject(groupPolicyObject);
        }
        catch (Exception e)
        {
            TraceLog.Trace(AppTraceOptions.AppProvider, "Error on Disposing InteropHelper " + e.Message, true);
        }
        finally
        {
            this.groupPolicyObject = null;
            isDisposeCompleted = true;
        }
    }

    private static uint PerformWithRetries(Func<uint> func)
    {
        Exception exception = null;

        const int RetriesCount = 5;

        // Each attempt that returns nonzero or throws is traced and followed by a sleep of 200 ×
        // (i + 1) ms: 400, 600, 800, 1000, then 1200. Five failures therefore cost 4 seconds
        // before the last exception is rethrown. A zero status returns at once.
        for (int i = 1; i <= RetriesCount; i++)
        {
            try
            {
                var result = func();

                if (result != 0)
                {
                    throw new Exception($"Function has failed. Code:{result})");
                }

                return result;
            }
            catch (Exception e)
            {
                exception = e;

                TraceLog.Trace(
                    AppTraceOptions.AppProvider, $"Attempt {i} has failed. {e.Message}", true);

                Thread.Sleep(200 * (i + 1));
                continue;
            }
        }

        if (exception != null)
        {
            throw exception;
        }

        return 0;
    }
}
