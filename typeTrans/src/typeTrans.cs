// typeTrans.cs
using System;

class typeTrans
{
    public static void Main()
    {
        // 隐式
        int intValue = 123;
        long longValue;
        // Output: (long)123 = 123
        longValue = intValue;
        Console.WriteLine("(long){0} = {1}", intValue, longValue);

        // 显式
        longValue = 456L;
        intValue = (int)longValue;
        // Output: (int)456 = 456
        Console.WriteLine("(int){0} = {1}", longValue, intValue);

        // 大转小
        longValue = 2147483657L;
        // 2147483657 exceeds int.MaxValue by 10; in an unchecked context the cast keeps only the
        // low 32 bits, giving -2147483639.
        int narrowedValue = (int)longValue;
        Console.WriteLine("(int){0} = {1}",longValue, narrowedValue);
    }
}
