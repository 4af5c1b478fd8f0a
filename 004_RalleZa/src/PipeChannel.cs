using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using Google.Protobuf;
using RalleZa.Service.Addons.RansomwareProtection.Types;
using RalleZa.Types;

/// <summary>
/// Sends length-prefixed protobuf messages to the ".TA" pipe and reads detection events from the
/// ".S" pipe; every frame starts with a 38-byte header of size, type and token.
/// </summary>
public sealed class PipeChannel : IRansomwareMonitor, IDisposable
{
    public readonly string PipeNamePrefix;
    private NamedPipeClientStream _sendPipeStream;
    private NamedPipeServerStream _receivePipeStream;

    private bool _disposed;
    private byte[] _expectedTokenBytes = new byte[30];

    private Object _sendPipeLock = new Object();
    private Object _receivePipeLock = new Object();

    public PipeChannel(string instanceEndpoint, string instanceToken)
    {
        if (String.IsNullOrWhiteSpace(instanceToken))
        {
            throw new ArgumentNullException("instanceToken", "must provide instance token");
        }

        PipeNamePrefix = instanceEndpoint;
        byte[] instanceTokenBytes = Encoding.ASCII.GetBytes(instanceToken);
        // The token is cut or zero-padded to exactly 30 bytes, so only its first 30 ASCII
        // characters take part in matching.
        Array.Copy(instanceTokenBytes, 0, _expectedTokenBytes, 0, Math.Min(30, instanceTokenBytes.Length));
    }

    public void Send(ConfigMessageKind messageType, IMessage message)
    {
        if (_disposed) return;

        lock (_sendPipeLock)
        {
            if (_sendPipeStream == null)
            {
                // The client stream is created on first send and reused; the lock keeps header and
                // payload of one message from interleaving with another sender.
                _sendPipeStream = new NamedPipeClientStream(".", PipeNamePrefix + ".TA", PipeDirection.InOut);
            }
            if (!_sendPipeStream.IsConnected)
            {
                _sendPipeStream.Connect(5000); // 5 second timeout
            }

            int messageSizeBytes = message != null ? message.CalculateSize() : 0;

            // The header goes out even for a null message, announcing size 0 so the peer expects
            // no payload.
            SendMessageMetaData(messageSizeBytes, (int)messageType);

            if (message == null) return;

            byte[] messageToBytes = message.ToByteArray();
            TraceLog.Trace("SendMessage", "protobuf serialized Sending bytes:" + messageSizeBytes.ToString() + "\n", true);
            TraceLog.Trace("SendMessage", "Serialized message: " + string.Join(",", messageToBytes), true);

            // The payload length must equal the size written in the header; CalculateSize and
            // ToByteArray agree for the same message.
            _sendPipeStream.Write(messageToBytes, 0, messageSizeBytes);
        }
    }

    public bool IsActive()
    {
        if (_disposed) throw new ObjectDisposedException(nameof(PipeChannel));

        lock (_receivePipeLock)
        {
            if (_receivePipeStream == null)
            {
                // Only creates the server pipe; the connection is awaited later in
                // GetLastDetectionEvent, which returns null until this has run.
                _receivePipeStream = new NamedPipeServerStream(PipeNamePrefix + ".S", PipeDirection.InOut);
            }
        }
        return true;
    }

    public AntiransomwareDetectionEvent GetLastDetectionEvent()
    {
        if (_disposed) return null;

        lock (_receivePipeLock)
        {
            if (_receivePipeStream == null) return null;

            if (!_receivePipeStream.IsConnected)
            {
                // Blocks with no timeout until the peer connects, holding the receive lock
                // meanwhile.
                _receivePipeStream.WaitForConnection();
            }

            var header = ReadMessageMetaData();

            return RecieveMessage(header);
        }
    }

    public void Stop()
    {
        Dispose();
    }

    /// <summary>
    /// Reads exactly the requested number of bytes from the receive pipe.
    /// </summary>
    /// <param name="buffer">buffer to fill.</param>
    /// <param name="count">number of bytes to read.</param>
    private void ReadBytes(byte[] buffer, int count)
    {
        if (count == 0) return;

        if (buffer == null)
        {
            throw new ArgumentNullException("buffer");
        }
        if (buffer.Length < count)
        {
            throw new ArgumentException(string.Format("buffer is smaller than {0} bytes", count));
        }

        int offset = 0;
        // A pipe read may return fewer bytes than asked, so reading loops until the full count
        // arrives; zero means the peer closed.
        while (offset < count)
        {
            int read = _receivePipeStream.Read(buffer, offset, count - offset);
            if (read <= 0)
            {
                throw new Exception("pipe closed before the whole message was read");
            }
            offset += read;
        }
    }

    /// <summary>
    /// Get the information about the message.
    /// </summary>
    /// <returns>A tuple of message size in bytes, message type and whether the token is valid.</returns>
    private Tuple<int, int, bool> ReadMessageMetaData()
    {
        byte[] buffer = new byte[38]; // 4 bytes for the messageSize, 4 bytes for messageType and 30 for the token.
        ReadBytes(buffer, 38);

        // Sizes and types travel big-endian; on a little-endian host the two 4-byte integers are
        // flipped before conversion, e.g. bytes 00 00 00 2A give 42.
        if (BitConverter.IsLittleEndian)
        {
            // Change the encoding of the integers to Network byte order (BigEndian)
            Array.Reverse(buffer, 0, 4);
            Array.Reverse(buffer, 4, 4);
        }

        int messageSize = BitConverter.ToInt32(buffer, 0);
        int messageType = BitConverter.ToInt32(buffer, 4);
        bool validToken = ArraysEqual(buffer, 8, _expectedTokenBytes);

        TraceLog.Trace("ReadMessageMetaData", "received meta data token valid:" + validToken.ToString(), true);
        return Tuple.Create(messageSize, messageType, validToken);

    }

    /// <summary>
    /// Parses the raw data we recieved through the pipe, accoding to the header.
    /// </summary>
    /// <param name="header">header data describing the message.</param>
    /// <returns></returns>
    private AntiransomwareDetectionEvent RecieveMessage(Tuple<int, int, bool> header)
    {
        int size = header.Item1;
        int type = header.Item2;
        // A zero-size message has no payload, so nothing further is read and the connection stays
        // usable.
        if (size == 0) return null;

        bool validToken = header.Item3;
        if(!validToken)
        {
            TraceLog.Trace("ReadMessage", "Recieved Token does not match expected token!", false);
            // drop the connection so the unread payload is discarded and the next message starts on a fresh connection.
            _receivePipeStream.Disconnect();
            return null;
        }

        // A negative size cannot be read, so the connection is dropped to resynchronise on the
        // next one.
        if (size < 0)
        {
            TraceLog.Trace("ReadMessage", "received invalid message size:" + size.ToString(), false);
            _receivePipeStream.Disconnect();
            return null;
        }

        // parse the protobuf message directly from raw data. 
        byte[] buffer = new byte[size];
        ReadBytes(buffer, size);

        // Only type 100 carries a detection event; other types have their payload consumed and are
        // then ignored.
        if (type == 100)
        {
            return AntiransomwareDetectionEvent.Parser.ParseFrom(buffer);
        }
            
        TraceLog.Trace("ReadMessage", "received message of unknown type:" + type.ToString(), false);

        return null;
    }

    /// <summary>
    /// Helper method to compare the received token to our expected (private) token.
    /// </summary>
    /// <param name="source">received token.</param>
    /// <param name="sourceIndex">token starting index in the received header.</param>
    /// <param name="other">Our secret expected token.</param>
    /// <returns></returns>
    static bool ArraysEqual(byte[] source, int sourceIndex, byte[] other)
    {
        // The received token runs from sourceIndex to the end of the header, so 38 - 8 = 30 bytes
        // must match the 30 expected bytes.
        if (source.Length - sourceIndex != other.Length) return false;

        for (int i = 0; i < other.Length; i++)
        {
            if (source[i + sourceIndex] != other[i])
            {
                return false;
            }
        }

        return true;
    }

    private void SendMessageMetaData(int messageSizeBytes, int messageType)
    {
        // the header is the message size, message type, and token.
        byte[] buffer = new byte[38]; // 4 bytes for the messageSize, 4 bytes for messageType and 30 for the token.

        // Change the encoding of the integers to Network byte order (BigEndian) because C# clients are LittleEndian.
        byte[] messageSize = BitConverter.GetBytes(messageSizeBytes);
        byte[] messageTypeBytes = BitConverter.GetBytes(messageType);
        // BitConverter.GetBytes yields host order; reversing gives big-endian only on a
        // little-endian host, as the comment above states.
        Array.Reverse(messageSize);
        Array.Reverse(messageTypeBytes);

        // header structure: [ size(4) | type(4) | token(30) ]
        Buffer.BlockCopy(messageSize, 0, buffer, 0, 4);
        Buffer.BlockCopy(messageTypeBytes, 0, buffer, 4, 4);
        Buffer.BlockCopy(_expectedTokenBytes, 0, buffer, 8, 30);

        _sendPipeStream.Write(buffer, 0, 38);

        TraceLog.Trace("SendMessageMetaData", "sent message type: " + messageType.ToString() + " size: " + messageSizeBytes.ToString(), true);
    }

    protected void ReleasePipes(bool isDisposing)
    {
        if (!_disposed)
        {
            if (isDisposing)
            {
                _receivePipeStream?.Close();
                _sendPipeStream?.Close();
            }
            // Marking disposed makes later Send and GetLastDetectionEvent return silently and
            // IsActive throw.
            _disposed = true;
        }
    }

    public void Dispose()
    {
        ReleasePipes(isDisposing: true);
        GC.SuppressFinalize(this);
    }
}
