using System;
using System.Threading;
using Autofac;
using RalleZa;
using RalleZa.CommandHandlers;
using RalleZa.CommandHandlers.Automation;
using RalleZa.CommandHandlers.Communication;
using RalleZa.Types;

namespace RalleZa.CommandHandlers.Example
{
    /// <summary>
    /// Joins the command-handler library as the agent does: the agent's brand and settings adapter,
    /// then the library's module. It starts the agent's local server, lets a session agent register over the
    /// local channel, and runs an ad-hoc script (a shell script under Mono), printing its result.
    /// Usage: RalleZa.CommandHandlers.Example.exe [script text]
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string text = args.Length > 0 ? args[0] : "echo hello from an ad-hoc script";
            // As the agent's start does, the brand is registered first: the settings store is kept
            // under the brand's publisher.
            GlobalBrandConfig.AddBrandConfig(ProductBrandConfig.GetInstance(), true);
            var builder = new ContainerBuilder();
            builder.RegisterInstance(new RuntimeSettingsAdapter()).As<IRuntimeSettings>();
            builder.RegisterModule(new DependencyInjection());
            using (IContainer container = builder.Build())
            {
                IServer server = container.Resolve<IServer>();
                server.OnUserAgentRegistered += agent => Console.WriteLine("session agent registered: " + agent.Identifier);
                server.Start();
                using (var agent = new SessionAgent())
                {
                    agent.NotifyShutdownRequested();
                    for (int i = 0; i < 100 && server.ClientsCount == 0; i++)
                    {
                        Thread.Sleep(100);
                    }
                    Console.WriteLine("clients of the local server: " + server.ClientsCount);
                    agent.NotifySessionClosed();
                }
                server.Stop();

                int exitCode = -1;
                using (var runner = new AdHocScriptRunner(container.Resolve<IRuntimeSettings>(),
                    (result, accountId) =>
                    {
                        exitCode = (int)result.ScriptExitCode;
                        Console.WriteLine("execution " + result.Execution.ExecutionId + " " + result.Execution.State + ", exit code " + result.ScriptExitCode + ":");
                        Console.WriteLine(result.ScriptOutput);
                    },
                    container.Resolve<IUserServer>()))
                {
                    var script = new AutomationAdHocScriptData
                    {
                        Contents = new AutomationScript { Type = new AutomationScriptPlatformType { Name = "Batch" }, Text = text }
                    };
                    runner.RunScript(script, AutomationExecuteAdHocScriptParameters.Deserialize("{\"ScriptUUID\":\"example\",\"AccountId\":1,\"ExecutionId\":\"example-1\"}"));
                }
                return exitCode;
            }
        }
    }
}
