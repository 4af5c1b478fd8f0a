/*
 * Base class for binding a native DLL at run time. LoadDll loads the library by name and then
 * calls the subclass's LoadMethods with a callback that turns named exports into delegates of a
 * given type. The module handle is the state shared by all members: exports can only be resolved
 * while it is set, LoadDll refuses to load twice, and UnloadDll frees the handle. Each native call
 * is bracketed by switching the process error mode to SEM_FAILCRITICALERRORS and then restoring
 * the saved mode. Failures surface as DllException, with the Windows error code where one applies.
 */
using System;
using System.Runtime.InteropServices;

namespace ELLEDEX.Framework.Utils.Libs
{
    public abstract class DllWrapper
    {
        private const UInt32 SEM_FAILCRITICALERRORS = 0x0001;

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr LoadLibrary(String fileName);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern IntPtr GetProcAddress(IntPtr module, String procName);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool FreeLibrary(IntPtr module);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern UInt32 SetErrorMode(UInt32 flags);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern UInt32 GetErrorMode();

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern UInt32 GetLastError();

        /// <summary>
        /// With mandatory false, a missing export yields null instead of a DllException, so callers
        /// must check optional delegates for null.
        /// </summary>
        public delegate Delegate GetMethodDelegate(String methodName, Type methodType, Boolean mandatory = true);

        /// <summary>
        /// Runs inside LoadDll right after the library is loaded; implementations resolve their
        /// exports through getMethod. A DllException they throw passes through unchanged. Any other
        /// exception is rewrapped with its type's full name followed directly by its message.
        /// </summary>
        protected abstract void LoadMethods(GetMethodDelegate getMethod);

        private IntPtr _hModule = IntPtr.Zero;
        private readonly String _dllName;
        private GetMethodDelegate GetMethod;

        public DllWrapper(String dllName)
        {
            _dllName = dllName;
            GetMethod = GetMethodDelegateMethod;
        }

        public Boolean IsLoaded()
        {
            return (_hModule.ToInt64() != IntPtr.Zero.ToInt64());
        }

        public Boolean LoadDll()
        {
            // A second LoadDll on a loaded instance returns false and keeps the existing handle.
            if (_hModule.ToInt64() != 0)
                return false;

            // GetDefaultErrorMode both saves the current mode and switches to
            // SEM_FAILCRITICALERRORS, so this pair around LoadLibrary keeps critical-error dialogs
            // away while the library loads.
            UInt32 defaultErrorModes = GetDefaultErrorMode();

            _hModule = LoadLibrary(_dllName);

            SetDefaultErrorMode(defaultErrorModes);

            if (_hModule.ToInt64() == IntPtr.Zero.ToInt64())
                throw new DllException("Unable to load dll named " + _dllName + ", Windows error code: " + GetLastError());

            try
            {
                defaultErrorModes = GetDefaultErrorMode();

                // If LoadMethods throws, _hModule stays set. IsLoaded then reports true and a
                // later LoadDll returns false until UnloadDll runs.
                LoadMethods(GetMethod);

            }
            catch (DllException x)
            {
                throw x;
            }
            catch (Exception x)
            {
                throw new DllException(x.GetType().FullName + x.Message);
            }
            finally
            {
                SetDefaultErrorMode(defaultErrorModes);
            }

            return true;
        }

        /// <summary>
        /// Returns false when nothing is loaded. If FreeLibrary fails, force clears the handle
        /// anyway so the instance counts as unloaded, but the DllException is thrown in both cases.
        /// Without force the handle is kept, so unloading can be retried.
        /// </summary>
        public Boolean UnloadDll(Boolean force = false)
        {
            if (_hModule.ToInt64() == IntPtr.Zero.ToInt64())
                return false;

            UInt32 defaultErrorModes = GetDefaultErrorMode();

            bool result = FreeLibrary(_hModule);
            SetDefaultErrorMode(defaultErrorModes);

            if (result || force)
                _hModule = System.IntPtr.Zero;

            if (!result)
                throw new DllException("Unable to unload dll named " + _dllName + ", Windows error code: " + GetLastError());

            return result;
        }

        /// <summary>
        /// Throws when no library is loaded. The export name is passed as ANSI, matching
        /// GetProcAddress. methodType must be a delegate type that describes the native signature,
        /// as Marshal.GetDelegateForFunctionPointer requires.
        /// </summary>
        private Delegate GetMethodDelegateMethod(String methodName, Type methodType, Boolean mandatory = true)
        {
            if (_hModule.ToInt64() == IntPtr.Zero.ToInt64())
                throw new DllException("dllname " + _dllName + " not loaded!");

            UInt32 defaultErrorModes = GetDefaultErrorMode();

            IntPtr procAddress = GetProcAddress(_hModule, methodName);

            SetDefaultErrorMode(defaultErrorModes);

            if (procAddress.ToInt64() != IntPtr.Zero.ToInt64())
                return Marshal.GetDelegateForFunctionPointer(procAddress, methodType);

            if (mandatory)
                throw new DllException("Unknown method name " + methodName + ", Windows error code: " + GetLastError());

            return null;
        }

        /// <summary>
        /// Returns the mode to restore, or 0 if GetErrorMode cannot be called. SetErrorMode
        /// replaces the process-wide flags with SEM_FAILCRITICALERRORS alone until
        /// SetDefaultErrorMode puts the saved value back.
        /// </summary>
        private UInt32 GetDefaultErrorMode()
        {
            UInt32 defaultErrorModes = 0;

            try
            {
                defaultErrorModes = GetErrorMode();
            }
            catch
            { }

            SetErrorMode(SEM_FAILCRITICALERRORS);
            return defaultErrorModes;
        }

        private void SetDefaultErrorMode(UInt32 defaultErrorModes)
        {
            SetErrorMode(defaultErrorModes);
        }
    }
}
