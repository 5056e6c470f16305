/*
 * Prints bitwise AND, OR, XOR, NOT and shift results for 10 and 20.
 */
using System;

class MyClass
{
    public static void Main()
    {
        int a = 10;
        int b = 20;
        // 10 is 01010 and 20 is 10100, with no shared bits, so AND yields 0.
        int c = a & b;
        Console.WriteLine("10 & 20 = {0}", c);

        int d = a | b;
        Console.WriteLine("10 | 20 = {0}", d);

        int e = a ^ b;
        Console.WriteLine("10 ^ 20 = {0}", e);   

        Console.WriteLine("~ {0:x8}  = {1:x8}", a, ~a);
        Console.WriteLine("{0:x8} >> 3 = {1}", a, (a >> 3));
        Console.WriteLine("{0:x8} << 3 = {1}", a, (a << 3));
    }
}
