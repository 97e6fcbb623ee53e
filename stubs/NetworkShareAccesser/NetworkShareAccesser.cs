// Stand-in for the Windows network share connector (WNetAddConnection2 in mpr.dll) that
// BackupTask uses before writing to a share. There are no Windows shares here: it connects
// nothing, and like the Windows call it fails when the remote is not a folder this machine
// reaches.
using System;
using System.ComponentModel;
using System.IO;

public class NetworkShareAccesser : IDisposable
{
    public static NetworkShareAccesser Access(string remoteUncName, string userName, string password)
    {
        if (!Directory.Exists(remoteUncName))
            throw new Win32Exception(67, "The network name cannot be found: " + remoteUncName);
        return new NetworkShareAccesser();
    }

    public void Dispose()
    {
    }
}
