/*
 * Drives MyWorkflow end to end through the in-process runtime. Each test builds a Submission that
 * wires the exchange and DocumentService, starts one instance for ALICE with a form JSON, and
 * raises decisions as whoever holds the document. The tests check the holder after each step, the
 * history lines, the final state set by the completed or terminated handler, and the workflow's
 * output properties. A refused decision surfaces as the InvalidOperationException thrown from the
 * raise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using MIBERA.Workflow.DocumentBase;
using Xunit;

namespace MIBERA.Workflow.Tests
{
    /// <summary>
    /// Runs MyWorkflow as the web application hosts it.
    /// </summary>
    public class MyWorkflowTests
    {
        /// <summary>
        /// Posts only the item-type value "1", the case in which the second approval skips Employee
        /// Three.
        /// </summary>
        private const string ItemTypeOne = "{\"wfRadioButtonList12462Value\":\"1\"}";

        [Fact]
        public void SubmitBindsThePostedValuesAndSendsToEmployeeOne()
        {
            // Keys match the workflow's property names; Start runs until the first wait, so the
            // document already waits on EMPLOYEE1 when the constructor returns.
            Submission submission = new Submission("{\"chkDelete\":\"on\",\"wfRadioButtonList12462Text\":\"Spare parts\",\"wfRadioButtonList12462Value\":\"1\",\"ctrlrequestionnotbText\":\"PR-7\"}");

            Assert.Equal("EMPLOYEE1", submission.Document.Holder);
            Assert.Equal("waiting", submission.State);
            // Index 0 is the submit line that ImportPageActivity writes from FilePath and
            // ActionButton.
            Assert.Contains("powerplantpurchaserequest.aspx with btnSubmit", submission.Document.History[0]);

            submission.Decide("approve", "approve");
            // Outputs are set only by the completed handler, so two approvals on item type 1 must
            // reach the end before these reads.
            Assert.Equal(submission.InstanceId, submission.Outputs["WFInstanceID"]);
            Assert.Equal("on", submission.Outputs["chkDelete"]);
            Assert.Equal("Spare parts", submission.Outputs["wfRadioButtonList12462Text"]);
            Assert.Equal("1", submission.Outputs["wfRadioButtonList12462Value"]);
            Assert.Equal("PR-7", submission.Outputs["ctrlrequestionnotbText"]);
            // This key was not posted, so it keeps its parameter default, which this test expects
            // to be empty.
            Assert.Equal("", submission.Outputs["ctrlrequestionnotbValue"]);
        }

        [Fact]
        public void FirstApprovalSendsToEmployeeTwo()
        {
            Submission submission = new Submission(ItemTypeOne);

            submission.Decide("approve");

            Assert.Equal("EMPLOYEE2", submission.Document.Holder);
            // One routing line sits between the submit line at index 0 and this approval at index
            // 2.
            Assert.Equal("Approve by EMPLOYEE1", submission.Document.History[2]);
            Assert.Equal("waiting", submission.State);
        }

        [Theory]
        [InlineData("reject")]
        [InlineData("approve", "reject")]
        public void RejectionReturnsToTheInitiatorAndTerminates(params string[] decisions)
        {
            Submission submission = new Submission(ItemTypeOne);

            submission.Decide(decisions);

            Assert.Equal("ALICE", submission.Document.Holder);
            Assert.Equal("Returned to the initiator ALICE", submission.Document.History.Last());
            Assert.Equal("terminated", submission.State);
        }

        [Theory]
        [InlineData("1", false)]
        [InlineData("2", true)]
        public void SecondApprovalGoesOnToEmployeeFourAndCompletes(string itemType, bool employeeThree)
        {
            Submission submission = new Submission("{\"wfRadioButtonList12462Value\":\"" + itemType + "\"}");

            submission.Decide("approve", "approve");

            // Skips five lines: submit, sent to EMPLOYEE1, approve, sent to EMPLOYEE2 and approve,
            // leaving only the routing after the second approval.
            List<string> sentTo = submission.Document.History.Skip(5).ToList();
            List<string> expected = new List<string> { "Sent to position 221-Procurement Section Head", "Sent to Employee Four (EMPLOYEE4, employee.four@company.example)" };
            // Item type "2" puts Employee Three ahead of the position; with "1" the position comes
            // first.
            if (employeeThree)
            {
                expected.Insert(0, "Sent to Employee Three (EMPLOYEE3, employee.three@company.example)");
            }
            Assert.Equal(expected, sentTo);
            Assert.Equal("EMPLOYEE4", submission.Document.Holder);
            Assert.Equal("completed", submission.State);
        }

        [Fact]
        public void DecisionTheWorkflowNoLongerWaitsForIsRefused()
        {
            Submission submission = new Submission(ItemTypeOne);
            submission.Decide("reject");
            int steps = submission.Document.History.Count;

            // After termination the instance waits for nothing, so the raise throws before any
            // activity runs and the history count stays the same.
            Assert.Throws<InvalidOperationException>(() => submission.Decide("approve"));

            Assert.Equal(steps, submission.Document.History.Count);
            Assert.Equal("ALICE", submission.Document.Holder);
        }

        /// <summary>
        /// Submits the form for ALICE, then takes decisions as the document's holder.
        /// </summary>
        private sealed class Submission
        {
            /// <summary>
            /// Each Submission has its own service, wired only to its own exchange and runtime.
            /// </summary>
            private readonly DocumentService service = new DocumentService();

            internal Submission(string values)
            {
                WorkflowRuntime runtime = new WorkflowRuntime();
                ExternalDataExchangeService exchange = new ExternalDataExchangeService();
                // The exchange must join the runtime before the service is added, because its
                // event handlers reach instances through that runtime.
                runtime.AddService(exchange);
                exchange.AddService(this.service);
                // The handlers run during Start or a decision, so State and Outputs are current as
                // soon as those calls return.
                runtime.WorkflowCompleted += (sender, e) =>
                {
                    this.State = "completed";
                    this.Outputs = e.OutputParameters;
                };
                runtime.WorkflowTerminated += (sender, e) => this.State = "terminated";
                this.Document = new Document(values);
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "WFInstanceID", this.InstanceId },
                    { "Initiator", "ALICE" },
                    { "Document", this.Document },
                };
                // InstanceId's initializer runs before this constructor body, so the same id is
                // passed here and used by later decisions.
                runtime.CreateWorkflow(typeof(MyWorkflow), parameters, this.InstanceId).Start();
            }

            internal Guid InstanceId { get; } = Guid.NewGuid();

            internal Document Document { get; }

            internal string State { get; private set; } = "waiting";

            internal Dictionary<string, object> Outputs { get; private set; }

            internal void Decide(params string[] decisions)
            {
                foreach (string decision in decisions)
                {
                    if (decision == "approve")
                    {
                        // Holder is read per decision, so each approval is made by whoever the
                        // last step routed to.
                        this.service.Approve(this.InstanceId, this.Document.Holder);
                    }
                    else
                    {
                        this.service.Reject(this.InstanceId, this.Document.Holder);
                    }
                }
            }
        }
    }
}
