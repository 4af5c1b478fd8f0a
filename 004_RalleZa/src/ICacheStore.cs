/*
 * Key-value cache contract with relative or absolute expiration, removal, lookup, and
 * get-or-create in synchronous and asynchronous forms.
 */
using System;
using System.Threading.Tasks;

internal interface ICacheStore
{
    void Remove2(string key);

    void Set(string key, object value, TimeSpan expiration);

    void Set(string key, object value, DateTimeOffset absoluteExpiration);

    object Get(string key);

    object GetOrCreate(string key, TimeSpan expiration, Func<object> factory);

    Task<object> GetOrCreateAsync(string key, TimeSpan expiration, Func<Task<object>> factory);
}
