/*
 * Declares managed views of Windows Update COM interfaces, so the program can search for updates,
 * download and install them, and read update history, settings and reboot state. A typical path
 * starts with `new UpdateSession()` and calls CreateUpdateSearcher, then Search with a criteria
 * string. The resulting UpdateCollection is assigned to an UpdateDownloader and then to an
 * UpdateInstaller, whose results are read per update by index. Interfaces marked with
 * TypeIdentifier rely on type equivalence, and the coclass interfaces let `new` create the COM
 * object. Warning 1591 is switched off because most of these public members carry no XML
 * documentation.
 */
#pragma warning disable 1591

namespace WUApiLib {
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Reached by casting the object that IAutomaticUpdates.Settings returns. The runtime then asks
    /// the COM object for this GUID and throws InvalidCastException if the object does not answer
    /// to it, so guard the cast where the interface may be absent.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("6ABC136A-C3CA-4384-8171-CB2B1E59B8DC")]
    [ComImportAttribute()]
    public interface IAutomaticUpdatesSettings2 : IAutomaticUpdatesSettings {
        
        /// <summary>
        /// The getter and setter share one dispatch id because COM treats them as the get and put
        /// halves of one property. Assigning the property is itself a COM call, not a change to a
        /// managed field.
        /// </summary>
        [DispIdAttribute(1610809345)]
        bool IncludeRecommendedUpdates {
            // An empty accessor marked InternalCall gets its body from the runtime, which routes
            // the call through the COM wrapper. Each accessor and method in these interfaces
            // follows that pattern, and a failing HRESULT from the call surfaces as an exception.
            [DispIdAttribute(1610809345)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // In() marks the value as passed into the COM call only, so nothing is copied back to
            // the caller after the put.
            [DispIdAttribute(1610809345)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// DefaultMember names Name, which also carries dispatch id 0. Late-bound callers that read the
    /// object's default value therefore get the category name.
    /// </summary>
    [DefaultMemberAttribute("Name")]
    [TypeIdentifier()]
    [GuidAttribute("81DDC1B8-9D35-47A6-B471-5B80F519223B")]
    [ComImportAttribute()]
    public interface ICategory {

        [DispIdAttribute(0)]
        string Name {
            // The BSTR that COM returns is turned into a managed string by the marshaler, which
            // then frees the native string.
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispIdAttribute(1610743809)]
        string CategoryID {
            [DispIdAttribute(1610743809)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returned as plain text with no enum behind it here, so callers compare it as a string.
        /// </summary>
        [DispIdAttribute(1610743815)]
        string Type {
            [DispIdAttribute(1610743815)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// The indexed, enumerable view of an update's categories, as handed out by IUpdate.Categories.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("3A56BFB8-576C-43F7-9335-FE4838FD7E37")]
    [ComImportAttribute()]
    public interface ICategoryCollection : System.Collections.IEnumerable {
        
        /// <summary>
        /// Count bounds the valid indexes. An index COM rejects comes back as a failing HRESULT and
        /// is raised as an exception, not returned as null.
        /// </summary>
        [DispIdAttribute(0)]
        ICategory this[[In()] int index] {
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Dispatch id -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the
        /// IEnumVARIANT that COM returns as a managed IEnumerator so foreach works. `new` hides the
        /// inherited IEnumerable.GetEnumerator so the marshalled version is the one that gets
        /// called.
        /// </summary>
        [DispIdAttribute(-4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The loop bound for the indexer above; a collection with no categories reports 0.
        /// </summary>
        [DispIdAttribute(1610743809)]
        int Count {
            [DispIdAttribute(1610743809)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// The result of UpdateDownloader.Download. It holds an overall status plus one
    /// IUpdateDownloadResult per update in the downloaded collection.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("DAA4FDD0-4727-4DBE-A1E7-745DCA317144")]
    [ComImportAttribute()]
    public interface IDownloadResult {
        
        /// <summary>
        /// The raw COM status of the whole operation. 0 is S_OK, and a negative value has the
        /// failure bit set.
        /// </summary>
        [DispIdAttribute(1610743809)]
        int HResult {
            [DispIdAttribute(1610743809)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read as OperationResultCode. A value of 3 (orcSucceededWithErrors) means the overall
        /// call finished but some updates did not, so the per-update results still need checking.
        /// </summary>
        [DispIdAttribute(1610743810)]
        OperationResultCode ResultCode {
            [DispIdAttribute(1610743810)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// updateIndex is a position in the collection that was assigned to the downloader's
        /// Updates. Loop it over the same range as that collection's indexer, up to Count - 1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IUpdateDownloadResult GetUpdateResult([In()] int updateIndex);
    }

    /// <summary>
    /// Handed out by IUpdate.InstallationBehavior; every member is read-only here.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("D9A59339-E245-4DBD-9686-4D5763E39624")]
    [ComImportAttribute()]
    public interface IInstallationBehavior {
        
        [DispIdAttribute(1610743809)]
        bool CanRequestUserInput {
            [DispIdAttribute(1610743809)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The COM object returns a raw integer that is read through the InstallationImpact enum.
        /// The numbers declared in that enum must therefore stay as they are.
        /// </summary>
        [DispIdAttribute(1610743810)]
        InstallationImpact Impact {
            [DispIdAttribute(1610743810)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read through InstallationRebootBehavior. irbNeverReboots is 0, so a default-initialised
        /// variable of that enum type reads as that member.
        /// </summary>
        [DispIdAttribute(1610743811)]
        InstallationRebootBehavior RebootBehavior {
            [DispIdAttribute(1610743811)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }
  
    /// <summary>
    /// Returned by IUpdateSearcher.Search, with the matching updates in Updates. Check Count before
    /// indexing, because a search that matches nothing still returns a collection.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("D40CFF62-E08C-4498-941A-01E25F0FD33C")]
    [ComImportAttribute()]
    public interface ISearchResult {
        
        /// <summary>
        /// Typed as the UpdateCollection coclass interface, so the same object can be assigned
        /// straight to UpdateDownloader.Updates or UpdateInstaller.Updates without copying.
        /// </summary>
        [DispIdAttribute(1610743811)]
        UpdateCollection Updates {
            [DispIdAttribute(1610743811)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// One update as the COM side describes it. Title is both the default member and dispatch id 0.
    /// </summary>
    [DefaultMemberAttribute("Title")]
    [TypeIdentifier()]
    [GuidAttribute("6A92B07A-D821-4682-B423-5C805022CC4D")]
    [ComImportAttribute()]
    public interface IUpdate {
        
        [DispIdAttribute(0)]
        string Title {
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispIdAttribute(1610743809)]
        bool AutoSelectOnWebSites {
            [DispIdAttribute(1610743809)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Yields an ICategoryCollection; each ICategory in it gives Name, CategoryID and Type.
        /// </summary>
        [DispIdAttribute(1610743812)]
        ICategoryCollection Categories {
            [DispIdAttribute(1610743812)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispIdAttribute(1610743816)]
        string Description {
            [DispIdAttribute(1610743816)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only here. AcceptEula is the member that acts on it, so read this again after
        /// calling that method to see the current state.
        /// </summary>
        [DispIdAttribute(1610743817)]
        bool EulaAccepted {
            [DispIdAttribute(1610743817)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Has the same IUpdateIdentity shape as IUpdateHistoryEntry.UpdateIdentity. History
        /// entries can therefore be related to updates by comparing UpdateID and RevisionNumber.
        /// </summary>
        [DispIdAttribute(1610743820)]
        IUpdateIdentity Identity {
            [DispIdAttribute(1610743820)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610743822)]
        IInstallationBehavior InstallationBehavior {
            [DispIdAttribute(1610743822)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispIdAttribute(1610743823)]
        bool IsBeta {
            [DispIdAttribute(1610743823)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IUpdateInstaller.Install works on downloaded updates only, so an update with this flag
        /// false goes through an UpdateDownloader first.
        /// </summary>
        [DispIdAttribute(1610743824)]
        bool IsDownloaded {
            [DispIdAttribute(1610743824)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IsHidden is the only IUpdate property with a setter. Assigning it is a COM put on the
        /// update object, not a change to a local copy.
        /// </summary>
        [DispIdAttribute(1610743825)]
        bool IsHidden {
            [DispIdAttribute(1610743825)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743825)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743826)]
        bool IsInstalled {
            [DispIdAttribute(1610743826)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610743827)]
        bool IsMandatory {
            [DispIdAttribute(1610743827)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610743828)]
        bool IsUninstallable {
            [DispIdAttribute(1610743828)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A COM DATE marshalled to DateTime. The marshaler attaches no time-zone kind, so treat
        /// the value as local or UTC deliberately.
        /// </summary>
        [DispIdAttribute(1610743830)]
        DateTime LastDeploymentChangeTime {
            [DispIdAttribute(1610743830)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A text rating rather than an enum, so comparisons on it are string comparisons.
        /// </summary>
        [DispIdAttribute(1610743834)]
        string MsrcSeverity {
            [DispIdAttribute(1610743834)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispIdAttribute(1610743844)]
        string UninstallationNotes {
            [DispIdAttribute(1610743844)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// A StringCollection of BSTR entries. Walk it with Count and the indexer, or with foreach.
        /// </summary>
        [DispIdAttribute(1610743848)]
        StringCollection KBArticleIDs {
            [DispIdAttribute(1610743848)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Takes no arguments and returns nothing; a failure reported by COM arrives as an
        /// exception.
        /// </summary>
        [DispIdAttribute(1610743847)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AcceptEula();

        /// <summary>
        /// Read through the DeploymentAction enum at the end of this namespace; for example, 3
        /// reads as daDetectionOnly.
        /// </summary>
        [DispIdAttribute(1610743849)]
        DeploymentAction DeploymentAction {
            [DispIdAttribute(1610743849)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

    }
    
    /// <summary>
    /// Callers cast an IUpdate to IUpdate2, which asks the object for this GUID and throws
    /// InvalidCastException if the object does not support it.
    /// </summary>
    [DefaultMemberAttribute("Title")]
    [TypeIdentifier()]
    [GuidAttribute("144FE9B0-D23D-4A8B-8634-FB4457533B7A")]
    [ComImportAttribute()]
    public interface IUpdate2 : IUpdate {
        /// <summary>
        /// `new` hides IUpdate.Title; both members use dispatch id 0 on the same object.
        /// </summary>
        [DispIdAttribute(0)]
        new string Title {
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// Adds BrowseOnly to the IUpdate chain. Casting to IUpdate3 works only on objects that answer
    /// to this GUID.
    /// </summary>
    [DefaultMemberAttribute("Title")]
    [TypeIdentifier()]
    [GuidAttribute("112EDA6B-95B3-476F-9D90-AEE82C6B8181")]
    [ComImportAttribute()]
    public interface IUpdate3 : IUpdate2 {
        
        [DispIdAttribute(0)]
        new string Title {
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(1610874881)]
        bool BrowseOnly {
            [DispIdAttribute(1610874881)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// The per-update outcome returned by IDownloadResult.GetUpdateResult. Its two values have the
    /// same meaning as the overall ones, but for a single update.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("BF99AF76-B575-42AD-8AA4-33CBB5477AF1")]
    [ComImportAttribute()]
    public interface IUpdateDownloadResult {
        
        [DispIdAttribute(1610743809)]
        int HResult {
            [DispIdAttribute(1610743809)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610743810)]
        OperationResultCode ResultCode {
            [DispIdAttribute(1610743810)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Returned by IUpdateSearcher.QueryHistory; Count gives how many entries that query returned.
    /// </summary>
    [DefaultMemberAttribute("Item")]
    [TypeIdentifier()]
    [GuidAttribute("A7F04F3C-A290-435B-AADF-A116C3357A5C")]
    [ComImportAttribute()]
    public interface IUpdateHistoryEntryCollection : System.Collections.IEnumerable {
        
        [DispIdAttribute(1610743809)]
        int Count {
            [DispIdAttribute(1610743809)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// One past operation. ResultCode and HResult give its outcome, and UpdateIdentity ties it to
    /// an update.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("BE56A644-AF0E-4E0E-A311-C1D8E695CBFF")]
    [ComImportAttribute()]
    public interface IUpdateHistoryEntry {
        
        [DispIdAttribute(1610743810)]
        OperationResultCode ResultCode {
            [DispIdAttribute(1610743810)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610743811)]
        int HResult {
            [DispIdAttribute(1610743811)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A COM DATE marshalled to DateTime, with no time-zone kind attached.
        /// </summary>
        [DispIdAttribute(1610743812)]
        DateTime Date {
            [DispIdAttribute(1610743812)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610743813)]
        IUpdateIdentity UpdateIdentity {
            [DispIdAttribute(1610743813)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610743814)]
        string Title {
            [DispIdAttribute(1610743814)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(1610743815)]
        string Description {
            [DispIdAttribute(1610743815)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispIdAttribute(1610743817)]
        string ClientApplicationID {
            [DispIdAttribute(1610743817)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// A two-part key. Compare both UpdateID and RevisionNumber before treating two identities as
    /// the same revision.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("46297823-9940-4C09-AED9-CD3EA6D05968")]
    [ComImportAttribute()]
    public interface IUpdateIdentity {
        
        [DispIdAttribute(1610743810)]
        int RevisionNumber {
            [DispIdAttribute(1610743810)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispIdAttribute(1610743811)]
        string UpdateID {
            [DispIdAttribute(1610743811)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// The per-update outcome of an install, read through IInstallationResult.GetUpdateResult.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("D940F0F8-3CBB-4FD0-993F-471E7F2328AD")]
    [ComImportAttribute()]
    public interface IUpdateInstallationResult {
        
        [DispIdAttribute(1610743809)]
        int HResult {
            [DispIdAttribute(1610743809)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Reports for one update; IInstallationResult.RebootRequired reports for the whole run.
        /// </summary>
        [DispIdAttribute(1610743810)]
        bool RebootRequired {
            [DispIdAttribute(1610743810)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        [DispIdAttribute(1610743811)]
        OperationResultCode ResultCode {
            [DispIdAttribute(1610743811)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// The top of the chain IUpdateInstaller, IUpdateInstaller2, IUpdateInstaller3,
    /// IUpdateInstaller4. Because the UpdateInstaller coclass interface derives from this one, a
    /// single object exposes both Updates and Install as well as Commit.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("EF8208EA-2304-492D-9109-23813B0958E1")]
    [ComImportAttribute()]
    public interface IUpdateInstaller4 : IUpdateInstaller3 {
        /// <summary>
        /// dwFlags is an unsigned 32-bit value passed into the call only.
        /// </summary>
        [DispIdAttribute(1610940417)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void Commit([In()] uint dwFlags);
    }

    /// <summary>
    /// Obtained from IUpdateSession.CreateUpdateSearcher. Set its options before calling Search or
    /// QueryHistory.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("8F45ABF1-F9AE-4B95-A933-F0F66E5056EA")]
    [ComImportAttribute()]
    public interface IUpdateSearcher {
        
        /// <summary>
        /// Assign it before Search if it should affect that search.
        /// </summary>
        [DispIdAttribute(1610743812)]
        bool IncludePotentiallySupersededUpdates {
            [DispIdAttribute(1610743812)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743812)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Pages through history: startIndex picks the first entry and Count sets how many to ask
        /// for. For example, if GetTotalHistoryCount returns 25, then QueryHistory(0, 25) asks for
        /// every entry and QueryHistory(20, 5) asks for the last five.
        /// </summary>
        [DispIdAttribute(1610743819)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IUpdateHistoryEntryCollection QueryHistory([In()] int startIndex, [In()] int Count);
        
        /// <summary>
        /// criteria is passed in as a BSTR. The call blocks until COM returns, and criteria that
        /// COM rejects surfaces as an exception instead of an empty result.
        /// </summary>
        [DispIdAttribute(1610743820)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        ISearchResult Search([In()] [MarshalAs(UnmanagedType.BStr)] string criteria);

        /// <summary>
        /// Both halves are COM calls; set it before Search so that search runs in the chosen mode.
        /// </summary>
        [DispIdAttribute(1610743821)]
        bool Online {
            [DispIdAttribute(1610743821)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743821)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Gives the upper bound for paging through QueryHistory.
        /// </summary>
        [DispIdAttribute(1610743822)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetTotalHistoryCount();
    }
    
    /// <summary>
    /// TypeIdentifier with a scope and a name makes this embedded enum type-equivalent to the
    /// same-named enum in other assemblies. COM exchanges the bare integers, so members must not be
    /// renumbered.
    /// </summary>
    [TypeIdentifier("b596cc9f-56e5-419e-a622-e01bb457431e", "WUApiLib.InstallationImpact")]
    public enum InstallationImpact {
        
        iiNormal = 0,
        
        iiMinor = 1,
        
        iiRequiresExclusiveHandling = 2,
    }

    /// <summary>
    /// Holds three values, 0 to 2; the getter on IInstallationBehavior returns one of them as a raw
    /// integer.
    /// </summary>
    [TypeIdentifier("b596cc9f-56e5-419e-a622-e01bb457431e", "WUApiLib.InstallationRebootBehavior")]
    public enum InstallationRebootBehavior {
        
        irbNeverReboots = 0,
        
        irbAlwaysRequiresReboot = 1,
        
        irbCanRequestReboot = 2,
    }

    /// <summary>
    /// Only 2 (orcSucceeded) is an unqualified success. 3 calls for per-update checks, 4 and 5 mark
    /// failure or abort, and 0 and 1 mean the operation has not finished.
    /// </summary>
    [TypeIdentifier("b596cc9f-56e5-419e-a622-e01bb457431e", "WUApiLib.OperationResultCode")]
    public enum OperationResultCode {
        
        orcNotStarted = 0,
        
        orcInProgress = 1,
        
        orcSucceeded = 2,
        
        orcSucceededWithErrors = 3,
        
        orcFailed = 4,
        
        orcAborted = 5,
    }
    /// <summary>
    /// Declares no members of its own, so a value of this type can only be used after a cast to an
    /// interface that derives from it.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("2EE48F22-AF3C-405F-8970-F71BE12EE9A2")]
    [ComImportAttribute()]
    public interface IAutomaticUpdatesSettings {
    }

    /// <summary>
    /// Created through the AutomaticUpdates coclass interface below. Its members expose the service
    /// state and its settings object.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("673425BF-C082-4C7C-BDFD-569464B8E0CE")]
    [ComImportAttribute()]
    public interface IAutomaticUpdates {

        /// <summary>
        /// Callers cast the result to IAutomaticUpdatesSettings2 where they need the newer members.
        /// </summary>
        [DispIdAttribute(1610743813)]
        IAutomaticUpdatesSettings Settings {
            [DispIdAttribute(1610743813)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only here; EnableService is the member that acts on the service.
        /// </summary>
        [DispIdAttribute(1610743814)]
        bool ServiceEnabled {
            [DispIdAttribute(1610743814)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns nothing. A failing HRESULT from the service surfaces as an exception, so a call
        /// that returns normally is the only sign of success.
        /// </summary>
        [DispIdAttribute(1610743815)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EnableService();
    }

    /// <summary>
    /// The coclass; <c>new AutomaticUpdates()</c> creates the class that CoClass names.
    /// </summary>
    [GuidAttribute("673425BF-C082-4C7C-BDFD-569464B8E0CE")]
    [CoClass(typeof(AutomaticUpdatesClass))]
    [ComImportAttribute()]
    public interface AutomaticUpdates : IAutomaticUpdates {
    }

    /// <summary>
    /// Created through the SystemInformation coclass interface below.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("ADE87BF7-7B56-4275-8FAB-B9B0E591844B")]
    [ComImportAttribute()]
    public interface ISystemInformation {

        /// <summary>
        /// A machine-wide flag, unlike the RebootRequired values on installation results, which
        /// cover one run or one update.
        /// </summary>
        [DispIdAttribute(1610743810)]
        bool RebootRequired {
            [DispIdAttribute(1610743810)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// `new SystemInformation()` creates the class named in CoClass and returns it as this
    /// interface; its GUID is the same as ISystemInformation's.
    /// </summary>
    [GuidAttribute("ADE87BF7-7B56-4275-8FAB-B9B0E591844B")]
    [CoClass(typeof(SystemInformationClass))]
    [ComImportAttribute()]
    public interface SystemInformation : ISystemInformation {
    }

    /// <summary>
    /// The entry point for searching: each searcher it hands out works against this session.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("816858A4-260D-4260-933A-2585F1ABC76B")]
    [ComImportAttribute()]
    public interface IUpdateSession {

        [DispIdAttribute(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IUpdateSearcher CreateUpdateSearcher();
    }

    [TypeIdentifier()]
    [GuidAttribute("91CAF7B0-EB23-49ED-9937-C52D817F46F7")]
    [ComImportAttribute()]
    public interface IUpdateSession2 : IUpdateSession {

        /// <summary>
        /// A Windows locale id; it picks the language of titles and descriptions that searches
        /// return.
        /// </summary>
        [DispIdAttribute(1610809345)]
        uint UserLocale {
            [DispIdAttribute(1610809345)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // Assign it before CreateUpdateSearcher and Search so that the searches made
            // afterwards use it.
            [DispIdAttribute(1610809345)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// Derives from IUpdateSession2, so `new UpdateSession()` exposes both UserLocale and
    /// CreateUpdateSearcher without a cast.
    /// </summary>
    [GuidAttribute("91CAF7B0-EB23-49ED-9937-C52D817F46F7")]
    [CoClass(typeof(UpdateSessionClass))]
    [ComImportAttribute()]
    public interface UpdateSession : IUpdateSession2 {
    }

    /// <summary>
    /// The collection type that search results use and that downloaders and installers take as
    /// input.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("07F7438C-7709-4CA5-B518-91279288134E")]
    [ComImportAttribute()]
    public interface IUpdateCollection : System.Collections.IEnumerable {

        /// <summary>
        /// Returns the base IUpdate view. Cast the result to IUpdate2 or IUpdate3 to reach the
        /// newer members.
        /// </summary>
        [DispIdAttribute(0)]
        IUpdate this[[In()] int index] {
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispIdAttribute(1610743809)]
        int Count {
            [DispIdAttribute(1610743809)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns the index at which the update was added.
        /// </summary>
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int Add([In()] [MarshalAs(UnmanagedType.Interface)] IUpdate value);
    }

    /// <summary>
    /// `new UpdateCollection()` builds an empty collection with Count 0. Fill it with Add, for
    /// example with the subset of search results to download.
    /// </summary>
    [GuidAttribute("07F7438C-7709-4CA5-B518-91279288134E")]
    [CoClass(typeof(UpdateCollectionClass))]
    [ComImportAttribute()]
    public interface UpdateCollection : IUpdateCollection {
    }

    [TypeIdentifier()]
    [GuidAttribute("EFF90582-2DDC-480F-A06D-60F3FBC362C3")]
    [ComImportAttribute()]
    public interface IStringCollection : System.Collections.IEnumerable {

        [DispIdAttribute(0)]
        string this[[In()] int index] {
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispIdAttribute(1610743809)]
        int Count {
            [DispIdAttribute(1610743809)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns the index at which the string was added, in the same way as
        /// IUpdateCollection.Add.
        /// </summary>
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int Add([In()] [MarshalAs(UnmanagedType.BStr)] string value);
    }

    [GuidAttribute("EFF90582-2DDC-480F-A06D-60F3FBC362C3")]
    [CoClass(typeof(StringCollectionClass))]
    [ComImportAttribute()]
    public interface StringCollection : IStringCollection {
    }

    /// <summary>
    /// Created through the UpdateDownloader coclass interface. Assign Updates, and optionally
    /// Priority, before calling Download.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("68F1C6F9-7ECC-4666-A464-247FE12496C3")]
    [ComImportAttribute()]
    public interface IUpdateDownloader {

        /// <summary>
        /// Takes DownloadPriority values 1 to 4.
        /// </summary>
        [DispIdAttribute(1610743811)]
        DownloadPriority Priority {
            [DispIdAttribute(1610743811)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [DispIdAttribute(1610743811)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Download works on the collection this property holds when the call is made, so assign it
        /// first.
        /// </summary>
        [DispIdAttribute(1610743812)]
        UpdateCollection Updates {
            [DispIdAttribute(1610743812)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispIdAttribute(1610743812)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Runs synchronously; the result holds one entry for each update, in the order of Updates.
        /// </summary>
        [DispIdAttribute(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IDownloadResult Download();
    }

    [GuidAttribute("68F1C6F9-7ECC-4666-A464-247FE12496C3")]
    [CoClass(typeof(UpdateDownloaderClass))]
    [ComImportAttribute()]
    public interface UpdateDownloader : IUpdateDownloader {
    }

    /// <summary>
    /// The result of IUpdateInstaller.Install: an overall status and reboot flag, plus per-update
    /// results by index.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("A43C56D6-7451-48D4-AF96-B6CD2D0D9B7A")]
    [ComImportAttribute()]
    public interface IInstallationResult {

        [DispIdAttribute(1610743809)]
        int HResult {
            [DispIdAttribute(1610743809)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        [DispIdAttribute(1610743810)]
        bool RebootRequired {
            [DispIdAttribute(1610743810)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        [DispIdAttribute(1610743811)]
        OperationResultCode ResultCode {
            [DispIdAttribute(1610743811)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// updateIndex is a position in the collection assigned to the installer's Updates, using
        /// the same range as that collection's indexer.
        /// </summary>
        [DispIdAttribute(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IUpdateInstallationResult GetUpdateResult([In()] int updateIndex);
    }

    /// <summary>
    /// Assign Updates before calling Install, with updates that are already downloaded.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("7B929C68-CCDC-4226-96B1-8724600B54C2")]
    [ComImportAttribute()]
    public interface IUpdateInstaller {

        [DispIdAttribute(1610743813)]
        UpdateCollection Updates {
            [DispIdAttribute(1610743813)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispIdAttribute(1610743813)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Runs synchronously and installs only updates that are already downloaded.
        /// </summary>
        [DispIdAttribute(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IInstallationResult Install();
    }

    /// <summary>
    /// Declares no members; it links IUpdateInstaller to IUpdateInstaller3 so the chain reaches
    /// IUpdateInstaller4.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("3442D4FE-224D-4CEE-98CF-30E0C4D229E6")]
    [ComImportAttribute()]
    public interface IUpdateInstaller2 : IUpdateInstaller {
    }

    /// <summary>
    /// Declares no members; it is the base that IUpdateInstaller4 extends.
    /// </summary>
    [TypeIdentifier()]
    [GuidAttribute("16D11C35-099A-444A-9B6E-FF8E7AE2A0A4")]
    [ComImportAttribute()]
    public interface IUpdateInstaller3 : IUpdateInstaller2 {
    }

    /// <summary>
    /// Shares its GUID with IUpdateInstaller4, so `new UpdateInstaller()` returns the created
    /// object as that newest interface in the chain.
    /// </summary>
    [GuidAttribute("EF8208EA-2304-492D-9109-23813B0958E1")]
    [CoClass(typeof(UpdateInstallerClass))]
    [ComImportAttribute()]
    public interface UpdateInstaller : IUpdateInstaller4 {
    }

    /// <summary>
    /// The update service manager's interfaces are no embedded interop types, so that the agent
    /// (004), which registers and removes update services, can call them through this assembly.
    /// </summary>
    [GuidAttribute("23857E3C-02BA-44A3-9423-B1C900805F37")]
    [ComImportAttribute()]
    public interface IUpdateServiceManager {

        /// <summary>
        /// Unregisters an update service; an id the machine does not know fails with
        /// WU_E_DS_UNKNOWNSERVICE (0x80248014).
        /// </summary>
        [DispIdAttribute(1610743811)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoveService([In()] [MarshalAs(UnmanagedType.BStr)] string serviceID);
    }

    /// <summary>
    /// Derives from IUpdateServiceManager, so one object offers both AddService2 and RemoveService.
    /// </summary>
    [GuidAttribute("0BB8531D-7E8D-424F-986C-A0B8F60A3E7B")]
    [ComImportAttribute()]
    public interface IUpdateServiceManager2 : IUpdateServiceManager {

        /// <summary>
        /// Registers an update service; flags are AddServiceFlag values (1 allow pending, 2 allow
        /// online, 4 register with Automatic Updates). Returns the service (an IUpdateService2).
        /// </summary>
        [DispIdAttribute(1610809347)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        object AddService2([In()] [MarshalAs(UnmanagedType.BStr)] string serviceID, [In()] int flags, [In()] [MarshalAs(UnmanagedType.BStr)] string authorizationCabPath);
    }

    /// <summary>
    /// `new UpdateServiceManager()` creates the class named in CoClass. The result can call
    /// AddService2 and RemoveService directly.
    /// </summary>
    [GuidAttribute("0BB8531D-7E8D-424F-986C-A0B8F60A3E7B")]
    [CoClass(typeof(UpdateServiceManagerClass))]
    [ComImportAttribute()]
    public interface UpdateServiceManager : IUpdateServiceManager2 {
    }

    /// <summary>
    /// Read from IUpdate.DeploymentAction; the values run from 0 (daNone) to 4.
    /// </summary>
    [TypeIdentifier("b596cc9f-56e5-419e-a622-e01bb457431e", "WUApiLib.DeploymentAction")]
    public enum DeploymentAction {

        daNone = 0,

        daInstallation = 1,

        daUninstallation = 2,

        daDetectionOnly = 3,

        daOptionalInstallation = 4,
    }

    /// <summary>
    /// The values start at 1, so default(DownloadPriority) is 0, which names no member. Assign a
    /// value explicitly before setting IUpdateDownloader.Priority.
    /// </summary>
    [TypeIdentifier("b596cc9f-56e5-419e-a622-e01bb457431e", "WUApiLib.DownloadPriority")]
    public enum DownloadPriority {

        dpLow = 1,

        dpNormal = 2,

        dpHigh = 3,

        dpExtraHigh = 4,
    }
}
#pragma warning restore 1591
