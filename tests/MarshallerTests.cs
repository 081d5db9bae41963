/*
 * Tests that Marshaller turns text into a zero-terminated UTF-8 native buffer, and turns null into
 * pointer zero that FreeUtf8Ptr accepts.
 */
using System.Runtime.InteropServices;
using WkHtmlToXSharp;
using Xunit;

public class MarshallerTests
{
    [Fact]
    public void StringBecomesNullTerminatedUtf8()
    {
        nint ptr = Marshaller.StringToUtf8Ptr("aé");
        // 'a' takes one byte, 'é' two, plus the terminator: four.
        byte[] bytes = new byte[4];
        Marshal.Copy(ptr, bytes, 0, bytes.Length);
        Marshaller.FreeUtf8Ptr(ptr);
        Assert.Equal(new byte[] { 0x61, 0xC3, 0xA9, 0x00 }, bytes);
    }

    [Fact]
    public void NullTextGivesZeroPointerThatFreeIgnores()
    {
        nint ptr = Marshaller.StringToUtf8Ptr(null);
        Assert.Equal(0, ptr);
        Marshaller.FreeUtf8Ptr(ptr);
    }
}
