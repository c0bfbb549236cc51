// Stands in for the stylus-to-mouse emulator program that InkBox starts and ends: it runs until it
// is ended.
using System;
using System.Threading;

static class Program
{
    static void Main()
    {
        Console.WriteLine("Stylus mouse emulation running");
        Thread.Sleep(Timeout.Infinite);
    }
}
