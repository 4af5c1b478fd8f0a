/*
 * Marks a class with a ConnectorType that GetConnectorType reads back; it applies only to classes
 * and is not inherited by subclasses.
 */
using System;
using RalleZa.Types.Integrations.Virtualization;

[AttributeUsage(AttributeTargets.Class, Inherited = false)]
internal sealed class ConnectorTypeAttribute : Attribute
{
  private readonly ConnectorType connectorType;

  public ConnectorTypeAttribute(ConnectorType connectorType)
  {
    this.connectorType = connectorType;
  }

  public ConnectorType GetConnectorType()
  {
    return this.connectorType;
  }
}
