using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Network;
using Network.Messages;
using Xunit;

namespace ClientTests
{
    // Plays the game server on a loopback socket: keeps what the client sends and hands each request
    // to answer, whose frames go back; Push and Send send a frame at any time, as the server does
    // with its own updates.
    public sealed class ServerPeer : IDisposable
    {
        readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Func<MessageType, BinaryReader, IEnumerable<byte[]>> m_answer;
        readonly List<byte[]> m_got = new List<byte[]>();
        NetworkStream m_stream;

        // A server that answers nothing by itself.
        public ServerPeer() : this((id, req) => new byte[0][])
        {
        }

        public ServerPeer(Func<MessageType, BinaryReader, IEnumerable<byte[]>> answer)
        {
            m_answer = answer;
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            Networker.Instance.m_ip = "127.0.0.1";
            Networker.Instance.m_port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
            Assert.True(Networker.Instance.Connect());
            while (m_stream == null)
            {
                Thread.Sleep(1);
            }
        }

        // The ids of every message the client has sent so far, in order.
        public List<MessageType> requests
        {
            get { lock (m_got) { return m_got.ConvertAll(frame => (MessageType)BitConverter.ToUInt16(frame, 0)); } }
        }

        // The bodies of every message id the client has sent so far (after a short wait for the socket).
        public List<BinaryReader> Got(MessageType id)
        {
            Thread.Sleep(100);
            List<BinaryReader> found = new List<BinaryReader>();
            lock (m_got)
            {
                foreach (byte[] frame in m_got)
                {
                    if (BitConverter.ToUInt16(frame, 0) == (ushort)id)
                    {
                        found.Add(Body(frame));
                    }
                }
            }
            return found;
        }

        static BinaryReader Body(byte[] frame)
        {
            return new BinaryReader(new MemoryStream(frame, 2, frame.Length - 2));
        }

        void Serve()
        {
            try
            {
                using (TcpClient client = m_listener.AcceptTcpClient())
                {
                    m_stream = client.GetStream();
                    byte[] frame;
                    while ((frame = SocketClient.ReadFrame(m_stream)) != null)
                    {
                        lock (m_got)
                        {
                            m_got.Add(frame);
                        }
                        foreach (byte[] answer in m_answer((MessageType)BitConverter.ToUInt16(frame, 0), Body(frame)) ?? new byte[0][])
                        {
                            Push(answer);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // the client closed
            }
        }

        public void Push(byte[] frame)
        {
            lock (m_listener)
            {
                m_stream.Write(frame, 0, frame.Length);
            }
        }

        // Sends a message and lets the client's frame hand it to its handlers.
        public void Send(MessageType id, Action<BinaryWriter> body)
        {
            MemoryStream ms = new MemoryStream();
            body(new BinaryWriter(ms));
            Push(SocketClient.Pack(id, ms.ToArray()));
            Thread.Sleep(100);
            Networker.Instance.Update();
        }

        public void SendSwitch(uint bitIndex, bool on)
        {
            Send(MessageType.MSG_Any_UpdateBitVariant, w => MessageSerializer.WriteList_SwitchVariantInfo(w,
                new List<SwitchVariantInfo> { new SwitchVariantInfo { m_bitIndex = bitIndex, m_bitValue = on } }));
        }

        public void Dispose()
        {
            Networker.Instance.Close();
            m_listener.Stop();
        }
    }
}
