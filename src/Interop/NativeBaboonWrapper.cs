/*
 * Forwards a string to a native library function and returns its string result unchanged.
 */
using System.Runtime.InteropServices;

namespace BaboonApp.Interop
{
    class NativeBaboonWrapper
    {
        [DllImport("NativeBaboon.dll")]
        private static extern string convert_to_baboon(string input);

        public static string ConvertToBaboon(string input)
        {
            return convert_to_baboon(input);
        }
    }
}
