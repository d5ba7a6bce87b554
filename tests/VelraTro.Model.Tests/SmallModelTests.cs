/*
 * Covers three small model types. LazyConcurrentDictionary must run the GetOrAdd factory once per
 * key even under concurrent calls. FileStreamInfo's Dispose closes the stream and deletes the
 * temporary file, but only on its first call. Exists builds responses whose text is chosen by the
 * value, with default or caller-supplied texts.
 */
using System.Collections.Concurrent;

namespace VelraTro.Model.Tests;

public class SmallModelTests
{
    [Fact]
    public void Lazy_dictionary_runs_the_factory_once_per_key()
    {
        var dictionary = new LazyConcurrentDictionary<string, int>();
        int calls = 0;

        // All 20 parallel calls must see "key".Length = 3, while the counter staying at 1 proves
        // the factory ran once.
        Parallel.For(0, 20, _ => Assert.Equal(3, dictionary.GetOrAdd("key", k => { Interlocked.Increment(ref calls); return k.Length; })));

        Assert.Equal(1, calls);
        Assert.True(dictionary.TryGetValue("key", out int value) && value == 3);
        Assert.False(dictionary.TryGetValue("missing", out value));
        dictionary.Clear();
        Assert.False(dictionary.TryGetValue("key", out _));
    }

    [Fact]
    public void File_stream_info_closes_the_stream_and_deletes_the_temporary_file_once()
    {
        string path = Path.GetTempFileName();
        var stream = File.OpenRead(path);
        var info = new FileStreamInfo { Stream = stream, TempFilePath = path };

        info.Dispose();
        Assert.False(stream.CanRead);
        Assert.False(File.Exists(path));

        // A new file is written at the same path and a second Dispose leaves it in place, so only
        // the first Dispose acts on the path.
        File.WriteAllText(path, "new");
        info.Dispose();
        Assert.True(File.Exists(path));
        File.Delete(path);
    }

    [Fact]
    public void Exists_gives_the_text_of_its_value()
    {
        Assert.Equal((true, "已存在"), Response(Exists.Get(true)));
        Assert.Equal((false, "不存在"), Response(Exists.Get(false)));
        // The two extra arguments replace the default texts, and false selects the second one.
        Assert.Equal((false, "未注册"), Response(Exists.Get(false, "已注册", "未注册")));
        Assert.Equal(typeof(ExistsResponse), Exists.ResponseType);
    }

    /// <summary>
    /// Wraps the value in ExistsResponse so each assertion compares its value and text as one pair.
    /// </summary>
    static (bool, string) Response(Exists exists)
    {
        var response = new ExistsResponse(exists);
        return (response.Value, response.Text);
    }
}
