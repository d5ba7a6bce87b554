/*
 * Exposes the next long ID from IdWorker's default instance.
 */
namespace VelraTro.Model;

public static class SnowflakeHelper
{
    public static long GetId() => IdWorker.Default().NextId();
}
