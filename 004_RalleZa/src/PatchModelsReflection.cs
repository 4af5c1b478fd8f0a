/*
 * Builds and exposes the protobuf file descriptor for the OS patch models. The static constructor
 * joins many resolved string pieces into one Base64 text and decodes it into the serialized
 * descriptor. It then registers the generated CLR types against that descriptor: one enum, eight
 * message types with their parsers and property names, and a dependency on the well-known
 * Timestamp descriptor. GetDescriptor only returns the cached result, so callers never trigger the
 * build again after type initialization.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using RalleZa.Service.Addons.PatchManagement.OSPatch.Models;

/// <summary>Holder for reflection information.</summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public static class PatchModelsReflection {
  /// <summary>
  /// Assigned once by the static constructor; the runtime runs that constructor before the first
  /// call to GetDescriptor, so callers never see it unset.
  /// </summary>
  private static FileDescriptor descriptor;

	/// <summary>
	/// Any failure here, such as text that is not valid Base64 or bytes that do not parse as a
	/// descriptor, surfaces as a TypeInitializationException on first use of the class.
	/// </summary>
	static PatchModelsReflection()
	{
		// The pieces are concatenated in order before decoding, so reordering any GetString call
		// corrupts the Base64 text and the descriptor bytes.
		byte[] decodedData = Convert.FromBase64String(
			StringResolver.GetString(-3814525) + StringResolver.GetString(-3814464) + StringResolver.GetString(-3814907) +
			StringResolver.GetString(-3814726) + StringResolver.GetString(-3814657) + StringResolver.GetString(-3812036) +
			StringResolver.GetString(-3811983) + StringResolver.GetString(-3811914) + StringResolver.GetString(-3811861) +
			StringResolver.GetString(-3812312) + StringResolver.GetString(-3812243) + StringResolver.GetString(-3812190) +
			StringResolver.GetString(-3812121) + StringResolver.GetString(-3811548) + StringResolver.GetString(-3811495) +
			StringResolver.GetString(-3811426) + StringResolver.GetString(-3811373) + StringResolver.GetString(-3811824) +
			StringResolver.GetString(-3811755) + StringResolver.GetString(-3811702) + StringResolver.GetString(-3811633) +
			StringResolver.GetString(-3813108) + StringResolver.GetString(-3813055) + StringResolver.GetString(-3812986) +
			StringResolver.GetString(-3813317) + StringResolver.GetString(-3813256) + StringResolver.GetString(-3813187) +
			StringResolver.GetString(-3813134) + StringResolver.GetString(-3812553) + StringResolver.GetString(-3812492) +
			StringResolver.GetString(-3812439) + StringResolver.GetString(-3812370) + StringResolver.GetString(-3812829) +
			StringResolver.GetString(-3812768) + StringResolver.GetString(-3812699) + StringResolver.GetString(-3812646) +
			StringResolver.GetString(-3810017) + StringResolver.GetString(-3809956));

		// The nested GeneratedCodeInfo entries must follow the order in which the messages appear
		// in the encoded descriptor, and each property-name array must list fields in declaration
		// order. Several messages reuse the same resolved names, so shared fields keep identical
		// property names. The three nulls mean no oneofs, nested enums or nested messages for that
		// type.
		descriptor = FileDescriptor.FromGeneratedCode(decodedData,
			new FileDescriptor[]
				{ global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
			new GeneratedCodeInfo(
				new Type[] { typeof(WindowsInstallStatus) },
				new GeneratedCodeInfo[]
				{
					new GeneratedCodeInfo(typeof(WindowsUpdateIdentity),
						WindowsUpdateIdentity.Parser,
						new[]
						{
							StringResolver.GetString(-3809887),
							StringResolver.GetString(-3809902)
						},
						null,
						null,
						null),
					new GeneratedCodeInfo(typeof(WindowsUpdateDetails),
						WindowsUpdateDetails.Parser,
						new[]
						{
							StringResolver.GetString(-3809915),
							StringResolver.GetString(-3809807)
						},
						null,
						null,
						null),
					new GeneratedCodeInfo(typeof(WindowsUpdateInstall),
						WindowsUpdateInstall.Parser,
						new[]
						{
							StringResolver.GetString(-3809887),
							StringResolver.GetString(-3809902),
							StringResolver.GetString(-3809817),
							StringResolver.GetString(-3809841),
							StringResolver.GetString(-3810255),
							StringResolver.GetString(-3810278),
							StringResolver.GetString(-3810295),
							StringResolver.GetString(-3810300),
							StringResolver.GetString(-3810195),
							StringResolver.GetString(-3810210)
						},
						null,
						null,
						null),
					new GeneratedCodeInfo(typeof(WindowsUpdateInstallFailure),
						WindowsUpdateInstallFailure.Parser,
						new[]
						{
							StringResolver.GetString(-3809887),
							StringResolver.GetString(-3809902),
							StringResolver.GetString(-3810255),
							StringResolver.GetString(-3810278)
						},
						null,
						null,
						null),
					new GeneratedCodeInfo(typeof(NullableInt64),
						NullableInt64.Parser,
						new[]
						{
							StringResolver.GetString(-3810238)
						},
						null,
						null,
						null),
					new GeneratedCodeInfo(typeof(PatchPolicyRun),
						PatchPolicyRun.Parser,
						new[]
						{
							StringResolver.GetString(-3810195),
							StringResolver.GetString(-3809817),
							StringResolver.GetString(-3809841)
						},
						null,
						null,
						null),
					new GeneratedCodeInfo(typeof(NullableInt32),
						NullableInt32.Parser,
						new[]
						{
							StringResolver.GetString(-3810238)
						},
						null,
						null,
						null),
					new GeneratedCodeInfo(typeof(WindowsUpdateIdentities),
						WindowsUpdateIdentities.Parser,
						new[]
						{
							StringResolver.GetString(-3810114),
							StringResolver.GetString(-3810131),
							StringResolver.GetString(-3810153),
							StringResolver.GetString(-3810056),
							StringResolver.GetString(-3810078)
						},
						null,
						null,
						null)
				}));
	}

	/// <summary>
	/// Returns the descriptor built in the static constructor; the same instance is returned on
	/// every call.
	/// </summary>
	public static FileDescriptor GetDescriptor() => descriptor;
}
