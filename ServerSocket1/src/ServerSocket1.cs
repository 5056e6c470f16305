using System;
using System.Net.Sockets;
using System.IO;

/// <summary>
/// Single-client, turn-based chat: the client must send a line before the operator can type a
/// reply.
/// </summary>
public class ServerSocket1 
{

 public static void Main() { 
 try {
   bool done=true;
   string from="",to="";

   TcpListener listener=new TcpListener (8100);  // Create a TcpListener.

   listener.Start();   // Listner starts examining the port

   Console.WriteLine ("Server Started");  

   Socket soc=listener.AcceptSocket();   // If socket is found then Accept it
   
   Console.WriteLine ("Client Connected");

   NetworkStream ns=new NetworkStream(soc);

   StreamWriter sw=new StreamWriter(ns);  // Writes characters to the stream
   
   StreamReader sr=new StreamReader(ns);  // Reads characters from the stream

    // done is only cleared on "bye" or at the end of the client's input, which also return, so the
    // cleanup after the loop is never reached.
    while(done)
	{

     if(soc.Connected){
	      from=sr.ReadLine();  //Read characters from stream
          Console.WriteLine("Client:"+from);   // values read from stream
	      if(from==null || from=="bye")
	       {
	        done=false;

		    sr.Close();	      //Close stream
		    ns.Close();		  //closes network
		    sw.Close();	          //stops Writing


           return;
	       }
	     else{
	          Console.Write("Server:");
		      to=Console.ReadLine();
		      // Without Flush the reply stays buffered and the client waits forever.
		      sw.WriteLine(to);
		      sw.Flush();    //Flushes all data from buffer
	         }
	   }
	}
      sr.Close();
	  ns.Close();
	  sw.Close();
	  soc.Close();
       Console.WriteLine("Exiting");

     } catch(Exception ex)
	  {
	    // Any socket or stream error ends the server.
	    Console.WriteLine (ex.ToString());
	  }



 }
}
