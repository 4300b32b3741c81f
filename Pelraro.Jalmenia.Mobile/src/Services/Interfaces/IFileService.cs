/*
 * Declares a contract for storing, reading and deleting byte-array files in a cache keyed by file
 * name.
 */
using System.Diagnostics.CodeAnalysis;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface IFileService
    {
        string BuildFilePath(string fileName);
        void SaveFileToCache(string fileName, byte[] file);
        byte[] GetFileFromCache(string fileName);
        void DeleteFileFromCache(string fileName);
        void ClearCache();
    }
}
