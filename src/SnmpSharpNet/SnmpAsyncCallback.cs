namespace SnmpSharpNet
{
    /// <summary>
    /// Async request callback.
    /// </summary>
    /// <param name="status">Status of the request.</param>
    /// <param name="peer">Peer address.</param>
    /// <param name="buffer">Data receive buffer.</param>
    /// <param name="length">Number of bytes received.</param>
    internal delegate void SnmpAsyncCallback( AsyncRequestResult status, System.Net.IPEndPoint peer, byte[] buffer, int length);
}
