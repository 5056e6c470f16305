/// <summary>
/// Prints values and comparisons showing string value versus reference equality, and float versus
/// double precision.
/// </summary>
internal class predefinedTypes
{
	public static void Main()
	{
		string str = "this is a string.";
		System.Console.WriteLine(str);
		string copy = string.Copy(str);
		System.Console.WriteLine(copy);
		bool b = str == copy;
		System.Console.WriteLine(b);
		b = object.ReferenceEquals(str, copy);
		System.Console.WriteLine(b);

		float f = 2323.03f;
		System.Console.WriteLine(f);
		double d = 2323.03;
		System.Console.WriteLine(d);
		// The float is widened to double but keeps its coarser rounding, so this is False.
		b = f == d;
		System.Console.WriteLine(b);

	}
}
