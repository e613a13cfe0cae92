// Stand-in for the payment provider web service: serves it on 127.0.0.1 and the port given.
// Usage: dotnet run --project stubs/PaymentProviderServer -- <port>
using System;
using System.Threading;
using PaymentProviderServer;

var server = new PaymentProviderStandIn(int.Parse(args[0]));
server.Start();
Console.WriteLine("Payment provider stand-in listening on " + server.BaseUrl);
Thread.Sleep(Timeout.Infinite);
