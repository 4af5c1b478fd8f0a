/*
 * Extension predicates that classify a mesh network node's device type by its membership in fixed
 * sets. The sets overlap: every type in the pair, tail and mid sets is also an extended-range
 * type. The gateway and the controller form the primary pair. Satellite belongs to both the
 * secondary pair and the tail set, and repeater to both the secondary pair and the mid set.
 */
using System.Collections.Generic;

using RalleZa.Types;

static class NodeDeviceTypeSets
{
	static readonly HashSet<NetworkNodeDeviceType> PrimaryPairTypes = new HashSet<NetworkNodeDeviceType>
	{
		NetworkNodeDeviceType.MeshGateway,
		NetworkNodeDeviceType.MeshController
	};

	static readonly HashSet<NetworkNodeDeviceType> SecondaryPairTypes = new HashSet<NetworkNodeDeviceType>
	{
		NetworkNodeDeviceType.MeshSatellite,
		NetworkNodeDeviceType.MeshRepeater
	};

	/// <summary>
	/// Holds eight members, and a type absent here is also absent from every other set in this
	/// class.
	/// </summary>
	static readonly HashSet<NetworkNodeDeviceType> ExtendedRangeTypes = new HashSet<NetworkNodeDeviceType>
	{
		NetworkNodeDeviceType.MeshGateway,
		NetworkNodeDeviceType.MeshRouter,
		NetworkNodeDeviceType.MeshAccessPoint,
		NetworkNodeDeviceType.MeshRepeater,
		NetworkNodeDeviceType.MeshBridge,
		NetworkNodeDeviceType.MeshController,
		NetworkNodeDeviceType.MeshExtender,
		NetworkNodeDeviceType.MeshSatellite
	};

	static readonly HashSet<NetworkNodeDeviceType> TailTypes = new HashSet<NetworkNodeDeviceType>
	{
		NetworkNodeDeviceType.MeshExtender,
		NetworkNodeDeviceType.MeshSatellite
	};

	static readonly HashSet<NetworkNodeDeviceType> MidTypes = new HashSet<NetworkNodeDeviceType>
	{
		NetworkNodeDeviceType.MeshRepeater,
		NetworkNodeDeviceType.MeshBridge
	};

	internal static bool IsPrimaryPairType(this NetworkNodeDeviceType type) => PrimaryPairTypes.Contains(type);

	internal static bool IsSecondaryPairType(this NetworkNodeDeviceType type) => SecondaryPairTypes.Contains(type);

	internal static bool IsExtendedRangeType(this NetworkNodeDeviceType type) => ExtendedRangeTypes.Contains(type);

	/// <summary>
	/// A null type is never extended-range, so callers can pass an unset value without checking it
	/// first.
	/// </summary>
	internal static bool IsExtendedRangeType(this NetworkNodeDeviceType? type) => type.HasValue && IsExtendedRangeType(type.Value);

	internal static bool IsTailType(this NetworkNodeDeviceType type) => TailTypes.Contains(type);

	internal static bool IsMidType(this NetworkNodeDeviceType type) => MidTypes.Contains(type);
}
