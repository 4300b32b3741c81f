/*
 * Saves, reads and deletes files under the app's cache folder by name, each method resolving its
 * path through BuildFilePath.
 */
using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// Files kept in the app's cache folder, by bare file name.
    /// </summary>
    public class FileService : IFileService
    {
        public string BuildFilePath(string fileName)
        {
            return Path.Combine(FileSystem.CacheDirectory, fileName);
        }

        public void SaveFileToCache(string fileName, byte[] file)
        {
            // Overwrites a file of the same name.
            File.WriteAllBytes(BuildFilePath(fileName), file);
        }

        public byte[] GetFileFromCache(string fileName)
        {
            // Throws when no file of that name is cached.
            return File.ReadAllBytes(BuildFilePath(fileName));
        }

        public void DeleteFileFromCache(string fileName)
        {
            File.Delete(BuildFilePath(fileName));
        }

        public void ClearCache()
        {
            // Only files directly in the cache folder are deleted; subfolders and their files
            // stay.
            foreach (var file in Directory.GetFiles(FileSystem.CacheDirectory))
            {
                File.Delete(file);
            }
        }
    }
}
