/*
 * Holds a file's Uri, its raw bytes and its content type.
 */
namespace VelraTro.Model
{
    public class NetFileInfo
    {
        public virtual Uri Uri { get; set; }
        public virtual byte[] Bytes { get; set; }
        public virtual string ContentType { get; set; }
    }
}
