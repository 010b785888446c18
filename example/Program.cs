// A caller of the library: submits an experiment to the instrument service, lists and stops the
// job, and prints job-status notifications and GH card tray events as they arrive.
// Usage: dotnet run --project example -- [address] [injection name ...]
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models.Experiment;
using Brimerel.Xcalibur.Common.Models.GhCard;
using Brimerel.Xcalibur.Service.ClientApiCore;

var address = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";

using var client = new ServiceClient();
client.JobStatusChanged += (s, e) => Console.WriteLine($"Job {e.JobId} is {e.Status} ({e.PercentageCompleted}%)");
client.Open(address);

using var trayEvents = new NamedPipeClient(GhCardConstants.GhCardPipeName);
trayEvents.GhCardTrayEventRaised += (s, e) =>
    Console.WriteLine($"Tray: card {e.CardId} {e.EventType}, inserted {e.IsInserted}, optimized {e.IsOptimized}");

Console.WriteLine($"Health: {await client.GetHealthCheck()}");

var experiment = new AcqXExperiment { ExperimentName = "Example", StorageFolder = Path.GetTempPath() };
foreach (var name in args.Skip(1))
{
    experiment.Injections.Add(new Injection { InjectionName = name, RawFileNameWithoutExtension = name });
}
var jobId = await client.RunWorkflow("AcquireXWorkflow", experiment);
Console.WriteLine($"Submitted job {jobId} with {experiment.Injections.Count} injection(s)");
Console.WriteLine($"Current jobs: {string.Join(", ", await client.GetCurrentJobs())}");
Console.WriteLine($"Stopped job {jobId}: {await client.Stop(jobId)}");

Console.WriteLine("Listening; press Enter to end (or wait 15 seconds).");
await Task.WhenAny(Task.Run(Console.ReadLine), Task.Delay(TimeSpan.FromSeconds(15)));
