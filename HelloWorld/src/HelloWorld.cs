/// <summary>
/// Prints one fixed greeting line to standard output when run, then exits.
/// </summary>
internal class HelloWorld
{
    public static void Main()
    {
        System.Console.WriteLine("Hello, World!");
    }
}
