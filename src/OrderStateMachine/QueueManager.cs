/*
 * Routes all queue traffic through two fixed queues: messages are received from and deleted in
 * queue1, and sent to queue2.
 */
using Microsoft.Samples.ServiceHosting.StorageClient;

namespace OrderStateMachine
{
    public static class QueueManager
    {
        public static MessageQueue GetInboundQueue() { return new MessageQueue("queue1"); }
        public static MessageQueue GetOutboundQueue() { return new MessageQueue("queue2"); }
        /// <summary>
        /// Each call starts another polling thread, and a message is handed to the handler every
        /// second until it is deleted.
        /// </summary>
        public static void ListenToQueue(EventHandler<MessageReceivedEventArgs> handler) { GetInboundQueue().StartReceiving(handler); }
        public static void SendMessage(Message message) { GetOutboundQueue().PutMessage(message); }
        public static void DeleteMessage(Message message) { GetInboundQueue().DeleteMessage(message); }
    }
}
