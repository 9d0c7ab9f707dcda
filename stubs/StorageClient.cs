// Stand-in for the Windows Azure StorageClient library: a queue is a folder queues/<name>, a message a file.
namespace Microsoft.Samples.ServiceHosting.StorageClient;
public record Message(string Path)
{
    public string ContentAsString() => File.ReadAllText(Path);
}
public record MessageReceivedEventArgs(Message Message);
public class MessageQueue(string name)
{
    readonly string folder = Directory.CreateDirectory("queues/" + name).FullName;
    public void PutMessage(Message message) => File.Copy(message.Path, $"{folder}/{Guid.NewGuid()}");
    public void DeleteMessage(Message message) => File.Delete(message.Path);
    public void StartReceiving(EventHandler<MessageReceivedEventArgs> handler) => new Thread(() =>
    {
        while (true)
        {
            foreach (var file in Directory.GetFiles(folder)) handler(this, new(new(file)));
            Thread.Sleep(1000);
        }
    }).Start();
}
