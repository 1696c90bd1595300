// Plays Unity's part and no more: starts the game, then runs a few frames of the main thread.
using System.Threading;

public class Program
{
    public static void Main()
    {
        MyGameManager gameManager = new MyGameManager();
        DoOnMainThread doOnMainThread = new DoOnMainThread();

        gameManager.Start();
        // Ten frames about 16 ms apart, near 60 per second, so queued main-thread actions get run.
        for (int frame = 0; frame < 10; frame++)
        {
            doOnMainThread.Update();
            Thread.Sleep(16);
        }
    }
}
