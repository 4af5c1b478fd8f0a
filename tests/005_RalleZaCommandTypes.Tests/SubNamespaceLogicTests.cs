using System.IO;
using Google.Protobuf;
using Newtonsoft.Json;
using RalleZa.Types.ActiveDirectory;
using RalleZa.Types.ActiveDirectory.Extensions;
using RalleZa.Types.Addons;
using RalleZa.Types.Addons.Bitdefender;
using RalleZa.Types.ComputerConfigurations;
using RalleZa.Types.Exceptions;
using RalleZa.Types.FileActions;
using RalleZa.Types.NetworkMonitoring;
using RalleZa.Types.Profiles;
using RalleZa.Types.ProtobufGenerics;
using RalleZa.Types.RemoteControl;
using RalleZa.Types.SystemRegistry.Actions;
using Xunit;

namespace RalleZa.Types.Tests
{
    public class SubNamespaceLogicTests
    {
        [Fact]
        public void EnumTypeParsesIdsPerClass()
        {
            Assert.Same(AddonType.OS_PATCH, EnumType.Parse<AddonType>(AddonType.OS_PATCH.Id));
            Assert.Same(AddonCommandType.REBOOT, EnumType.Parse<AddonCommandType>(AddonCommandType.REBOOT.Id));
            // Add-on specific command ids are not base commands, so the agent hands them to the add-on.
            Assert.Null(EnumType.Parse<AddonCommandType>(BitdefenderCommandType.QUICK_SCAN.Id));
            Assert.Same(BitdefenderCommandType.QUICK_SCAN, EnumType.Parse<BitdefenderCommandType>(BitdefenderCommandType.QUICK_SCAN.Id));
            Assert.Same(AddonType.WEBROOT, new AddonAgentStatus { AddonTypeId = AddonType.WEBROOT.Id }.GetAddonType());
        }

        [Fact]
        public void RegistryActionRequestsAreReadAsTheClassTheirActionNames()
        {
            var converter = new RegistryActionRequestJsonConverter();
            var rename = JsonConvert.DeserializeObject<RegistryActionRequest>(@"{""Action"":""KeyRename"",""KeyPath"":""HKEY_CURRENT_USER\\A"",""KeyNewName"":""B""}", converter);
            Assert.Equal("B", Assert.IsType<RegistryKeyRenameRequest>(rename).KeyNewName);
            Assert.Equal(@"HKEY_CURRENT_USER\A", rename.KeyPath);
            Assert.IsType<RegistryValueDeleteRequest>(JsonConvert.DeserializeObject<RegistryActionRequest>(@"{""Action"":5}", converter));
            Assert.Throws<UnsupportedEnumValueException>(() => JsonConvert.DeserializeObject<RegistryActionRequest>(@"{""Action"":""Wipe""}", converter));
            Assert.Throws<UnsupportedEnumValueException>(() => JsonConvert.DeserializeObject<RegistryActionRequest>(@"{""KeyPath"":""HKEY_USERS""}", converter));
        }

        [Fact]
        public void FileActionRequestsAreReadAsTheClassTheirTypeNames()
        {
            var copy = JsonConvert.DeserializeObject<FileActionRequest>(@"{""ActionType"":""Copy"",""SourcePaths"":[""a""],""TargetPath"":""t""}");
            Assert.Equal("t", Assert.IsType<CopyRequest>(copy).TargetPath);
            Assert.IsType<CreateFolderRequest>(JsonConvert.DeserializeObject<FileActionRequest>(@"{""ActionType"":1}"));
        }

        [Fact]
        public void FileSystemChecks()
        {
            string root = Path.Combine(Path.GetTempPath(), "t4b-fs-" + System.Guid.NewGuid().ToString("N"));
            string child = Path.Combine(root, "child");
            Directory.CreateDirectory(child);
            try
            {
                Assert.Equal(FolderAccessLevel.Folder, FileSystemHelper.CheckWritable(root));
                Assert.Empty(Directory.GetFiles(root));
                Assert.Equal(FolderAccessLevel.None, FileSystemHelper.CheckWritable(Path.Combine(root, "missing")));
                Assert.True(FileSystemHelper.IsSubdirectoryOf(root, child));
                Assert.True(FileSystemHelper.IsSubdirectoryOf(root, root + Path.DirectorySeparatorChar));
                Assert.False(FileSystemHelper.IsSubdirectoryOf(child, root));
                Assert.False(FileSystemHelper.IsSubdirectoryOf(root, root + "2"));
                Assert.True(FileSystemHelper.IsValidFileName("report.txt"));
                Assert.False(FileSystemHelper.IsValidFileName("a/b"));
                Assert.False(FileSystemHelper.IsValidFileName("name."));
                Assert.True(FileSystemHelper.IsPathTooLong(Path.Combine(root, new string('x', 250)), false));

                File.WriteAllText(Path.Combine(child, "f.txt"), "x");
                FileSystemHelper.CopyDirectory(root, Path.Combine(root + "copy"));
                Assert.True(File.Exists(Path.Combine(root + "copy", "child", "f.txt")));
            }
            finally
            {
                Directory.Delete(root, true);
                if (Directory.Exists(root + "copy"))
                {
                    Directory.Delete(root + "copy", true);
                }
            }
        }

        [Fact]
        public void ActiveDirectorySettingsRoundTripAndChecks()
        {
            var settings = new ActiveDirectoryDiscoverySettings { EnableADDiscovery = true, EnableGpoAutoDeployment = true, AdminLogin = "admin", AdminPassword = "pw" };
            var read = settings.ToByteArray().ToActiveDirectoryDiscoverySettings();
            Assert.True(read.IsGpoAutoDeploymentEnabled());
            Assert.True(read.AreAdminCredentialsProvided());
            read.DisableAutoDeployment();
            Assert.False(read.IsGpoAutoDeploymentEnabled());
            Assert.Null(new byte[0].ToActiveDirectoryDiscoverySettings());
            Assert.False(((ActiveDirectoryDiscoverySettings)null).AreAdminCredentialsProvided());
            Assert.False(new ActiveDirectoryDiscoverySettings { EnableGpoAutoDeployment = true }.IsGpoAutoDeploymentEnabled());
        }

        [Fact]
        public void CompressedConfigurationsHashFollowsTheSettings()
        {
            var first = ComputerConfigurationsHelpers.GetCompressedConfigurations(new[] { new ProfileSettings() }, "pc");
            var again = ComputerConfigurationsHelpers.GetCompressedConfigurations(new[] { new ProfileSettings() }, "pc");
            var other = ComputerConfigurationsHelpers.GetCompressedConfigurations(new ProfileSettings[0], "pc");
            Assert.Equal(first.Item2, again.Item2);
            Assert.NotEqual(first.Item2, other.Item2);
            Assert.Equal("pc", first.Item1.ComputerIdentifier);
            Assert.Equal(first.Item2, first.Item1.Hash);
        }

        [Fact]
        public void RemoteControlTokenNamesTheUser()
        {
            string payload = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(@"{""userId"":42,""userName"":""ann""}")).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            var info = new RDClientInformationJWT("e30." + payload + ".sig");
            Assert.Equal(42L, info.UserId);
            Assert.Equal("ann", info.UserName);
            var broken = new RDClientInformationJWT("not-a-token");
            Assert.Null(broken.UserId);
            Assert.Null(broken.UserName);
        }
    }
}
