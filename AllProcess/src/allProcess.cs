/*
 * Prints the name and id of up to twenty local processes, one per line, then returns zero.
 */
using System;
using System.Diagnostics;

public class AllProcess {
    public AllProcess() {}

    static public int Main(String[] args) {
        Process[] p = Process.GetProcesses();

        // Stops at twenty or at the end of the array, whichever comes first.
        for(int i=0;i<20 && i<p.Length;i++) {
            String str = p[i].ProcessName;
            Int32 Pid = p[i].Id;
            Console.WriteLine(str + " : " + Pid);
        }
        return(0);
    }
}
