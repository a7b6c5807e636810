/*
 * Records an image: reports its local and public file paths, creates the local directories, and
 * saves content over FTP from a remote source, raw bytes or a base64 string.
 */
namespace Common.Core.ImageRecorders
{
    public interface IImageLocalRecorder
    {
        string GetLocalPathFile();
        string GetPublicPathFile();
        /// <summary>
        /// Creates the local picture directories.
        /// </summary>
        void CreateLocalPath();

        void SaveFileByFtpFromRemote();

        void SaveFileByFtp(byte[] filedata);

        void SaveFileByFtpFromBase64(string base64String);
    }
}
