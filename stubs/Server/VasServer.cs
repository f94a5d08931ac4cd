// Stand-in of the company's VAS server: reads the framed XML requests the app sends over one TCP
// connection, dispatches on user/command and answers from data.json. It records the calls and
// meetings it accepts and prints one line for each; it rings no phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;
using QuareVex.Entities.Request;
using QuareVex.Entities.Response;

namespace QuareVex.Server
{
	public class VasServer : IDisposable
	{
		public const string Success = "成功！";

		private readonly TcpListener _listener;
		private readonly Data _data;
		private readonly List<string> _records = new List<string>();
		private readonly Dictionary<long, Meeting> _meetings = new Dictionary<long, Meeting>();
		private long _lastMeetingId;

		private VasServer(int port, string dataPath)
		{
			_data = JsonConvert.DeserializeObject<Data>(File.ReadAllText(dataPath));
			_listener = new TcpListener(IPAddress.Loopback, port);
			_listener.Start();
			_ = Task.Run(AcceptAsync);
		}

		public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

		/// <summary>The calls and meetings accepted so far, as printed.</summary>
		public IReadOnlyList<string> Records { get { lock (_records) return _records.ToArray(); } }

		/// <summary>Listens on 127.0.0.1 at the port (0 takes a free one) with the data of the file.</summary>
		public static VasServer Start(int port, string dataPath) => new VasServer(port, dataPath);

		public void Dispose() => _listener.Stop();

		private async Task AcceptAsync()
		{
			while (true)
			{
				TcpClient client;
				try { client = await _listener.AcceptTcpClientAsync(); }
				catch (ObjectDisposedException) { return; }
				catch (SocketException) { return; }
				Task.Run(() => Serve(client));
			}
		}

		private void Serve(TcpClient client)
		{
			using (client)
			using (var stream = client.GetStream())
			{
				try
				{
					string request;
					while ((request = ReadFrame(stream)) != null)
						WriteFrame(stream, Handle(request));
				}
				catch (Exception e) when (!(e is IOException))
				{
					Console.WriteLine("[server] bad request, connection closed: " + e.Message);
				}
				catch (IOException)
				{
				}
			}
		}

		/// <summary>Sixteen header bytes, the body length in bytes 8 and 9 (low byte first), then the UTF-8 body.</summary>
		private static string ReadFrame(Stream stream)
		{
			var header = ReadExactly(stream, 16);
			if (header == null)
				return null;
			var body = ReadExactly(stream, header[8] | header[9] << 8);
			return body == null ? null : Encoding.UTF8.GetString(body);
		}

		private static byte[] ReadExactly(Stream stream, int count)
		{
			var buffer = new byte[count];
			for (var read = 0; read < count;)
			{
				var n = stream.Read(buffer, read, count - read);
				if (n == 0)
					return null;
				read += n;
			}
			return buffer;
		}

		private static void WriteFrame(Stream stream, string xml)
		{
			var body = Encoding.UTF8.GetBytes(xml);
			var frame = new byte[16 + body.Length];
			frame[8] = (byte)(body.Length & 0xFF);
			frame[9] = (byte)(body.Length >> 8 & 0xFF);
			frame[14] = 4;
			body.CopyTo(frame, 16);
			stream.Write(frame, 0, frame.Length);
			stream.Flush();
		}

		public string Handle(string xml)
		{
			var message = XElement.Parse(xml);
			var body = message.Element("body");
			lock (_data)
			{
				switch ((string)message.Element("user")?.Element("command"))
				{
					case "OALoginReq": return Login((string)message.Element("user").Element("mobilecode"), body);
					case "OAQueryDepartmentReq": return Departments(body);
					case "OAWAPQueryEmployeeReq": return Employees(body);
					case "OAClientQueryReq": return (long)body.Element("clientId") != 0 ? ClientInfo(body) : Clients(body);
					case "OAQueryEmployeesReq": return EmployeeInfo(body);
					case "XNEmployeeCallOutReq": return Call(body);
					case "XNMTNewPreReq": return NewMeeting(body);
					case "XNMTNewPreMember1Req": return MeetingMembers(body);
					case "XNMTStartPreMeetingReq": return StartMeeting(body);
					default: return Serialize(new CallResponse { Body = new CallResponse.MessageBody { Result = 0, Cause = "未知命令" } });
				}
			}
		}

		private string Login(string mobileCode, XElement body)
		{
			var account = _data.Accounts.FirstOrDefault(a => a.MobileCode == mobileCode
				&& a.EmployeeNo == (string)body.Element("employeeno") && a.Password == (string)body.Element("password"));
			var response = new LoginResponse { User = new LoginResponse.MessageUser { Command = "OALoginResp", IsResult = true } };
			if (account == null)
			{
				response.Body = new LoginResponse.MessageBody { Result = 0, Cause = "用户名或密码错误！", ErrType = 1 };
				return Serialize(response);
			}
			var employee = _data.Employees.Single(e => e.EmployeeId == account.EmployeeId);
			response.Body = new LoginResponse.MessageBody
			{
				Result = 1,
				Cause = Success,
				Companyname = _data.Company.CompanyName,
				Companys = new LoginResponse.MessageBodyCompanys { CompanyId = _data.Company.CompanyId, CompanyName = _data.Company.CompanyName },
				Employees = new LoginResponse.MessageBodyEmployees
				{
					EmployeeId = employee.EmployeeId,
					EmployeeName = employee.EmployeeName,
					EmployeeNo = int.Parse(employee.EmployeeNo),
					CompanyId = _data.Company.CompanyId,
					DepartId = employee.DepartId,
					MobilePhone = employee.MobilePhone,
					Email = employee.Email
				}
			};
			return Serialize(response);
		}

		private string Departments(XElement body)
		{
			var response = new GetDepartmentResponse { Body = new GetDepartmentResponse.MessageBody() };
			if ((long)body.Element("companyid") != _data.Company.CompanyId)
			{
				response.Body.Cause = "企业不存在";
				return Serialize(response);
			}
			var all = _data.Departments.OrderBy(d => d.OrderNo).ToArray();
			var page = Page(all, body).Select(d => new GetDepartmentResponse.MessageBodyDeparts
			{
				CompanyId = _data.Company.CompanyId,
				DepartId = d.DepartId,
				DepartVasId = d.DepartVasId,
				DepartLevel = d.DepartLevel,
				DepartName = d.DepartName,
				ParentDepart = d.ParentDepart,
				OrderNo = d.OrderNo
			}).ToArray();
			response.Body = new GetDepartmentResponse.MessageBody { Result = 1, Cause = Success, Count = all.Length, Current = page.Length, Departs = page };
			return Serialize(response);
		}

		private string Employees(XElement body)
		{
			var department = _data.Departments.FirstOrDefault(d => d.DepartVasId == (long)body.Element("departId"));
			var all = _data.Employees.Where(e => department != null && e.DepartId == department.DepartId).ToArray();
			var page = Page(all, body).Select(e => new GetEmployeeResponse.MessageBodyEmployees
			{
				EmployeeId = e.EmployeeId,
				EmployeeName = e.EmployeeName,
				EmployeeNo = e.EmployeeNo,
				DepartId = e.DepartId,
				DepartName = department.DepartName,
				MobilePhone = e.MobilePhone,
				Email = e.Email,
				EmployeeSex = e.Sex,
				EmployeeStatus = 1
			}).ToArray();
			return Serialize(new GetEmployeeResponse
			{
				Body = new GetEmployeeResponse.MessageBody { Result = 1, Cause = Success, Count = all.Length, Employees = page.Length == 0 ? null : page }
			});
		}

		private string Clients(XElement body)
		{
			var all = _data.Clients.Where(c => c.EmployeeId == (long)body.Element("employeeId")).ToArray();
			return Serialize(new GetClientListResponse
			{
				Body = new GetClientListResponse.MessageBody
				{
					Result = 1,
					Cause = Success,
					Count = all.Length,
					Clients = Page(all, body).Select(c => JsonConvert.DeserializeObject<GetClientListResponse.MessageBodyClients>(
						JsonConvert.SerializeObject(c))).ToArray()
				}
			});
		}

		private string ClientInfo(XElement body)
		{
			var client = _data.Clients.FirstOrDefault(c => c.ClientId == (long)body.Element("clientId"));
			return Serialize(new GetClientInfoResponse
			{
				Body = client == null
					? new GetClientInfoResponse.MessageBody { Result = 0, Cause = "客户不存在" }
					: new GetClientInfoResponse.MessageBody
					{
						Result = 1,
						Cause = Success,
						Count = 1,
						Clients = JsonConvert.DeserializeObject<GetClientInfoResponse.MessageBodyClients>(JsonConvert.SerializeObject(client))
					}
			});
		}

		private string EmployeeInfo(XElement body)
		{
			var employee = _data.Employees.FirstOrDefault(e => e.EmployeeId == (long)body.Element("employeeId"));
			var department = _data.Departments.FirstOrDefault(d => d.DepartId == employee?.DepartId);
			return Serialize(new GetEmployeeInfoResponse
			{
				Body = employee == null
					? new GetEmployeeInfoResponse.MessageBody { Result = 0, Cause = "员工不存在" }
					: new GetEmployeeInfoResponse.MessageBody
					{
						Result = 1,
						Cause = Success,
						Count = 1,
						Employees = new GetEmployeeInfoResponse.MessageBodyEmployees
						{
							EmployeeId = employee.EmployeeId,
							CompanyId = _data.Company.CompanyId,
							EmployeeNo = int.Parse(employee.EmployeeNo),
							EmployeeName = employee.EmployeeName,
							DepartId = employee.DepartId,
							DepartName = department?.DepartName,
							MobilePhone = employee.MobilePhone,
							Email = employee.Email
						}
					}
			});
		}

		/// <summary>Type 1 calls an employee by id; types 2 (client) and 7 (outside) call a number.</summary>
		private string Call(XElement body)
		{
			var caller = _data.Employees.FirstOrDefault(e => e.EmployeeId == (long)body.Element("callerID"));
			var called = (string)body.Element("calledParam");
			var type = (int)body.Element("calledType");
			if (type == CallRequest.STAFF_CALL_TYPE)
				called = _data.Employees.FirstOrDefault(e => e.EmployeeId.ToString() == called)?.MobilePhone;
			if (caller == null || string.IsNullOrEmpty(called))
				return Serialize(new CallResponse { Body = new CallResponse.MessageBody { Result = 0, Cause = "号码不存在" } });
			Record("call back " + caller.EmployeeName + " (" + caller.MobilePhone + ") and connect to " + called);
			return Serialize(new CallResponse { Body = new CallResponse.MessageBody { Result = 1, Cause = Success } });
		}

		/// <summary>Type 1 is a meeting now, type 2 one booked at least five minutes ahead.</summary>
		private string NewMeeting(XElement body)
		{
			var type = (int)body.Element("preType");
			var time = DateTime.Parse((string)body.Element("preTime"));
			var response = new GetMeetingIdResponse { Body = new GetMeetingIdResponse.messageBody() };
			if (type == 2 && time < DateTime.Now.AddMinutes(5))
			{
				response.Body.Cause = "应该晚至少5分钟！";
				return Serialize(response);
			}
			var meeting = new Meeting { Id = ++_lastMeetingId, Scheduled = type == 2, Time = time, Password = (string)body.Element("meetingPwd") };
			_meetings[meeting.Id] = meeting;
			response.Body = new GetMeetingIdResponse.messageBody { Result = 1, Cause = Success, PreId = meeting.Id.ToString() };
			return Serialize(response);
		}

		/// <summary>Members come as "Type,MobilePhone,AllowMic,EmployeeId;" each.</summary>
		private string MeetingMembers(XElement body)
		{
			var response = new SendMeetingMemberResponse { Body = new SendMeetingMemberResponse.messageBody() };
			var members = ((string)body.Element("str") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(m => m.Split(',')).Where(m => m.Length == 4).ToArray();
			if (!_meetings.TryGetValue((long)body.Element("pId"), out var meeting))
				response.Body.Cause = "会议不存在";
			else if (members.Length == 0)
				response.Body.Cause = "请求成员信息为空！";
			else
			{
				meeting.Members = members.Select(m => m[1]).ToArray();
				if (meeting.Scheduled)
					Record("meeting " + meeting.Id + " booked for " + meeting.Time.ToString("yyyy-MM-dd HH:mm") + " with " + string.Join(", ", meeting.Members)
						+ ((int)body.Element("sNs") == 1 ? ", members told by text message" : "") + meeting.PasswordNote);
				response.Body = new SendMeetingMemberResponse.messageBody { Result = 1, Cause = Success };
			}
			return Serialize(response);
		}

		private string StartMeeting(XElement body)
		{
			var response = new StartMeetingResponse { Body = new StartMeetingResponse.MessageBody() };
			if (!_meetings.TryGetValue((long)body.Element("preId"), out var meeting) || meeting.Members == null)
				response.Body.Cause = "请求成员信息为空！";
			else
			{
				Record("meeting " + meeting.Id + " started, calling " + string.Join(", ", meeting.Members) + meeting.PasswordNote);
				response.Body = new StartMeetingResponse.MessageBody { Result = 1, Cause = Success };
			}
			return Serialize(response);
		}

		/// <summary>The items from queryStart to queryEnd, counted from 1.</summary>
		private static IEnumerable<T> Page<T>(T[] all, XElement body)
		{
			var start = Math.Max((int)body.Element("queryStart"), 1);
			return all.Skip(start - 1).Take((int)body.Element("queryEnd") - start + 1);
		}

		private void Record(string line)
		{
			lock (_records) _records.Add(line);
			Console.WriteLine("[server] " + line);
		}

		private static string Serialize(object response)
		{
			var names = new XmlSerializerNamespaces();
			names.Add("", "");
			var text = new StringWriter();
			using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
				new XmlSerializer(response.GetType()).Serialize(writer, response, names);
			return text.ToString();
		}

		private class Meeting
		{
			public long Id;
			public bool Scheduled;
			public DateTime Time;
			public string[] Members;
			public string Password;

			public string PasswordNote => string.IsNullOrEmpty(Password) ? "" : ", password " + Password;
		}

		private class Data
		{
			public Company Company;
			public Department[] Departments;
			public Employee[] Employees;
			public Account[] Accounts;
			public Client[] Clients;
		}

		private class Company
		{
			public long CompanyId;
			public string CompanyName;
		}

		private class Department
		{
			public long DepartId;
			public long DepartVasId;
			public int DepartLevel;
			public string DepartName;
			public string ParentDepart;
			public int OrderNo;
		}

		private class Employee
		{
			public long EmployeeId;
			public string EmployeeNo;
			public string EmployeeName;
			public long DepartId;
			public string MobilePhone;
			public string Email;
			public string Sex;
		}

		private class Account
		{
			public string MobileCode;
			public string EmployeeNo;
			public string Password;
			public long EmployeeId;
		}

		private class Client
		{
			public long ClientId;
			public long EmployeeId;
			public string ClientName;
			public string CompanyName;
			public string Title;
			public string MobilePhone;
			public string OfficePhone;
			public string Email;
			public int ClientType;
			public int ClientStatus;
		}
	}
}
