/*
 * Checks a file action request against the file system before it runs, and returns the first
 * problem found as an error type, or null when every check passes. Each action type downcasts the
 * request and runs its own ordered checks through FileSystemHelper, so the order decides which
 * error is reported when several apply. Write access is compared against FolderAccessLevel: File
 * level is enough to create, copy or move into a target folder, while move, rename and delete
 * require exactly Folder level on the source's parent. Unknown action types throw
 * ArgumentOutOfRangeException.
 */
using System;
using RalleZa.Types.FileActions;
using RalleZa.Service.Configuration;
using System.IO;
using System.Linq;

public sealed class FileActionValidator : IFileActionResultProvider
{
    public FileActionErrorType? GetErrorType(FileActionRequest request)
    {
        switch (request.ActionType)
        {
            case FileActionType.CreateFolder:
                // The cast throws InvalidCastException if ActionType does not match the request's
                // runtime type.
                var create = (CreateFolderRequest)request;
                if (!FileSystemHelper.DirectoryExists(create.TargetPath))
                {
                    return FileActionErrorType.ParentFolderNotExist;
                }
                if (!FileSystemHelper.IsValidFileName(create.Name))
                {
                    return FileActionErrorType.InvalidName;    
                }
                var combined = Path.Combine(create.TargetPath, create.Name);
                // The flag is true for a new folder; the rename check passes whether the source is
                // a directory in its place.
                if (FileSystemHelper.IsPathTooLong(combined, true))
                {
                    return FileActionErrorType.ParentFolderNotExist;
                }
                if (FileSystemHelper.PathExists(combined))
                {
                    return FileActionErrorType.TargetAlreadyExist;
                }
                // File-level write access on the parent is enough to create the folder; any lower
                // level is rejected.
                if (FileSystemHelper.CheckWritable(create.TargetPath) < FolderAccessLevel.File)
                {
                    return FileActionErrorType.PathIsNotWriteable;
                }
                break;
            case FileActionType.Copy:
                var copy = (CopyRequest)request;
                if (!FileSystemHelper.IsReadable(copy.TargetPath))
                {
                    return FileActionErrorType.InvalidCopyPath;
                }

                if (!FileSystemHelper.DirectoryExists(copy.TargetPath))
                {
                    return FileActionErrorType.ParentFolderNotExist;
                }

                if (FileSystemHelper.CheckWritable(copy.TargetPath) < FolderAccessLevel.File)
                {
                    return FileActionErrorType.PathIsNotWriteable;
                }
                // A single missing source path fails the whole request.
                if (copy.SourcePaths.Any(e => !FileSystemHelper.PathExists(e)))
                {
                    return FileActionErrorType.SourcePathNotExisted;
                }


                // NewNames may be null, and blank entries skip the name check, so only non-blank
                // invalid names fail; for example, an empty string paired with a valid "a.txt"
                // passes.
                if (copy.NewNames != null && copy.NewNames.Any(e => !String.IsNullOrWhiteSpace(e) && !FileSystemHelper.IsValidFileName(e)))
                {
                    return FileActionErrorType.InvalidName;
                }

                if (copy.SourcePaths.Any(e => FileSystemHelper.IsSubdirectoryOf(e, copy.TargetPath)))
                {
                    return FileActionErrorType.ParentFolderNotExist;
                }

                break;
            case FileActionType.Move:
                var move = (MoveRequest)request;

                if (!FileSystemHelper.DirectoryExists(move.TargetPath))
                {
                    return FileActionErrorType.ParentFolderNotExist;
                }
               
                if (FileSystemHelper.CheckWritable(move.TargetPath) < FolderAccessLevel.File)
                {
                    return FileActionErrorType.PathIsNotWriteable;
                }
                // Only the parent of the first source path is checked for Folder access, and First
                // throws when SourcePaths is empty.
                var commonSourceDirPath = Path.GetDirectoryName(move.SourcePaths.First());
                if (FileSystemHelper.CheckWritable(commonSourceDirPath) != FolderAccessLevel.Folder)
                {
                    return FileActionErrorType.PathIsNotWriteable;
                }
                if (move.SourcePaths.Any(e => !FileSystemHelper.PathExists(e)))
                {
                    return FileActionErrorType.SourcePathNotExisted;
                }
                if (move.NewNames != null && move.NewNames.Any(e => !String.IsNullOrWhiteSpace(e) && !FileSystemHelper.IsValidFileName(e)))
                {
                    return FileActionErrorType.InvalidName;
                }
                if (move.SourcePaths.Any(e => FileSystemHelper.IsSubdirectoryOf(e, move.TargetPath)))
                {
                    return FileActionErrorType.ParentFolderNotExist;
                }

                break;
            case FileActionType.Rename:
                
                var rename = (RenameRequest)request;
                // Existence is checked before the name, so a missing source with a bad new name
                // reports SourcePathNotExisted.
                if (!FileSystemHelper.PathExists(rename.SourcePath))
                {
                    return FileActionErrorType.SourcePathNotExisted;
                }
                if (!FileSystemHelper.IsValidFileName(rename.NewName))
                {
                    return FileActionErrorType.InvalidName;
                }
                // The parent must report exactly Folder access; File access alone fails the
                // rename.
                var renameSourceDir = Path.GetDirectoryName(rename.SourcePath);
                if(FileSystemHelper.CheckWritable(renameSourceDir) != FolderAccessLevel.Folder)
                {
                    return FileActionErrorType.PathIsNotWriteable;    
                }

                // The new path stays in the same directory: for example, C:\d\old.txt with NewName
                // new.txt is checked as C:\d\new.txt.
                var renameTargetePath = Path.Combine(renameSourceDir, rename.NewName);
                if (FileSystemHelper.IsPathTooLong(renameTargetePath, FileSystemHelper.DirectoryExists(rename.SourcePath)))
                {
                    return FileActionErrorType.ParentFolderNotExist;
                }
                if (FileSystemHelper.PathExists(renameTargetePath))
                {
                    return FileActionErrorType.TargetAlreadyExist;
                }
                break;
            case FileActionType.Delete:
                var delete = (DeleteRequest) request;
                var deleteSourceDir = Path.GetDirectoryName(delete.SourcePaths.First());
                // Deletion also fails as not writable when RuntimeSettings disallows deletes, even
                // if the folder is writable; as with move, only the first path's parent is
                // checked.
                if (FileSystemHelper.CheckWritable(deleteSourceDir) != FolderAccessLevel.Folder || !( RuntimeSettings.GetIsFileDeleteAllowed()))
                {
                    return FileActionErrorType.PathIsNotWriteable;
                }
                if (delete.SourcePaths.Any(e => !FileSystemHelper.PathExists(e)))
                {
                    return FileActionErrorType.SourcePathNotExisted;
                }

                break;
            default:
                throw new ArgumentOutOfRangeException("request.ActionType");     

        }

        return null;
    }
}
