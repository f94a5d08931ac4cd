/*
 * Calls OnlineServices directly, against the shared test server or against servers started for a
 * single test. Those tests point QUAREVEX_SERVER_PORT elsewhere after Launch, so they depend on
 * the port being read when a request is made. Each restores the shared server's port in a finally
 * block so that later tests reach it again. Stored settings are read straight from
 * Helpers.Settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Newtonsoft.Json;
using QuareVex.Main;
using QuareVex.Pages;
using QuareVex.Server;
using QuareVex.Services;
using Xunit;
using static QuareVex.Tests.AppDriver;

namespace QuareVex.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void ClientAndEmployeeInfoComeFromTheServer()
        {
            SignIn();

            // The requests are started on the main thread and then blocked on with Result from the
            // test thread.
            var client = OnMain(() => OnlineServices.GetClientInfoAsync("0900000001", 1001, 10, 5002)).Result;
            var employee = OnMain(() => OnlineServices.LoadEmployeeInfoAsync("0900000001", 1003, 10)).Result;

            Assert.Equal("Saigon Print", client.Body.Clients.ClientName);
            Assert.Equal("0987654321", client.Body.Clients.MobilePhone);
            Assert.Equal("Carol Le", employee.EmployeeName);
            Assert.Equal("Support", employee.DepartName);
        }

        [Fact]
        public void AServerThatNeverAnswersTimesTheRequestOut()
        {
            Launch();
            WaitForPage<LoginPage>();
            // Port 0 lets the system pick a free port. Nothing ever reads from the listener, so a
            // request sent to it gets no reply.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            Environment.SetEnvironmentVariable("QUAREVEX_SERVER_PORT", ((IPEndPoint)silent.LocalEndpoint).Port.ToString());
            try
            {
                var login = Task.Run(() => OnlineServices.LoginAsync("0900000001", "225", "123456"));

                // Wait with a timeout returns false instead of throwing when time runs out. The
                // assertion therefore only passes if the login task itself fails, with a
                // cancellation, within the 20 seconds.
                var error = Assert.Throws<AggregateException>(() => login.Wait(TimeSpan.FromSeconds(20)));
                Assert.IsAssignableFrom<OperationCanceledException>(error.InnerException);
            }
            finally
            {
                silent.Stop();
                Environment.SetEnvironmentVariable("QUAREVEX_SERVER_PORT", AppDriver.Server.Port.ToString());
            }
        }

        [Fact]
        public void TestAccountIsStoredWithCallsOffOnlyWhileNobodyIsSignedIn()
        {
            Launch();
            WaitForPage<LoginPage>();

            // With nobody signed in, the test account replaces the stored mobile code and
            // extension, turns auto-login on and leaves calls off.
            OnMain(() => AppConfig.AddTestAccount());

            Assert.Equal("0900000002", Helpers.Settings.MobileCode);
            Assert.Equal("32097", Helpers.Settings.ExtNumber);
            Assert.True(Helpers.Settings.AutoLogin);
            Assert.False(Helpers.Settings.AllowCall);

            SignIn();
            Helpers.Settings.AllowCall = true;
            // Once a user is signed in, the same call keeps that user's mobile code and the
            // AllowCall value set just before.
            OnMain(() => AppConfig.AddTestAccount());
            Assert.Equal("0900000001", Helpers.Settings.MobileCode);
            Assert.True(Helpers.Settings.AllowCall);
        }

        [Fact]
        public void DepartmentsAndEmployeesAreFetchedPageByPage()
        {
            var data = Path.Combine(Path.GetTempPath(), "quarevex-paging.json");
            // Department 1 is the root at level 0 with parent "0", and the other 54 sit under it.
            // Department 2 has departVasId 102, which is the id passed to LoadEmployeeAsync for
            // its 45 employees.
            File.WriteAllText(data, JsonConvert.SerializeObject(new
            {
                company = new { companyId = 10, companyName = "Paging Co." },
                departments = Enumerable.Range(1, 55).Select(i => new { departId = i, departVasId = 100 + i, departLevel = i == 1 ? 0 : 1, departName = "D" + i, parentDepart = i == 1 ? "0" : "1", orderNo = i }),
                employees = Enumerable.Range(1, 45).Select(i => new { employeeId = 1000 + i, employeeNo = (200 + i).ToString(), employeeName = "E" + i, departId = 2, mobilePhone = "090" + i }),
                accounts = new object[0],
                clients = new object[0]
            }));
            Launch();
            WaitForPage<LoginPage>();
            using (var server = VasServer.Start(0, data))
            {
                Environment.SetEnvironmentVariable("QUAREVEX_SERVER_PORT", server.Port.ToString());
                try
                {
                    var departments = OnMain(() => OnlineServices.LoadDepartmentsAsync("0900000001", 10)).Result;
                    var employees = OnMain(() => OnlineServices.LoadEmployeeAsync("0900000001", 102, 10)).Result;

                    // All 55 departments and all 45 employees must come back, in their original
                    // order.
                    Assert.Equal(Enumerable.Range(1, 55).Select(i => "D" + i), departments.Select(d => d.DepartName));
                    Assert.Equal(Enumerable.Range(1, 45).Select(i => "E" + i), employees.Select(e => e.EmployeeName));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("QUAREVEX_SERVER_PORT", AppDriver.Server.Port.ToString());
                }
            }
        }
    }
}
