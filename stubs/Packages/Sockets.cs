// Stand-in for rda.SocketsForPCL (not served by any registry): a TCP client over
// System.Net.Sockets.
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Sockets.Plugin
{
	public class TcpSocketClient
	{
		private readonly TcpClient _client = new TcpClient();

		public Stream ReadStream => _client.GetStream();

		public Stream WriteStream => _client.GetStream();

		public Task ConnectAsync(string address, int port, bool secure = false) => _client.ConnectAsync(address, port);

		public Task DisconnectAsync()
		{
			_client.Close();
			return Task.CompletedTask;
		}
	}
}
