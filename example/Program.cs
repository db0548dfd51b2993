/*
 * Runs one workflow instance in-process from the command line, with args[0] as the initiator,
 * args[1] as the posted form JSON and each later argument as a decision. The exchange service is
 * added to the runtime before DocumentService is added to the exchange, so the exchange can reach
 * instances when a decision is raised. Each decision is raised under the name of whoever holds the
 * document at that moment. The program then prints the history, the last holder and the final
 * state, and exits 2 on bad usage, 1 if a decision was refused and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using MIBERA.Workflow.DocumentBase;

namespace MIBERA.Example
{
    /// <summary>
    /// Does the web application's part: submits the form, then takes each decision as the
    /// document's current holder.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Every argument after the first two must be exactly approve or reject, so "ALICE {}
            // approve maybe" exits 2 before any workflow starts.
            if (args.Length < 2 || args.Skip(2).Any(a => a != "approve" && a != "reject"))
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- INITIATOR FORM-JSON [approve|reject]...");
                return 2;
            }
            // Stays "waiting" unless the completed or terminated handler below overwrites it
            // during Start or a decision.
            string state = "waiting";
            string refused = null;
            Document document = new Document(args[1]);
            Guid instanceId = Guid.NewGuid();
            using (WorkflowRuntime runtime = new WorkflowRuntime())
            {
                ExternalDataExchangeService exchange = new ExternalDataExchangeService();
                runtime.AddService(exchange);
                DocumentService service = new DocumentService();
                exchange.AddService(service);
                // These handlers capture the local state, which is how the outcome reaches the
                // printout after the using block.
                runtime.WorkflowCompleted += (sender, e) => state = "completed";
                runtime.WorkflowTerminated += (sender, e) => state = "terminated";
                // Each key must name a public property of MyWorkflow, or CreateWorkflow throws
                // ArgumentException.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "WFInstanceID", instanceId },
                    { "Initiator", args[0] },
                    { "Document", document },
                };
                runtime.CreateWorkflow(typeof(MyWorkflow), parameters, instanceId).Start();
                try
                {
                    foreach (string decision in args.Skip(2))
                    {
                        if (decision == "approve")
                        {
                            // Holder is read anew for each decision, so the identity follows the
                            // routing that the previous decision caused.
                            service.Approve(instanceId, document.Holder);
                        }
                        else
                        {
                            service.Reject(instanceId, document.Holder);
                        }
                    }
                }
                catch (InvalidOperationException exception)
                {
                    // A decision the instance does not wait for, such as one after termination,
                    // throws; the remaining decisions are skipped and the message decides exit
                    // code 1.
                    refused = exception.Message;
                }
            }
            foreach (string line in document.History)
            {
                Console.WriteLine(line);
            }
            Console.WriteLine("Holder: " + document.Holder);
            Console.WriteLine(state);
            if (refused != null)
            {
                Console.Error.WriteLine(refused);
                return 1;
            }
            return 0;
        }
    }
}
