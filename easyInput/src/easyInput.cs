/*
 * Asks for a name on the console, then greets that name.
 */
using System;

internal class easyInput
{
    public static void Main() {           
        Console.Write("please input your name:");

        // Null at end of input; the greeting then prints an empty name.
        string name = Console.ReadLine();

        Console.WriteLine("hello, {0}!", name); 
    }
}
