public class JaggedArray {
    public static void Main() {

        // Only the outer two-slot array is allocated here; each row stays null until it is
        // assigned below.
        int[][] myJagArray = new int[2][];

        myJagArray[0] = new int[] { 1, 3, 5, 7, 9 };
        myJagArray[1] = new int[] { 0, 2, 4, 6 };

        for (int i = 0; i < myJagArray.Length; i++) {
            System.Console.Write("第({0})个数组: ", i);
            // Each row uses its own length because rows differ: 5 values in row 0, 4 in row 1.
            for (int j = 0; j < myJagArray[i].Length; j++) {
                System.Console.Write("{0} ", myJagArray[i][j]);
            }
            System.Console.WriteLine();
        }
    }
}
