// Plain stand-in for the instrument service. Start it with
//   dotnet run --project stubs/InstrumentService --urls http://127.0.0.1:5080
InstrumentService.StandIn.Build(args).Run();
