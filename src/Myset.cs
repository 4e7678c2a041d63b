/*
 * Holds two unsigned 16-bit values, each read and written through a plain property without checks.
 */
using System;

namespace moverator
{
    public class Myset
    {
        private UInt16 first; private UInt16 second;
        public UInt16 num1 { get { return first; } set { first = value; } }
        public UInt16 num2 { get { return second; } set { second = value; } }
    }
}
