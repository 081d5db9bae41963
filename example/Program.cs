using System;
using System.Runtime.InteropServices;
using WkHtmlToXSharp;

// Prints, for each argument, the bytes of its native UTF-8 buffer up to and including the terminator.
foreach (string text in args)
{
    nint ptr = Marshaller.StringToUtf8Ptr(text);
    byte value;
    int offset = 0;
    do
    {
        value = Marshal.ReadByte(ptr, offset++);
        Console.Write($"{value:X2} ");
    }
    while (value != 0);
    Console.WriteLine();
    Marshaller.FreeUtf8Ptr(ptr);
}
