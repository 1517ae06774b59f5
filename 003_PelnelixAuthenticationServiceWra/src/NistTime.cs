/*
 * Checks whether a public time server accepts a TCP connection on port 13 within one second.
 */
using System;
using System.Net.Sockets;

namespace Pelnelix.Authentication.ServiceWrapper
{
    public class NistTime
    {
        private const string NistServerAddress = "time.nist.gov";
        private const int NistServerPort = 13;

        private static bool IsNistServerAvailable()
        {
            using (var client = new TcpClient())
            {
                var result = client.BeginConnect(NistServerAddress, NistServerPort, null, null);
                var wHandle = result.AsyncWaitHandle;
                try
                {
                    // Waits at most one second for the connection; on timeout the socket is closed
                    // and false is returned. A refused or failed connection makes EndConnect
                    // throw, which also yields false. The wait handle is closed in every case.
                    if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1), false))
                    {
                        client.Close();
                        return false;
                    }

                    client.EndConnect(result);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    wHandle.Close();
                }
            }
        }
    }
}
