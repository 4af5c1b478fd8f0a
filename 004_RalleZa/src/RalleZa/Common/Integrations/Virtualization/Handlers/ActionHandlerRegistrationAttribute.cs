using System;

namespace RalleZa.Common.Integrations.Virtualization.Handlers
{
    /// <summary>
    /// Names the action key a data-packet handler serves; a handler may carry several. The scope
    /// decides in which agent the handler is registered (see ActionHandlerExtensions).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class ActionHandlerRegistrationAttribute : Attribute
    {
        public enum RegistrationScopes
        {
            Default,
            OnPremiseOnly,
            VirtualizationOnly
        }

        public ActionHandlerRegistrationAttribute(string actionKey, RegistrationScopes registrationScope = RegistrationScopes.Default)
        {
            ActionKey = actionKey;
            RegistrationScope = registrationScope;
        }

        public string ActionKey { get; }

        public RegistrationScopes RegistrationScope { get; }
    }
}
