using System.IO.Pipes;
using System.Text.Json;

public sealed partial class PipeServer
{
    public async Task StartHelperAsync()
    {
        Console.WriteLine("InPOS EXT started...");

        // Serves clients one at a time; the next pipe is created only after the previous
        // connection is handled and disposed.
        while (true)
        {
            // With one server instance allowed, a second client must wait until this loop comes
            // back to this point.
            using var pipe = new NamedPipeServerStream(
                Constants.PipeName,
                PipeDirection.InOut,
                maxNumberOfServerInstances: 1,
                PipeTransmissionMode.Byte,
                PipeOptions.Asynchronous);

            await pipe.WaitForConnectionAsync();

            Console.WriteLine("PipeConnection Success");

            await ConnectionTask(pipe);

            Console.WriteLine("PipeConnection closed");
        }
    }
}
