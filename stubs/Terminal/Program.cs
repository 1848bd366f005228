// Stand-in for an RBA payment terminal (a device): the console program around TerminalStandIn.
using System;
using System.Threading;

namespace Terminal
{
    /// <summary>
    /// Starts the terminal stand-in with the command line options and runs the cardholder actions typed on standard input.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Usage: Terminal [--port N | --connect HOST:PORT | --serial DEVICE | --usb VID:PID] [--tls CERT KEY]
        /// </summary>
        static int Main(string[] args)
        {
            const string Usage = "Usage: Terminal [--port N | --connect HOST:PORT | --serial DEVICE | --usb VID:PID] [--tls CERT KEY]\n" +
                "  --port N            listen on 127.0.0.1:N (default 12000)\n" +
                "  --connect HOST:PORT connect out to a program in server mode (loopback only)\n" +
                "  --serial DEVICE     talk over a serial device (one end of a socat pty pair)\n" +
                "  --usb VID:PID       present itself as that USB device (hex, e.g. 0B00:0073)\n" +
                "  --tls CERT KEY      wrap the TCP link in TLS with these PEM files\n" +
                "Cardholder actions are typed on standard input, one a line; help lists them, quit ends.";
            if (Array.IndexOf(args, "--help") >= 0)
            {
                Console.WriteLine(Usage);
                return 0;
            }
            TerminalStandIn terminal;
            try
            {
                terminal = new TerminalStandIn(TerminalOptions.Parse(args));
                terminal.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }
            StopOnSignals(terminal);
            Console.WriteLine("Type help for the cardholder actions.");
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                terminal.Execute(line);
            }
            if (line == null)
            {
                Console.WriteLine("Standard input closed; serving until stopped.");
                Thread.Sleep(Timeout.Infinite);
            }
            terminal.Stop();
            return 0;
        }

        /// <summary>
        /// Stops the terminal (so its USB rendezvous file goes) and exits on SIGINT or SIGTERM under Mono, on Ctrl+C elsewhere.
        /// </summary>
        static void StopOnSignals(TerminalStandIn terminal)
        {
            const string Posix = ", Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756";
            Type signal = Type.GetType("Mono.Unix.UnixSignal" + Posix), signum = Type.GetType("Mono.Unix.Native.Signum" + Posix);
            if (signal == null || signum == null)
            {
                Console.CancelKeyPress += (sender, e) => terminal.Stop();
                return;
            }
            Array signals = Array.CreateInstance(signal, 2);
            signals.SetValue(Activator.CreateInstance(signal, Enum.Parse(signum, "SIGINT")), 0);
            signals.SetValue(Activator.CreateInstance(signal, Enum.Parse(signum, "SIGTERM")), 1);
            new Thread(() =>
            {
                signal.GetMethod("WaitAny", new[] { signals.GetType() }).Invoke(null, new object[] { signals });
                terminal.Stop();
                Environment.Exit(0);
            }) { IsBackground = true }.Start();
        }
    }
}
