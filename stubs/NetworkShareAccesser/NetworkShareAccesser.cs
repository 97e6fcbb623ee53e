// Stand-in for the Windows network share connector (WNetAddConnection2 in mpr.dll) that
// BackupTask uses before writing to a share. There are no Windows shares here: it connects
// nothing, and a destination must be a path this machine can already reach.
using System;

public class NetworkShareAccesser : IDisposable
{
    public string RemoteUncName { get; private set; }

    public static NetworkShareAccesser Access(string remoteUncName, string userName, string password)
    {
        return new NetworkShareAccesser { RemoteUncName = remoteUncName };
    }

    public void Dispose()
    {
    }
}
