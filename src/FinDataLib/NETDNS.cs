/*
 * Network reachability helpers that work independently of each other and share no state. One turns
 * a host name or address text into an IPAddress, preferring IPv4 when a lookup returns several.
 * One asks wininet whether the machine reports a connection. Two probe a host and port by opening
 * a TCP connection, one blocking until the socket gives up and one bounded by a two-second wait.
 */
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace FinDataLib
{
    public static class NETDNS
    {

        /// <summary>
        /// Native Windows call; it returns true when the system reports a connection and writes
        /// connection flags to Description, which this class ignores.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        /// <summary>
        /// resolves the given server name or IP address to it's resolved IP Address
        /// </summary>
        /// <param name="serverNameOrURL">can be a server name (pc name), a host name or an IP address</param>
        /// <param name="resolvedIPAddress">the output IP Address the input server name has resolved to</param>
        /// <returns>function returns true if it was able to resolve the input server name to it's IP Address</returns>

        public static bool GetResolvedConnecionIPAddress(string serverNameOrURL, out System.Net.IPAddress resolvedIPAddress)
        {
            bool conversionSucceeded = false;

            System.Net.IPHostEntry IPHost = null;
            System.Net.IPAddress IPAddr = null;

            try
            {
                // Text that already parses as an address is returned as is with no DNS lookup.
                // When parsing fails, TryParse leaves IPAddr null, which is what the caller gets
                // if the lookup below finds nothing usable.
                if (System.Net.IPAddress.TryParse(serverNameOrURL, out IPAddr) == false)
                {
                    IPHost = System.Net.Dns.GetHostEntry(serverNameOrURL);

                    if ((IPHost != null) && (IPHost.AddressList != null) && (IPHost.AddressList.Length > 0))
                    {
                        // A single lookup result is accepted whatever its family, so a host that
                        // resolves only to an IPv6 address still succeeds.
                        if (IPHost.AddressList.Length == 1)
                        {
                            IPAddr = IPHost.AddressList[0];
                            conversionSucceeded = true;
                        }
                        else
                        {
                            // With several results only the first IPv4 address is taken; if every
                            // result is IPv6, the method returns false with a null address.
                            foreach (System.Net.IPAddress nextIPAddr in IPHost.AddressList)
                            {
                                if (nextIPAddr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                {
                                    IPAddr = nextIPAddr;
                                    conversionSucceeded = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    conversionSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an unknown host making GetHostEntry throw, becomes a false
                // result and a null address instead of an exception.
                conversionSucceeded = false;
                IPAddr = null;
            }
            finally
            {
                // Assigning the out parameter in finally guarantees it is set on every path before
                // the method returns.
                resolvedIPAddress = IPAddr;
            }

            return conversionSucceeded;
        }

        public static bool CheckInternetConnection()
        {
            try
            {
                int Desc;
                // Any exception from the native call, for example when wininet cannot be loaded,
                // is reported as no connection.
                return InternetGetConnectedState(out Desc, 0);
            }
            catch
            {
                return false;
            }
        }

        public static bool IsServerOpen(string HostName, int Port)
        {
            using System.Net.Sockets.TcpClient tcpc = new System.Net.Sockets.TcpClient();
            bool open = false;
            try
            {
                // Connect blocks until the connection succeeds or the socket reports failure; only
                // SocketException is turned into false, and any other exception reaches the
                // caller.
                tcpc.Connect(HostName, Port);
                open = true;
                tcpc.Close();
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                open = false;
            }
            return open;
        }

        public static bool PingHost(string _HostURI, int _PortNumber)
        {
            try
            {
                using System.Net.Sockets.TcpClient clientSocket = new System.Net.Sockets.TcpClient();
                IAsyncResult result = clientSocket.BeginConnect(_HostURI, _PortNumber, null, null);

                // The wait is capped at two seconds, and Connected is checked instead of the
                // wait's result. A host that does not answer in time returns false while its
                // connect attempt is still pending; the using declaration disposes the client when
                // the method exits.
                result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(2));

                if (!clientSocket.Connected)
                {
                    return false;
                }
                else
                {
                    // EndConnect completes the asynchronous connect; if it throws, the catch below
                    // turns the error into false.
                    clientSocket.EndConnect(result);

                }
               
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }   
        }

    }
}
