/*
 * Records conference bookings as JSON lines in the daily files of the EventLog folder. It reuses
 * ErrorLog's append and listing, so both logs share one write lock, one file layout and the
 * bracketed time stamp in front of each entry.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PCLStorage;
using QuareVex.Entities;

namespace QuareVex.Logging
{
    /// <summary>
    /// Event log: the user's bookings, one text file a day in the EventLog folder.
    /// </summary>
    public static class EventLog
    {
        private const string FolderName = "EventLog";

        public static Task<IList<IFile>> GetLogListAsync()
        {
            return ErrorLog.GetLogListAsync(FolderName);
        }

        public static Task WriteScheduleConferenceAsync(string mobileCode, string employeeNo, long employeeId, long companyId,
            bool sendSms, MeetingMember[] meetingMembers, string meetingPassword, DateTime meetingTime)
        {
            // The anonymous object's member names become the JSON property names, with Event first
            // so each line says which kind of booking it records.
            var entry = new
            {
                Event = "ScheduleConference",
                MobileCode = mobileCode,
                EmployeeNo = employeeNo,
                EmployeeId = employeeId,
                CompanyId = companyId,
                SendSms = sendSms,
                MeetingMembers = meetingMembers,
                MeetingPassword = meetingPassword,
                MeetingTime = meetingTime
            };
            return ErrorLog.AppendAsync(FolderName, JsonConvert.SerializeObject(entry));
        }
    }
}
