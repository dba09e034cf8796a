/*
 * Hands a managed method to the native sample-dll library as a StdCall function pointer, then has
 * the library invoke it; the callback raises and catches its own exception, so control returns to
 * native code normally.
 */
using System;
using System.Runtime.InteropServices;

namespace SampleGoInterop
{
    class Program
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void CallbackDelegate(long handle);

        [DllImport("sample-dll",
            CharSet = CharSet.Unicode,
            CallingConvention = CallingConvention.StdCall)]
        public static extern void RunCallback();

        [DllImport("sample-dll",
            CharSet = CharSet.Unicode,
            CallingConvention = CallingConvention.StdCall)]
        public static extern void SetCallback(CallbackDelegate func);

        // Native code holds the callback after SetCallback returns, so this field keeps the
        // delegate from being collected.
        private static CallbackDelegate callback;

        private static void Callback(long handle)
        {
            int zero = 0;
            try
            {
                Console.WriteLine("Callback() is called");
                int questionableInt = 0;
                // Integer division by zero throws DivideByZeroException, which the catch below
                // handles before it can reach the native caller.
                questionableInt /= zero;
            }
            catch (Exception)
            {
                Console.WriteLine("We've recovered!");
            }
        }

        static void Main(string[] args)
        {
            callback = new CallbackDelegate(Callback);
            // SetCallback must run before RunCallback so the library has a pointer to invoke.
            SetCallback(callback);

            RunCallback();
        }
    }
}
