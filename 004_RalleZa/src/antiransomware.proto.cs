/*
 * Builds the protobuf file descriptor for the anti-ransomware messages once, in the static
 * constructor. The descriptor bytes are decoded from base64 text that is put together from
 * resolved string pieces. Generated-code info then links two message types and the nested Process
 * type to their parsers and to their property names, listed in field order. GetDescriptor only
 * returns the cached result.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using art = global::RalleZa.Service.Addons.RansomwareProtection.Types;

[global::System.Diagnostics.DebuggerNonUserCode]
public static class RansomwareProtectionDescriptor {
  private static pbr::FileDescriptor descriptor;

  static RansomwareProtectionDescriptor() {
    // The pieces must be joined in this exact order to form valid base64. If the text is
    // malformed, FromBase64String throws, and because this runs in a static constructor, every
    // later use of the type fails with TypeInitializationException.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        StringResolver.GetString(-3832991) +
        StringResolver.GetString(-3832922) +
        StringResolver.GetString(-3832869) +
        StringResolver.GetString(-3833320) +
        StringResolver.GetString(-3833251) +
        StringResolver.GetString(-3833198) +
        StringResolver.GetString(-3833129) +
        StringResolver.GetString(-3830508) +
        StringResolver.GetString(-3830455) +
        StringResolver.GetString(-3830386) +
        StringResolver.GetString(-3830333) +
        StringResolver.GetString(-3830784) +
        StringResolver.GetString(-3830715) +
        StringResolver.GetString(-3830534) +
        StringResolver.GetString(-3829953));
    // An empty dependency array means the descriptor imports no other proto files. The leading
    // null means no file-level enums. The nulls after each property-name array mean no oneofs and
    // no nested enums. The six, nine and two names must line up with the fields of each message.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedCodeInfo(null, new pbr::GeneratedCodeInfo[] {
          new pbr::GeneratedCodeInfo(typeof(art::AntiransomwareSetConfigurationMessage), art::AntiransomwareSetConfigurationMessage.Parser,
              new[] {
                StringResolver.GetString(-3829896),
                StringResolver.GetString(-3829916),
                StringResolver.GetString(-3829949),
                StringResolver.GetString(-3829846),
                StringResolver.GetString(-3829865),
                StringResolver.GetString(-3829773)
              }, null, null, null),
          new pbr::GeneratedCodeInfo(typeof(art::AntiransomwareDetectionEvent), art::AntiransomwareDetectionEvent.Parser,
              new[] {
                StringResolver.GetString(-3829797),
                StringResolver.GetString(-3829813),
                StringResolver.GetString(-3830209),
                StringResolver.GetString(-3830220),
                StringResolver.GetString(-3830236),
                StringResolver.GetString(-3830265),
                StringResolver.GetString(-3830156),
                StringResolver.GetString(-3830190),
                StringResolver.GetString(-3830206)
              }, null, null,
              new pbr::GeneratedCodeInfo[] {
                new pbr::GeneratedCodeInfo(typeof(art::AntiransomwareDetectionEvent.Types.Process), art::AntiransomwareDetectionEvent.Types.Process.Parser,
                    new[] {
                      StringResolver.GetString(-3830096),
                      StringResolver.GetString(-3830097)
                    }, null, null, null)
              })
        }));
  }

  /// <summary>
  /// The static constructor has finished before this runs, so the field is always set when it is
  /// returned.
  /// </summary>
  public static pbr::FileDescriptor GetDescriptor() {
    return descriptor;
  }
}

#endregion Designer generated code
