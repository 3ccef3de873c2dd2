// Stands in for the Mitalia web API (upload and licence), which is not to be had here.
// `dotnet run --project stubs/MitaliaApi [port]` serves it on loopback until Ctrl+C; point the app at
// it with the local setting ApiBaseUrl.
using MitaliaApi;

var port = args.Length > 0 ? int.Parse(args[0]) : 0;
using var server = new ApiServer();
server.Start(port);
Console.WriteLine($"Mitalia API stand-in listening on {server.BaseUri} (Ctrl+C to stop)");

var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) =>
{
    e.Cancel = true;
    stop.TrySetResult();
};
await stop.Task;
