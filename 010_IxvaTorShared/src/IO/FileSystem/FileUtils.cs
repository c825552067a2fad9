/*
 * File helpers for naming, temp files, reading, writing, copying and attribute changes. Nearly
 * every operation catches exceptions and returns false, 0 or an empty result instead; GetFileSize
 * and IsFile also log the failure through the Log singleton. Exists guards the reads and deletes,
 * Delete clears read-only first through RemoveAttribute, and the temp-file helpers combine
 * Path.GetTempFileName or a GUID name with GetNextFileName and WriteAll.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using IxvaTor.Shared.Base.Generics;

namespace IxvaTor.Shared.IO.FileSystem
{
    public static class FileUtils
    {
        /// <summary>
        /// Appends _1, _2 and so on until no file exists, keeping the extension: with a.txt and
        /// a_1.txt present it returns path\a_2.txt. Only files are checked, so a folder of the same
        /// name does not count.
        /// </summary>
        public static string GetNextFileName(string path, string baseFileName)
        {
            var fileName = Path.Combine(path, baseFileName);

            var index = 1;
            while (Exists(fileName))
            {
                // Both split at the last dot, so "log.tar.gz" becomes log.tar_1.gz.
                var baseName = GetName(baseFileName);
                var fileExt = GetExtension(baseFileName);

                fileName = Path.Combine(path, string.Format("{0}_{1}", baseName, index));
                if (!string.IsNullOrEmpty(fileExt))
                {
                    fileName += ("." + fileExt);
                }

                index++;
            }

            return fileName;
        }

        /// <summary>
        /// Builds a name from a new GUID and the current Unix milliseconds in the system temp
        /// folder; ext is appended directly, so pass addDot or include the dot in ext. With
        /// autoCreate the file is written empty.
        /// </summary>
        public static string GetRandomTempFile(string ext, bool addDot = false, bool autoCreate = false)
        {
            var path = Path.GetTempPath();
            var fileName = string.Format("{0}-{1}", Guid.NewGuid(), DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) + (addDot ? "." : "") + ext;
            var filePath = GetNextFileName(path, fileName);

            // GetNextFileName returned a name that did not exist; this matters only if the file
            // appeared meanwhile, and a file that cannot be deleted throws.
            if (Exists(filePath))
            {
                Delete(filePath);
                if (Exists(filePath))
                {
                    throw new InvalidOperationException("cannot generate random temp file: " + filePath);
                }
            }

            if (autoCreate)
            {
                WriteAll(filePath, string.Empty);
            }

            return filePath;
        }

        /// <summary>
        /// Strips folder and extension; when any backslash is present only the last backslash is
        /// used, even if a slash follows it. A name without a dot returns whole, e.g. "dir/a.b.c"
        /// gives "a.b".
        /// </summary>
        public static string GetName(string fileName)
        {
            var lastIndexOfSlash = fileName.LastIndexOf('\\');
            if (lastIndexOfSlash < 0)
            {
                lastIndexOfSlash = fileName.LastIndexOf('/');
            }
            
            if (lastIndexOfSlash >= 0)
            {
                fileName = fileName.Substring(lastIndexOfSlash + 1);
            }

            var extestionDotIndex = fileName.LastIndexOf('.');
            if (extestionDotIndex < 0)
            {
                return fileName;
            }

            return fileName.Substring(0, extestionDotIndex);
        }

        /// <summary>
        /// Looks for the last dot in the whole string, folders included: "v1.2\readme" gives
        /// "2\readme". Empty when there is no dot.
        /// </summary>
        public static string GetExtension(string fileName, bool withDot = false)
        {
            var index = fileName.LastIndexOf(".");
            if (index < 0)
            {
                return string.Empty;
            }

            var result = fileName.Substring(index + 1);
            return !withDot ? result : "." + result;
        }

        public static string GetFileNameWithoutExt(string path) => Path.GetFileNameWithoutExtension(path);

        /// <summary>
        /// Gives 0 for a missing file and for any failure, which is also logged, so 0 does not tell
        /// an empty file from an error.
        /// </summary>
        public static long GetFileSize(string path)
        {
            try
            {
                if (!Exists(path))
                {
                    return 0;
                }

                var fileInfo = new FileInfo(path);
                return fileInfo.Length;
            }
            catch (Exception ex)
            {
                Singleton<IxvaTor.Shared.Logger.Log>.Instance.Error("failed to get file size for", path, "due to", ex);
            }

            return 0;
        }

        /// <summary>
        /// Unlike GetExtension, uses Path.GetExtension, which looks only at the file name part;
        /// without the dot, ".txt" becomes "txt", and the Length check returns an empty extension
        /// as is.
        /// </summary>
        public static string GetFileExt(string filePath, bool withDot = true)
        {
            var ext = Path.GetExtension(filePath);
            if (withDot)
            {
                return ext;
            }

            if (ext.Length > 1 && ext[0] == '.')
            {
                return ext.Substring(1);
            }

            return ext;
        }

        /// <summary>
        /// False for folders, missing paths and errors, the last also logged.
        /// </summary>
        public static bool IsFile(string path)
        {
            try
            {
                if (!Exists(path))
                {
                    return false;
                }

                var attr = File.GetAttributes(path);
                return !attr.HasFlag(FileAttributes.Directory);
            }
            catch (Exception ex)
            {
                Singleton<IxvaTor.Shared.Logger.Log>.Instance.Error("failed to check file it or nope", path, "due to", ex);
            }

            return false;
        }

        /// <summary>
        /// Path.GetTempFileName creates an empty .tmp file to reserve the name; with autocreate
        /// false it is deleted, leaving only the unique name.
        /// </summary>
        public static string GetTempFile(bool autocreate = true)
        {
            var tempFilePath = Path.GetTempFileName();
            if (!autocreate)
            {
                Delete(tempFilePath);
            }
            return tempFilePath;
        }

        /// <summary>
        /// Clears read-only before deleting, since File.Delete fails on read-only files; true also
        /// when nothing was there.
        /// </summary>
        public static bool Delete(string path)
        {
            try
            {
                if (Exists(path))
                {
                    RemoveAttribute(path, FileAttributes.ReadOnly);
                    File.Delete(path);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A missing file and a read failure both give an empty sequence; the whole file is read
        /// before returning, so later enumeration does not touch the file.
        /// </summary>
        public static IEnumerable<string> ReadLines(string path, Encoding encoding = null)
        {
            try
            {
                if (!Exists(path))
                {
                    return Enumerable.Empty<string>();
                }

                if (encoding == null)
                {
                    encoding = Encoding.Default;
                }

                return File.ReadAllLines(path, encoding);
            }
            catch (Exception)
            {
                return Array.Empty<string>();
            }
        }

        /// <summary>
        /// Empty string for a missing file or a failure, the same result as an empty file.
        /// </summary>
        public static string ReadAll(string path, Encoding encoding = null)
        {
            try
            {
                if (!Exists(path))
                {
                    return string.Empty;
                }

                if (encoding == null)
                {
                    encoding = Encoding.Default;
                }

                return File.ReadAllText(path, encoding);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Creates or overwrites the file; false on any failure, such as a missing folder.
        /// </summary>
        public static bool WriteData(string path, byte[] data)
        {
            try
            {
                File.WriteAllBytes(path, data);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Overwrites any existing file; contents is enumerated inside the try, so exceptions from
        /// it also give false.
        /// </summary>
        public static bool WriteLines(string path, IEnumerable<string> contents, Encoding encoding = null)
        {
            try
            {
                if (encoding == null)
                {
                    encoding = Encoding.Default;
                }

                File.WriteAllLines(path, contents, encoding);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Overwrites any existing file; the temp helpers call it with an empty string to create a
        /// zero-length file.
        /// </summary>
        public static bool WriteAll(string path, string contents, Encoding encoding = null)
        {
            try
            {
                if (encoding == null)
                {
                    encoding = Encoding.Default;
                }

                File.WriteAllText(path, contents, encoding);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// File.Move throws when dest already exists, which gives false.
        /// </summary>
        public static bool Move(string source, string dest)
        {
            try
            {
                if (!Exists(source))
                {
                    return false;
                }

                File.Move(source, dest);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Without overwrite, an existing dest makes File.Copy throw, so the result is false.
        /// </summary>
        public static bool Copy(string source, string dest, bool overwrite = false)
        {
            try
            {
                if (!Exists(source))
                {
                    return false;
                }

                File.Copy(source, dest, overwrite);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Path.GetDirectoryName returns null for a root path; the empty string comes only from
        /// input it rejects.
        /// </summary>
        public static string GetBaseDirectoryName(string filePath)
        {
            try
            {
                return Path.GetDirectoryName(filePath);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// FileInfo resolves relative paths against the current directory, so the result is a full
        /// folder path; empty on invalid input.
        /// </summary>
        public static string GetParentDirectoryName(string filePath)
        {
            try
            {
                var info = new FileInfo(filePath);
                return info.DirectoryName;
            }
            catch
            {
                return string.Empty;
            }
        }

        public static bool Exists(string filePath)
        {
            try
            {
                return File.Exists(filePath);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces each character Path.GetInvalidFileNameChars rejects, e.g. "a:b?.txt" becomes
        /// "a_b_.txt"; slashes count as invalid, so a path collapses into one name.
        /// </summary>
        public static string CleanupFileName(string fileName, char replacement = '_')
        {
            foreach (var c in Path.GetInvalidFileNameChars())
            {
                if (fileName.Contains(c))
                {
                    fileName = fileName.Replace(c, replacement);
                }
            }

            return fileName;
        }

        /// <summary>
        /// The ".ext" is added after a free temp name; with autocreate the file is created under
        /// the returned path.
        /// </summary>
        public static string GetTempFile(string ext, bool autocreate = false)
        {
            // The reserved .tmp file is deleted and the extended name differs from it, e.g.
            // tmp1A2B.tmp.cmd.
            var tempFilePath = GetTempFile(false) + "." + ext;
            if (autocreate)
            {
                WriteAll(tempFilePath, string.Empty);
            }
            return tempFilePath;
        }

        /// <summary>
        /// Clears only the given flag bits and keeps the rest; errors such as a missing path are
        /// ignored. DirectoryUtils uses it on folders, which File.GetAttributes also accepts.
        /// </summary>
        public static void RemoveAttribute(string path, FileAttributes attr)
        {
            try
            {
                var attributes = File.GetAttributes(path);
                attributes &= ~attr;

                File.SetAttributes(path, attributes);
            }
            catch
            {
            }
        }
    }
}
