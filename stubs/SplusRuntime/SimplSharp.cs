// SIMPL+ runtime stand-in (not Crestron's code): the synchronisation types of Crestron.SimplSharp that the module names.
namespace Crestron.SimplSharp;

public class CCriticalSection
{
}

// An event that stays set until it is reset.
public class CEvent
{
    readonly ManualResetEvent signal = new(false);

    public void Close() => signal.Close();
    public bool Reset() => signal.Reset();
    public bool Set() => signal.Set();
    public bool Wait(int timeOutInMs) => signal.WaitOne(timeOutInMs);
}

public class CMutex
{
    readonly Mutex mutex = new();

    public void Close() => mutex.Close();
    public void ReleaseMutex() => mutex.ReleaseMutex();
    public bool WaitForMutex() => mutex.WaitOne();
}
