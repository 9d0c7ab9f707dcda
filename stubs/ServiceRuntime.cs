// Stand-in for the Windows Azure fabric: the host that starts the role.
namespace Microsoft.ServiceHosting.ServiceRuntime;
public enum RoleStatus { Healthy }
public abstract class RoleEntryPoint
{
    public abstract void Start();
    public abstract RoleStatus GetHealthStatus();
    static void Main()
    {
        var role = new NotifyOrder.WorkerRole();
        Console.WriteLine(role.GetHealthStatus());
        role.Start();
    }
}
/// <summary>
/// Ignores logName and prints to console.
/// </summary>
public static class RoleManager { public static void WriteToLog(string logName, string message) => Console.WriteLine(message); }
