/*
 * Carries a file's stream together with its size, name, content type and an optional temporary
 * path on disk. Disposing the instance closes the stream and then deletes that temporary file, so
 * whoever holds it owns both and should dispose it when done with the data.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;

namespace VelraTro.Model
{
    /// <summary>
    /// 表示文件流的类
    /// </summary>
    public class FileStreamInfo : IEntity, IDisposable
    {
        /// <summary>
        /// This flag makes a repeated Dispose do nothing, so the stream is not disposed twice and
        /// the file is not deleted twice.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// 文件流
        /// </summary>
        [DisplayName("文件流")]
        [Display(Name = "文件流", Description = "与当前文件流信息关联的Stream对象")]
        public Stream Stream { get; set; }

        /// <summary>
        /// 文件大小
        /// </summary>
        [DisplayName("文件大小")]
        [Display(Name = "文件大小", Description = "文件的大小（字节数）")]
        public long Size { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        [DisplayName("文件名")]
        [Display(Name = "文件名", Description = "文件名")]
        public string FileName { get; set; }

        /// <summary>
        /// 内容类型
        /// </summary>
        [DisplayName("内容类型")]
        [Display(Name = "内容类型", Description = "文件的内容类型")]
        public string ContentType { get; set; }

        /// <summary>
        /// 临时文件路径
        /// </summary>
        [DisplayName("临时文件路径")]
        [Display(Name = "临时文件路径", Description = "临时文件的完整路径")]
        public string TempFilePath { get; set; }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            Dispose(disposing: true);
            // No finalizer is declared here, so this call only matters for a derived type that
            // adds one.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // When disposing is false nothing is released, and the flag stays unset.
            if (!_disposed && disposing)
            {
                // The stream is closed first, because a file still held open through it can fail
                // to delete.
                Stream?.Dispose();

                if (!string.IsNullOrWhiteSpace(TempFilePath)
                    && File.Exists(TempFilePath))
                {
                    // Failures caused by missing permission or by the file being in use are
                    // swallowed. Dispose then doesn't throw, and the file stays on disk.
                    try
                    {
                        File.Delete(TempFilePath);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // 忽略没有权限的文件
                    }
                    catch (IOException)
                    {
                        // 忽略正在使用中的文件
                    }
                }

                // The flag is set only in this branch, after both the stream and the temporary
                // file have been handled.
                _disposed = true;
            }
        }
    }
}
