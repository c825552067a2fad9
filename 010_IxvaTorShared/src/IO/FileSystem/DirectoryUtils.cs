/*
 * Directory helpers that wrap System.IO calls in try/catch and report failure as false, an empty
 * string or an empty list instead of throwing, except Create when asked to rethrow. Most build on
 * Exists, Create and Delete, and attribute clearing goes through FileUtils.RemoveAttribute.
 * CleanupPath combines ListPath with the file and folder deletes to empty and remove a whole tree.
 */
namespace IxvaTor.Shared.IO.FileSystem
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using IxvaTor.Shared.Extension;

    public static class DirectoryUtils
    {
        /// <summary>
        /// Tests a path by creating it and deleting it again; a path that already exists passes
        /// untouched. Creating may build parent folders, which Delete leaves in place.
        /// </summary>
        public static bool IsPossibleValidPath(string path)
        {
            if (Exists(path))
            {
                return true;
            }

            if (Create(path))
            {
                Delete(path);
                return true;
            }

            return false;
        }

        public static string GetNameFromPath(string path)
        {
            try
            {
                var info = new DirectoryInfo(path);
                return info.Name;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the empty string for a root path, whose Parent is null, and for any path
        /// DirectoryInfo rejects.
        /// </summary>
        public static string GetParentName(string path)
        {
            try
            {
                var info = new DirectoryInfo(path);
                return info.Parent.Name;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Full path of the parent; empty for a root or an invalid path, as in GetParentName.
        /// </summary>
        public static string GetParentPath(string path)
        {
            try
            {
                var info = new DirectoryInfo(path);
                return info.Parent.FullName;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reuses a fresh name from Path.GetTempFileName as a folder: the temp file is removed,
        /// then a directory of the same name is created.
        /// </summary>
        public static string GetRandomTempPath()
        {
            // GetTempFile(false) already deletes the file; the check below covers a delete that
            // did not succeed.
            var tempFilePath = FileUtils.GetTempFile(false);
            if (FileUtils.Exists(tempFilePath))
            {
                FileUtils.Delete(tempFilePath);
            }

            if (!Exists(tempFilePath))
            {
                Create(tempFilePath);
            }

            return tempFilePath;
        }

        /// <summary>
        /// True also when the folder was absent; Directory.Delete without the recursive flag throws
        /// on a folder that still has entries, which gives false.
        /// </summary>
        public static bool Delete(string path)
        {
            try
            {
                if (Exists(path))
                {
                    RemoveAttribute(path, FileAttributes.ReadOnly);
                    Directory.Delete(path);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Clears read-only on the moved folder; false if the source is missing or the move throws.
        /// </summary>
        public static bool Move(string source, string destination)
        {
            try
            {
                if (Exists(source))
                {
                    Directory.Move(source, destination);
                    RemoveAttribute(destination, FileAttributes.ReadOnly);
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        public static bool Exists(string path)
        {
            try
            {
                return Directory.Exists(path);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Succeeds for an existing folder too, clearing its read-only flag either way; with
        /// rethrow the exception reaches the caller instead of false.
        /// </summary>
        public static bool Create(string path, bool rethrow = false)
        {
            try
            {
                if (!Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                RemoveAttribute(path, FileAttributes.ReadOnly);
                return true;
            }
            catch (System.Exception ex)
            {
                if (rethrow)
                {
                    throw ex;
                }
            }

            return false;
        }

        /// <summary>
        /// Lists files and folders, recursively unless nested is false. ext is given without the
        /// dot; a match needs the entry to end with "." + ext, compared case-sensitively, which
        /// folder names can do as well.
        /// </summary>
        public static IEnumerable<string> ListPath(string path, string ext = "", bool nested = true)
        {
            try
            {
                if (!Exists(path))
                {
                    return Enumerable.Empty<string>();
                }

                var entries = Directory.EnumerateFileSystemEntries(path, "*", nested ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);

                // The entries are listed here, inside the try, so a folder that cannot be read
                // gives the empty list and does not throw at the caller.
                if (string.IsNullOrWhiteSpace(ext))
                {
                    return entries.ToList();
                }

                ext = "." + ext;

                return entries.Where(e => e.EndsWith(ext)).ToList();
            }
            catch
            {
                return Enumerable.Empty<string>();
            }
        }

        /// <summary>
        /// Swallows every error, so a missing path or denied access leaves the attributes unchanged
        /// without notice.
        /// </summary>
        public static void RemoveAttribute(string path, FileAttributes attr)
        {
            try
            {
                FileUtils.RemoveAttribute(path, attr);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the files, then the emptied subfolders, deepest first, then the top folder.
        /// </summary>
        public static void CleanupPath(string path)
        {
            if (Exists(path))
            {
                // First pass removes every file; FileUtils.Delete does nothing for folder paths,
                // since File.Exists is false for them.
                ListPath(path)?.ForEach(f => FileUtils.Delete(f));
                // This listing holds only folders; sorting by path length, longest first, puts
                // a\b\c before a\b, so each non-recursive Delete finds its folder already empty.
                ListPath(path)?.OrderByDescending(f => f.Length).ForEach(f => Delete(f));
                Delete(path);
            }
        }
    }
}
