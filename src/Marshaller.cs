/*
 * Converts managed strings to zero-terminated UTF-8 buffers in unmanaged memory and frees them
 * again; each pointer from StringToUtf8Ptr should go once to FreeUtf8Ptr.
 */
namespace WkHtmlToXSharp
{
    public static class Marshaller
    {
        public static nint StringToUtf8Ptr(string str)
        {
            // A null string yields a zero pointer, which FreeUtf8Ptr ignores.
            if (str == null)
            {
                return System.IntPtr.Zero;
            }

            byte[] utf8Bytes = System.Text.Encoding.UTF8.GetBytes(str);
            // One extra byte holds the terminating zero written below; for example, "é" encodes to
            // 2 bytes, so 3 are allocated.
            nint ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(utf8Bytes.Length + 1);
            System.Runtime.InteropServices.Marshal.Copy(utf8Bytes, 0, ptr, utf8Bytes.Length);
            System.Runtime.InteropServices.Marshal.WriteByte(ptr, utf8Bytes.Length, 0);
            return ptr;
        }

        public static void FreeUtf8Ptr(nint ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return;
            }

            System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
        }
    }
}
