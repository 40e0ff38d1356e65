/*
 * Tests the NativeMethods wrappers: loading and freeing a library, error codes after failed calls,
 * and answers that depend on the calling thread.
 */
using Interop;
using Xunit;

public class NativeMethodsTests
{
    [Fact]
    public void LoadsAndFrees()
    {
        var handle = NativeMethods.LoadLibrary("libm.so.6");
        Assert.True(NativeMethods.FreeLibrary(handle));
        // Freeing the same handle a second time must fail, setting the error read next.
        Assert.False(NativeMethods.FreeLibrary(handle));
        Assert.Equal(6, NativeMethods.GetLastError());
        Assert.Equal(0, NativeMethods.LoadLibrary("libnone.so"));
        Assert.Equal(126, NativeMethods.GetLastError());
    }

    [Fact]
    public void AnswersForTheCallingThread()
    {
        uint id = 0;
        var thread = new System.Threading.Thread(() => id = NativeMethods.GetCurrentThreadId());
        thread.Start();
        thread.Join();
        // The id was read on another thread, so it must differ from this thread's id.
        Assert.NotEqual(NativeMethods.GetCurrentThreadId(), id);
        Assert.Equal(-2, NativeMethods.GetCurrentThread());
    }
}
