/*
 * WCF web contract for a managed-DNS REST API. It looks up a domain by name, lists a domain's
 * records filtered by name and type, and creates, replaces or deletes single records. Every
 * operation sends and receives JSON. Each {placeholder} in a UriTemplate is filled from the
 * parameter of the same name.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using Core.Framework.Utils.Net.DNSEditor.DNSMadeEasy.API.Proxy;

[ServiceContract(Name="IDNSMadeEasy")]
internal interface IDNSMadeEasy
{
    
    [OperationContract]
    [WebInvoke(Method = "GET", UriTemplate = "/dns/managed/name?domainname={domainName}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
    Domain GetDomain(string domainName);

    [WebInvoke(Method = "GET", UriTemplate = "/dns/managed/{domainId}/records?recordName={recordName}&type={recordType}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
    [OperationContract]
    Records GetRecords(string domainId, string recordName, string recordType);

    /// <summary>
    /// value is not named in the template, so it becomes the JSON body that replaces the record at
    /// that id. Nothing is returned.
    /// </summary>
    [WebInvoke(Method = "PUT", UriTemplate = "/dns/managed/{domainId}/records/{recordId}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
    [OperationContract]
    void UpdateRecord(string domainId, string recordId, RecordValue value);

    /// <summary>
    /// POST creates a record from the JSON body and returns the resulting Record.
    /// </summary>
    [WebInvoke(Method = "POST", UriTemplate = "/dns/managed/{domainId}/records", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
    [OperationContract]
    Record CreateRecord(string domainId, RecordValue value);

    [WebInvoke(Method = "DELETE", UriTemplate = "/dns/managed/{domainId}/records/{recordId}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json)]
    [OperationContract]
    void DeleteRecord(string domainId, string recordId);
}
