/*
 * Tests that start the ServerSocket1 program through ConsoleTests.Start with both replies already
 * typed on its input, then talk to it over TCP port 8100, either directly or through the
 * Echoclient form's controls. Each chat test then checks that the server's output shows both
 * client lines. A third test shows ShapedForm.Form1 and pumps its messages until its Region exists
 * and then changes at a point near the ellipse's edge.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class FormTests
{
    [Fact]
    public void ServerSocket1RelaysEachLineAndTheOperatorsReply()
    {
        var server = StartServer();
        // The connection is made only after StartServer has read "Server Started", so the listener
        // is already up.
        using (var client = new TcpClient("localhost", 8100))
        {
            var reader = new StreamReader(client.GetStream());
            // AutoFlush sends each line at once, so the server gets it before ReadLine below waits
            // for the reply.
            var writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
            writer.WriteLine("first");
            Assert.Equal("first reply", reader.ReadLine());
            writer.WriteLine("second");
            Assert.Equal("second reply", reader.ReadLine());
            writer.WriteLine("bye");
        }
        AssertEndedAfterBothLines(server);
    }

    [Fact]
    public void EchoclientShowsTheServersReplies()
    {
        var server = StartServer();
        using (var form = new Echoclient())
        {
            form.Show();
            // The controls are found by the Name values that InitializeComponent gives them.
            Control t1 = form.Controls["t1"], ta = form.Controls["ta"];
            var b1 = (Button)form.Controls["b1"];
            t1.Text = "first";
            // The assertion just after this click expects the reply to be in ta as soon as the
            // click returns.
            b1.PerformClick();
            Assert.Equal("first reply", ta.Text);
            t1.Text = "second";
            b1.PerformClick();
            Assert.Equal("second reply", ta.Text);
            form.Close();
        }
        // The closed form ended the server's input, and so the server.
        server.StandardInput.Close();
        AssertEndedAfterBothLines(server);
    }

    // The real server, both replies typed ahead on its input, once it says it listens.
    static Process StartServer()
    {
        var server = ConsoleTests.Start("ServerSocket1", "first reply\nsecond reply\n");
        Assert.Equal("Server Started", server.StandardOutput.ReadLine());
        return server;
    }

    static void AssertEndedAfterBothLines(Process server)
    {
        // WaitForExit returns false after 10 seconds if the server is still running, which fails
        // the test.
        Assert.True(server.WaitForExit(10000));
        string output = server.StandardOutput.ReadToEnd();
        Assert.Contains("Client:first", output);
        Assert.Contains("Client:second", output);
    }

    [Fact]
    public void ShapedFormTurnsItsEllipseOnItsTimer()
    {
        using (var form = new ShapedForm.Form1())
        {
            form.Show();
            // Waits until the form has been given a Region before any point is tested.
            Pump(() => form.Region != null);
            Assert.True(form.Region.IsVisible(110, 110));
            Assert.False(form.Region.IsVisible(0, 0));
            // Near the ellipse's edge: the turning carries the edge across it.
            bool near = form.Region.IsVisible(25, 76);
            Pump(() => form.Region.IsVisible(25, 76) != near);
            Assert.NotEqual(near, form.Region.IsVisible(25, 76));
        }
    }

    // Lets the form handle its messages, its timer's among them, for at most five seconds.
    static void Pump(Func<bool> until)
    {
        var watch = Stopwatch.StartNew();
        // The loop stops when the condition holds or after 5000 ms, without failing; the assertion
        // that follows reports a timeout.
        while (!until() && watch.ElapsedMilliseconds < 5000)
        {
            // DoEvents handles the queued messages on this thread, including the Forms timer's
            // ticks.
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }
}
