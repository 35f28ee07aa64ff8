/*
 * Checks the client's wire layer in two ways. One test runs a real loopback TCP round trip: a
 * background task acts as the game server, decodes the query, builds a reply, and the Networker's
 * Update loop delivers the decoded reply to a bound handler. The other tests write bytes by hand
 * with MessageSerializer and assert the encoding rules: an empty or null list is written as only a
 * 2-byte count, a list with a negative count reads back null, and a string is a 16-bit length
 * followed by UTF-8. They also check that records read back in declared order and that each read
 * consumes the whole buffer.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Network;
using Network.Messages;
using Xunit;

namespace ClientTests
{
    public class NetworkTests
    {
        // A trade query goes out through the Networker; a loopback peer answers as the game server
        // would, and the bound handler gets the decoded answer on the frame.
        [Fact]
        public void QueryTradeIsAnsweredThroughTheFrame()
        {
            // Port 0 lets the system pick a free port, which is read back for the client later.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Accept blocks, so the server side runs as a task while the test thread plays the
            // client.
            Task peer = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    // Each frame starts with the 16-bit message ID, followed by the body fields.
                    BinaryReader req = new BinaryReader(new MemoryStream(SocketClient.ReadFrame(stream)));
                    Assert.Equal(MessageType.MSG_U2GS_QueryTrade, (MessageType)req.ReadUInt16());
                    byte tradeClass = MessageSerializer.Read_Byte(req);
                    // Two request fields the reply doesn't use are still read so the later fields
                    // line up.
                    MessageSerializer.Read_Byte(req);
                    List<sbyte> types = MessageSerializer.ReadList_SByte(req);
                    MessageSerializer.Read_SByte(req);
                    List<string> items = MessageSerializer.ReadList_String(req);

                    MemoryStream body = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(body);
                    // The asserts expect the echoed trade class (3) back as m_opCode, the type
                    // count (2, from {1, -2}) as m_sortIndex and 99 as m_nowTime.
                    MessageSerializer.Write_Byte(w, tradeClass);
                    MessageSerializer.Write_Byte(w, 0);
                    MessageSerializer.Write_Byte(w, (byte)types.Count);
                    MessageSerializer.Write_UInt32(w, 1);
                    MessageSerializer.Write_UInt64(w, 99);
                    List<QueryTradeList> rows = new List<QueryTradeList>();
                    // One row is built per requested item name, so the reply's role names mirror
                    // the query strings in order.
                    foreach (string item in items)
                    {
                        rows.Add(new QueryTradeList { m_roleName = item, m_gold = 5 });
                    }
                    MessageSerializer.WriteList_QueryTradeList(w, rows);
                    byte[] frame = SocketClient.Pack(MessageType.MSG_GS2U_QueryTrade, body.ToArray());
                    stream.Write(frame, 0, frame.Length);
                    // Blocks until the client closes or sends, which keeps the socket open until
                    // the reply has been read.
                    stream.ReadByte();
                }
            });

            // Networker is a shared instance, so the address and port are set before Connect.
            Networker net = Networker.Instance;
            net.m_ip = "127.0.0.1";
            net.m_port = ((IPEndPoint)listener.LocalEndpoint).Port;
            GS2U_QueryTrade reply = null;
            using (new NetMessageReg(NetMessageReg.Bind<GS2U_QueryTrade>(msg => reply = msg)))
            {
                Assert.True(net.Connect());
                U2GS_QueryTrade query = new U2GS_QueryTrade();
                query.m_tradeClass = 3;
                query.m_itemTypeList = new List<sbyte> { 1, -2 };
                // The Chinese item name makes the string cross the wire as multi-byte UTF-8 both
                // ways.
                query.m_itemList = new List<string> { "剑", "Schwert" };
                Assert.True(net.SendMessage(query));

                Stopwatch clock = Stopwatch.StartNew();
                // The handler runs only when Update is pumped on this thread. The 5-second cap
                // stops the test from hanging if no reply arrives.
                while (reply == null && clock.ElapsedMilliseconds < 5000)
                {
                    net.Update();
                }
                // Closing first lets the peer's blocking ReadByte return, so the Wait below can
                // finish.
                net.Close();
            }
            // Wait also rethrows any failed assertion inside the peer task.
            peer.Wait();
            listener.Stop();

            Assert.NotNull(reply);
            Assert.Equal(3, reply.m_opCode);
            Assert.Equal(2, reply.m_sortIndex);
            Assert.Equal(99UL, reply.m_nowTime);
            Assert.Equal(new[] { "剑", "Schwert" }, reply.m_queryTradeList.ConvertAll(r => r.m_roleName));
            Assert.Equal(5U, reply.m_queryTradeList[1].m_gold);
        }
    }

    // The wire rules every message rests on.
    public class MessageSerializerRules
    {
        [Fact]
        public void EmptyOrNegativeCountListReadsNull()
        {
            MemoryStream mem = new MemoryStream();
            BinaryWriter w = new BinaryWriter(mem);
            MessageSerializer.WriteList_String(w, new List<string>());
            MessageSerializer.WriteList_UInt32(w, null);
            // A raw count of -1 is written to show that a negative count also reads as null.
            w.Write((short)-1);
            mem.Position = 0;
            BinaryReader r = new BinaryReader(mem);

            Assert.Null(MessageSerializer.ReadList_String(r));
            Assert.Null(MessageSerializer.ReadList_UInt32(r));
            Assert.Null(MessageSerializer.ReadList_QueryTradeList(r));
            // Six bytes means three 2-byte counts and no elements, so the empty list and the null
            // list are each written as a bare count.
            Assert.Equal(6, mem.Length);
        }

        [Fact]
        public void StringIsUInt16ByteLengthThenUtf8()
        {
            MemoryStream mem = new MemoryStream();
            MessageSerializer.Write_String(new BinaryWriter(mem), "坐骑 é");
            byte[] utf8 = Encoding.UTF8.GetBytes("坐骑 é");

            // "坐骑 é" is 3+3+1+2 = 9 UTF-8 bytes, so the prefix is {9, 0}, little-endian.
            Assert.Equal(new byte[] { (byte)utf8.Length, 0 }, mem.ToArray()[..2]);
            Assert.Equal(utf8, mem.ToArray()[2..]);
            mem.Position = 0;
            Assert.Equal("坐骑 é", MessageSerializer.Read_String(new BinaryReader(mem)));
        }

        // An incoming chat line carries its fields in the order they are declared: content, then VIP.
        [Fact]
        public void ChatLineReadsContentBeforeVip()
        {
            MemoryStream mem = new MemoryStream();
            BinaryWriter w = new BinaryWriter(mem);
            // The ID comes first because BaseMessage.Create reads it to pick the message type.
            w.Write((ushort)MessageType.MSG_GS2U_Chatinfo);
            MessageSerializer.Write_SByte(w, 2);
            MessageSerializer.Write_UInt64(w, 7UL);
            MessageSerializer.Write_UInt32(w, 9u);
            MessageSerializer.Write_String(w, "Ann");
            MessageSerializer.Write_String(w, "hello");
            MessageSerializer.Write_SByte(w, 5);
            mem.Position = 0;

            GS2U_Chatinfo chat = (GS2U_Chatinfo)BaseMessage.Create(new BinaryReader(mem));

            Assert.Equal("hello", chat.m_content);
            Assert.Equal(5, chat.m_senderVip);
            // Reaching the end shows the ID and the 26 body bytes were all consumed.
            Assert.Equal(mem.Length, mem.Position);
        }

        [Fact]
        public void RecordListRoundTripsIntoItsListClass()
        {
            PosInfo_List moves = new PosInfo_List { new PosInfo { m_x = 1.5f, m_y = -2f }, new PosInfo { m_x = 3f, m_y = 4.25f } };
            MemoryStream mem = new MemoryStream();
            MessageSerializer.WriteList_PosInfo(new BinaryWriter(mem), moves);
            mem.Position = 0;

            // The read returns the list class PosInfo_List, not a plain List.
            PosInfo_List back = MessageSerializer.ReadList_PosInfo(new BinaryReader(mem));

            Assert.Equal(2, back.Count);
            Assert.Equal(4.25f, back[1].m_y);
            Assert.Equal(-2f, back[0].m_y);
            Assert.Equal(mem.Length, mem.Position);
        }
    }
}
