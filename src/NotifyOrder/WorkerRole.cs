using System.Collections.Generic;
using System.Threading;
using Microsoft.ServiceHosting.ServiceRuntime;
using Microsoft.Samples.ServiceHosting.StorageClient;
using OrderStateMachine;

namespace NotifyOrder
{
    /// <summary>
    /// Worker role whose Start registers ProcessMessage with QueueManager and then blocks, so all
    /// message handling happens in that callback.
    /// </summary>
    public class WorkerRole : RoleEntryPoint
    {

        public override void Start()
        {
             RoleManager.WriteToLog("Information", "NotifyOrder Worker Process entry point called");
           
            // initialize Queue storage 
            MessageQueue inboundQ = QueueManager.GetInboundQueue();
            MessageQueue outboundQ = QueueManager.GetOutboundQueue();

            // start listening to incoming orders
            QueueManager.ListenToQueue(ProcessMessage);

            // run forever
            while (true)
            {
                // Sleeps 100,000 ms, so "Working" is logged about every 100 seconds; the endless
                // loop keeps Start from returning.
                Thread.Sleep(100000);
                RoleManager.WriteToLog("Information", "Working");
            }

        }

        /// <summary>
        /// Handles each received message: logs its text, waits 10 seconds, then forwards it and
        /// removes it.
        /// </summary>
        public void ProcessMessage(object sender, MessageReceivedEventArgs e)
        {
            RoleManager.WriteToLog("Information", "Received inbound message " + e.Message.ContentAsString());

            // do something hard
            Thread.Sleep(10000);

            // Move message to queue2
            QueueManager.SendMessage(e.Message);
            // Deleting after SendMessage means a send that throws skips the delete, so the message
            // is not lost.
            QueueManager.DeleteMessage(e.Message);
        }

        public override RoleStatus GetHealthStatus()
        {
            // Always reports healthy; no queue or listener state is checked.
            return RoleStatus.Healthy;
        }

    }
}
