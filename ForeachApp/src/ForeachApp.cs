/*
 * Prints each environment variable of the current process as a tab-separated name = value line
 * below a header.
 */
using System.Collections;
using System;

class ForeachApp {
  public static void Main() {
    IDictionary d = Environment.GetEnvironmentVariables();
    Console.WriteLine("环境变量名\t=\t环境变量值");
    // Each key is cast to String and used to look up its value.
    foreach(String var in d.Keys) { 
      Console.WriteLine("{0}\t=\t{1}", var, d[var].ToString());
    }
  }
}
