/*
 * Sends XML requests to one configured server over a single shared, lazily opened TCP socket and
 * turns the replies into typed response objects. Each public operation builds a request object,
 * serializes it with ToXML, passes the text through SendSocketRequestAsync and deserializes the
 * returned string. The list loaders repeat this page by page, and the meeting operations chain
 * several requests, stopping at the first reply whose translated cause is not the success text.
 * The socket sits in _tcp, _lastConnect records its last use, and _tcpLock keeps each write/read
 * exchange apart from the one-minute idle timer that closes and clears the socket; the next
 * request then reconnects and starts a new timer.
 */
namespace QuareVex.Services
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    using QuareVex.Entities;
    using QuareVex.Entities.Request;
    using QuareVex.Entities.Response;
    using QuareVex.Helpers;
    using QuareVex.Net;
    using QuareVex.Resources;
    using QuareVex.Ulti;
    using Sockets.Plugin;

    using Xamarin.Forms;

    public static class OnlineServices
    {
        /// <summary>
        /// Time of the last connect or request; SocketTimeout closes the socket once a timer tick
        /// finds this more than a minute old.
        /// </summary>
        private static DateTime _lastConnect;

        /// <summary>
        /// Held for a whole write/read exchange and by the idle check, so the timer cannot close
        /// the socket in the middle of a request.
        /// </summary>
        private static readonly object _tcpLock = new object();

        /// <summary>
        /// Shared connection, null when not connected; set by InitSocketClientAsync and cleared
        /// after a failed exchange or an idle timeout.
        /// </summary>
        private static TcpSocketClient _tcp;

        /// <summary>
        /// The three call methods differ only in the call type constant; the response is returned
        /// without checking its result, so callers must inspect it.
        /// </summary>
        public static async Task<CallResponse> CallClientAsync(string mobileCode, long callerId, string callNumber)
        {
            CallRequest request = new CallRequest(mobileCode, callerId, callNumber, CallRequest.CLIENT_CALL_TYPE);
            string xml = request.ToXML();
            string result = await SendSocketRequestAsync(xml);
            return SerializableClass.Deserialize<CallResponse>(result);
        }

        /// <summary>
        /// The colleague's numeric id travels in the same string field that holds a phone number
        /// for the other call types.
        /// </summary>
        public static async Task<CallResponse> CallCollagueAsync(string mobileCode, long callerId, long calledId)
        {
            CallRequest request = new CallRequest(mobileCode, callerId, calledId.ToString(), CallRequest.STAFF_CALL_TYPE);
            string xml = request.ToXML();
            string result = await SendSocketRequestAsync(xml);
            return SerializableClass.Deserialize<CallResponse>(result);
        }

        public static async Task<CallResponse> CallOutAsync(string mobileCode, long callerId, string callNumber)
        {
            CallRequest request = new CallRequest(mobileCode, callerId, callNumber, CallRequest.CALLOUT_CALL_TYPE);
            string xml = request.ToXML();
            string result = await SendSocketRequestAsync(xml);
            return SerializableClass.Deserialize<CallResponse>(result);
        }

        public static async Task<GetClientInfoResponse> GetClientInfoAsync(string mobileCode, long employeeId, long companyId, long clientId)
        {
            // mặc dù chỉ cần lấy 1, nhưng vẫn truyền giá trị 0 và 100
            GetClientInfoRequest request = new GetClientInfoRequest(mobileCode, employeeId, companyId, clientId, 0, 100);
            string xml = request.ToXML();
            string result = await SendSocketRequestAsync(xml);
            return SerializableClass.Deserialize<GetClientInfoResponse>(result);
        }

        /// <summary>
        /// Sends one request for range 0 to 100 with no paging loop, unlike the department and
        /// employee loaders.
        /// </summary>
        public static async Task<GetClientListResponse.MessageBodyClients[]> LoadClientAsync(string mobileCode, long employeeId, long companyId)
        {
            GetClientListRequest request = new GetClientListRequest(mobileCode, employeeId, companyId, 0, 100);
            string xml = request.ToXML();
            string result = await SendSocketRequestAsync(xml);
            GetClientListResponse response = SerializableClass.Deserialize<GetClientListResponse>(result);
            // Any result other than 1 becomes an exception carrying the translated cause, so
            // callers never get a partial client array.
            if (response.Body.Result != 1)
            {
                throw new Exception(ResponseTranslator.TranslateResponse(response.Body.Cause));
            }

            return response.Body.Clients;
        }

        /// <summary>
        /// Tải tất cả các phòng ban
        /// </summary>
        public static async Task<List<GetDepartmentResponse.MessageBodyDeparts>> LoadDepartmentsAsync(string mobileCode, long companyId)
        {
            // Pages are 50 wide: the first request asks for 1 to 50, the next for 51 to 100, and
            // so on.
            int count = 0;
            int current = 0;
            int start = 1;
            int end = start + 50 - 1;
            List<GetDepartmentResponse.MessageBodyDeparts> departments = new List<GetDepartmentResponse.MessageBodyDeparts>();
            // start == 1 forces the first request while count is still 0; afterwards the loop runs
            // until the reported items reach the server's total.
            while (start == 1 || current < count)
            {
                var response = await LoadDepartmentsAsync(mobileCode, companyId, start, end);
                // A result of 0 logs the cause and returns the departments collected so far, which
                // may be an empty or partial list.
                if (response.Body.Result == 0)
                {
                    await QuareVex.Logging.ErrorLog.WriteErrorLogAsync(response.Body.Cause);
                    return departments;
                }
                // The total is reread from every page, so the last reply decides when the loop
                // ends.
                count = response.Body.Count;
                if (response.Body.Departs != null)
                {
                    departments.AddRange(response.Body.Departs);
                }
                // Progress uses the server's Current field, not the array length; with a total of
                // 120 and pages reporting 50, 50, 20, current goes 50, 100, 120 and the loop stops
                // after the third page.
                current += response.Body.Current;
                start = end + 1;
                end = start + 50 - 1;
            }

            return departments;
        }

        /// <summary>
        /// Tải tất cả các nhân viên từ phòng ban cụ thể
        /// </summary>
        public static async Task<List<GetEmployeeResponse.MessageBodyEmployees>> LoadEmployeeAsync(string mobileCode, long departVasId, long companyId)
        {
            // Same paging scheme as the departments, but 20 wide and with no check of the result
            // code.
            int count = 0;
            int current = 0;
            int start = 1;
            int end = start + 20 - 1;
            List<GetEmployeeResponse.MessageBodyEmployees> employees = new List<GetEmployeeResponse.MessageBodyEmployees>();
            while (start == 1 || current < count)
            {
                var response = await LoadEmployeeAsync(mobileCode, departVasId, companyId, start, end);
                // A missing Employees array adds nothing to current, so the loop goes on to the
                // next window.
                count = response.Body.Count;
                if (response.Body.Employees != null)
                {
                    employees.AddRange(response.Body.Employees);
                    // Progress counts the rows actually received; with a total of 45, pages of 20,
                    // 20, 5 bring current to 20, 40, 45 and stop after the window 41 to 60.
                    current += response.Body.Employees.Length; 
                }
                start = end + 1;
                end = start + 20 - 1;
            }

            return employees;
        }

        /// <summary>
        /// Tải thông tin của 1 nhân viên cụ thể
        /// </summary>
        public static async Task<GetEmployeeInfoResponse.MessageBodyEmployees> LoadEmployeeInfoAsync(string mobileCode, long employeeId, long companyId)
        {
            GetEmployeeInfoRequest request = new GetEmployeeInfoRequest(mobileCode, employeeId, companyId);
            string xml = request.ToXML();
            string result = await SendSocketRequestAsync(xml);
            GetEmployeeInfoResponse response = SerializableClass.Deserialize<GetEmployeeInfoResponse>(result);
            // Only the employee body is returned; the result code and cause are dropped.
            return response.Body.Employees;
        }

        public static async Task<LoginResponse> LoginAsync(string mobileCode, string employeeNo, string password)
        {
            LoginRequest request = new LoginRequest(mobileCode, employeeNo, password);
            string xml = request.ToXML();
            string result = await SendSocketRequestAsync(xml);
            // Returned unchanged; deciding whether the login succeeded is left to the caller.
            LoginResponse response = SerializableClass.Deserialize<LoginResponse>(result);
            return response;
        }

        /// <summary>
        /// Tạo cuộc họp mới
        /// </summary>
        public static async Task<string> ScheduleMeetingAsync(
            string mobileCode, 
            string ext,
            long employeeId, 
            long companyId, 
            bool sendMsg, 
            MeetingMember[] meetingMembers,
            string meetingPassword,
            DateTime meetingTime)
        {
            // lấy id cuộc họp
            GetMeetingIdResponse meetingIdResponse = await GetMeetingIdAsync(
                mobileCode, 
                ext,
                2, 
                employeeId, 
                companyId, 
                meetingMembers.Length, 
                meetingPassword, 
                meetingTime);

            // Success is detected by comparing the translated cause with the localized success
            // text, and any other text is returned to the caller as the message.
            string meetingIdResponseCause = ResponseTranslator.TranslateResponse(meetingIdResponse.Body.Cause);
            if (meetingIdResponseCause != AppResource.Success)
            {
                return meetingIdResponseCause;
            }

            // gửi danh sách thanh viên
            string meetingMemberString = StringUlti.PackageMeetingMember(meetingMembers);
            // The server's PreId from the first reply identifies the meeting when the member list
            // is sent, and sendMsg is sent as 1 or 0.
            SendMeetingMemberResponse response = await OnlineServices.SendMeetingMemberAsync(
                mobileCode, 
                ext,
                meetingIdResponse.Body.PreId.ToLong(), 
                companyId, 
                employeeId, 
                sendMsg ? 1 : 0, 
                meetingMemberString);

            string responseCause = ResponseTranslator.TranslateResponse(response.Body.Cause);
            if (responseCause != AppResource.Success)
            {
                return responseCause;
            }

            // The return value is always a display message: a translated failure cause or the
            // scheduled text.
            return AppResource.ScheduleMeetingSuccess;
        }

        /// <summary>
        /// Do socket dùng chung 1 port nên cần nối toàn bộ await trên 1 thread bằng method này
        /// </summary>
        public static async Task<string> SendSocketRequestAsync(string xml)
        {
            // One timeout covers the whole exchange, including all retries inside the overload
            // that takes a token.
            using (CancellationTokenSource cancelToken = new CancellationTokenSource(Settings.SocketTimeout))
            {
                // Awaited inside the using block, so the token source is disposed only after the
                // request has finished or failed.
                string result = await SendSocketRequestAsync(xml, cancelToken.Token);
                return result;
            }
        }

        /// <summary>
        /// Bắt đầu cuộc họp mới
        /// </summary>
        public static async Task<string> StartMeetingAsync(
            string mobileCode,
            string ext,
            long employeeId,
            long companyId,
            int sendMsg,
            MeetingMember[] meetingMembers,
            string meetingPassword)
        {
            // lấy id cuộc họp
            GetMeetingIdResponse meetingIdResponse = await GetMeetingIdAsync(
                mobileCode,
                ext,
                1,
                employeeId,
                companyId,
                meetingMembers.Length,
                meetingPassword,
                DateTime.Now);

            // Starting uses preType 1 and the current time where scheduling uses preType 2 and the
            // given time; beyond that the first two steps match ScheduleMeetingAsync.
            string meetingIdResponseCause = ResponseTranslator.TranslateResponse(meetingIdResponse.Body.Cause);
            if (meetingIdResponseCause != AppResource.Success)
            {
                return meetingIdResponseCause;
            }

            // gửi danh sách thanh viên
            string meetingMemberString = StringUlti.PackageMeetingMember(meetingMembers);
            // sendMsg is passed through as an int here, while ScheduleMeetingAsync converts a bool
            // to 1 or 0.
            SendMeetingMemberResponse response = await OnlineServices.SendMeetingMemberAsync(
                mobileCode,
                ext,
                meetingIdResponse.Body.PreId.ToLong(),
                companyId,
                employeeId,
                sendMsg,
                meetingMemberString
            );
            string responseCause = ResponseTranslator.TranslateResponse(response.Body.Cause);
            if (responseCause != AppResource.Success)
            {
                return responseCause;
            }

            // bắt đầu cuộc họp
            StartMeetingResponse startMeetingResponse = await StartMeetingAsync(
                mobileCode,
                ext,
                employeeId,
                companyId,
                meetingIdResponse.Body.PreId.ToLong()
            );
            // Third step: the meeting is started with the same PreId, and a failure here leaves
            // the member list already sent.
            string startMeetingResponseCause = ResponseTranslator.TranslateResponse(startMeetingResponse.Body.Cause);
            if (startMeetingResponseCause != AppResource.Success)
            {
                return startMeetingResponseCause;
            }

            return AppResource.StartMeetingSuccess;
        }

        /// <summary>
        /// Tạo ra 1 cuộc gọi nhóm mới, trả về kết quả từ server
        /// </summary>
        private static async Task<GetMeetingIdResponse> GetMeetingIdAsync(
            string mobileCode, 
            string ext,
            int preType, 
            long employeeId, 
            long companyId, 
            int totalMember, 
            string meetingPassword, 
            DateTime meetingTime)
        {
            // meetingTime goes into the request unchanged.
            GetMeetingIdRequest request = new GetMeetingIdRequest(
                mobileCode, 
                ext, 
                preType, 
                employeeId, 
                companyId, 
                totalMember, 
                meetingPassword, 
                meetingTime);
            string xml = request.ToXML();
            string result = await SendSocketRequestAsync(xml);
            GetMeetingIdResponse response = SerializableClass.Deserialize<GetMeetingIdResponse>(result);
            return response;
        }

        // khi lần gọi đầu tiền, làm thêm một số công tác chuẩn bị
        private static async Task<TcpSocketClient> InitSocketClientAsync()
        {
            // Reuses an open socket; only a null field leads to a new connection and a new idle
            // timer.
            if (_tcp == null)
            {
                _tcp = new TcpSocketClient();

                // bắt đầu kết nối thui
                await _tcp.ConnectAsync(AppConfig.Address, AppConfig.Port, false);
                // Counts the connect as a use, so the first timer tick a minute later keeps the
                // socket unless it has been idle for a full minute.
                _lastConnect = DateTime.Now;
                // The Xamarin.Forms timer repeats while SocketTimeout returns true and stops when
                // it returns false.
                Device.StartTimer(TimeSpan.FromMinutes(1), SocketTimeout);
            }

            return _tcp;
        }

        // trả về kết quả khi gửi, lặp lại nhiều lần nếu lỗi xảy ra
        private static async Task<GetDepartmentResponse> LoadDepartmentsAsync(string mobileCode, long companyId, int start, int end)
        {
            var request = new GetDepartmentRequest(mobileCode, companyId, start, end);
            var xml = request.ToXML();
            var result = await SendSocketRequestAsync(xml);
            GetDepartmentResponse response = SerializableClass.Deserialize<GetDepartmentResponse>(result);
            return response;
        }

        // trả về kết quả khi gửi, lặp lại nhiều lần nếu lỗi xảy ra
        private static async Task<GetEmployeeResponse> LoadEmployeeAsync(string mobileCode, long departVasId, long companyId, int start, int end)
        {
            var request = new GetEmployeeRequest(mobileCode, departVasId, companyId, start, end);
            var xml = request.ToXML();
            var result = await SendSocketRequestAsync(xml);
            GetEmployeeResponse response = SerializableClass.Deserialize<GetEmployeeResponse>(result);
            return response;
        }

        /// <summary>
        /// Gửi thông tin thành viên mới, trả về kết quả từ server
        /// </summary>
        private static async Task<SendMeetingMemberResponse> SendMeetingMemberAsync(
            string mobileCode,
            string ext,
            long meetingId, 
            long companyId, 
            long employeeId, 
            int sendMsg, 
            string meetingMemberString)
        {
            SendMeetingMemberRequest request = new SendMeetingMemberRequest(
                mobileCode, 
                ext,
                meetingId, 
                companyId, 
                employeeId, 
                sendMsg,
                meetingMemberString);
            string xml = request.ToXML();
            string result = await SendSocketRequestAsync(xml);
            SendMeetingMemberResponse response = SerializableClass.Deserialize<SendMeetingMemberResponse>(result);
            return response;
        }

        // kiểm tra điều kiện tắt socket, sau 1 phút không dùng
        private static bool SocketTimeout()
        {
            // Returning false stops this timer when the socket was already cleared, for example
            // after a failed exchange.
            if (_tcp == null)
            {
                return false;
            }

            // Waits for any exchange in progress, so the check sees the _lastConnect value that
            // exchange set.
            lock (_tcpLock)
            {
                // A socket used within the last minute stays open and the timer keeps ticking; for
                // example, one used 30 seconds before a tick survives it and is closed at the next
                // tick if unused since.
                if (_lastConnect.AddMinutes(1) > DateTime.Now)
                {
                    return true;
                }

                // The field is cleared and false stops this timer; the next request connects again
                // and starts a fresh timer.
                _tcp.DisconnectAsync();
                _tcp = null;
                return false;
            }
        }

        /// <summary>
        /// Gửi 1 chuối xml thành công, rồi nhận được 1 chuỗi và trả về
        /// </summary>
        /// <param name="xml">Xml đến server</param>
        private static async Task<string> SendSocketRequestAsync(string xml, System.Threading.CancellationToken ct)
        {
            // nếu gửi lỗi, sẽ retry n lần
            int totalTries = 5;
            // Retries until an exchange returns a value or the tries run out.
            do
            {
                // The idle timer may null _tcp, so this request keeps its own socket; the timeout
                // closes it, which ends a blocked read.
                TcpSocketClient tcp = _tcp = await InitSocketClientAsync();
                // Registering a token that is already cancelled closes the new socket at once, so
                // after a timeout the remaining tries fail quickly and the last one rethrows.
                using (ct.Register(() => tcp.DisconnectAsync()))
                lock (_tcpLock)
                {
                    try
                    {
                        // Marks the socket as in use so the idle timer does not close it right
                        // after this request.
                        _lastConnect = DateTime.Now;
                        // Checking before the write and again before the read stops an exchange
                        // that timed out while waiting for the lock or during the write.
                        ct.ThrowIfCancellationRequested();
                        NetStatic.Write(xml, tcp.WriteStream);
                        ct.ThrowIfCancellationRequested();
                        string result = NetStatic.Read(tcp.ReadStream);
                        // A null read after the socket was closed by the timeout becomes an
                        // OperationCanceledException; a null read without cancellation is returned
                        // as is.
                        if (result == null)
                            ct.ThrowIfCancellationRequested();
                        return result;
                    }
                    catch (Exception)
                    {
                        // The failed socket is closed and the field cleared, so the next loop pass
                        // connects again.
                        tcp.DisconnectAsync().Forget();
                        _tcp = null;
                        // Starting at 5, failures take the count to 4, 3, 2, 1, 0 and then -1, so
                        // the sixth failed try rethrows the exception.
                        totalTries--;
                        if (totalTries < 0)
                        {
                            throw;
                        }
                    }
                }

                // retry
            }
            while (true);
        }

        /// <summary>
        /// Bắt đầu 1 cuộc họp. Đồng thời sẽ báo cho toàn bộ thành viên biết
        /// </summary>
        private static async Task<StartMeetingResponse> StartMeetingAsync(
            string mobileCode, 
            string ext,
            long employeeId, 
            long companyId, 
            long meetingId)
        {
            // Returns the raw response; the caller translates its cause.
            StartMeetingRequest request = new StartMeetingRequest(mobileCode, ext, employeeId, companyId, meetingId);
            string xml = request.ToXML();
            string result = await SendSocketRequestAsync(xml);
            StartMeetingResponse response = SerializableClass.Deserialize<StartMeetingResponse>(result);
            return response;
        }
    }
}
