namespace LFWAttendLib.Tests {
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using LFWAttendLib.Stubs;
    using Xunit;
    public class ControlTests : IDisposable {
        /// <summary>
        /// Has a nonzero second, so facts can show that punch times keep whole seconds while
        /// recording names drop them: 12:00:05 is listed as 202603021200.
        /// </summary>
        private static readonly DateTime Noon = new(2026, 3, 2, 12, 0, 5);
        /// <summary>
        /// m_standIn and m_control are the same object: the first drives the simulated device
        /// (Punch, Record), the second makes calls through the control's interface.
        /// </summary>
        private readonly StandInControl m_standIn = new();
        private readonly _DLFWAttend m_control;
        /// <summary>
        /// GetTempFileName creates an empty file at construction; the USB facts overwrite it and
        /// Dispose deletes it.
        /// </summary>
        private readonly string m_file = Path.GetTempFileName();
        /// <summary>
        /// Scratch targets for ref outputs, reused by every fact, so each assertion reads them
        /// right after the call that filled them.
        /// </summary>
        private int m_enroll, m_backup, m_value, m_other;
        private string m_text;
        private DateTime m_time;
        public ControlTests() {
            m_control = m_standIn;
        }
        public void Dispose() => File.Delete(m_file);
        private int LastError() {
            m_control.GetLastError(ref m_value);
            return m_value;
        }
        /// <summary>
        /// Maps a failed lookup to -1, so an out-of-range index shows up as a value in an asserted
        /// sequence: index 7 gives -1.
        /// </summary>
        private int Status(int index) => m_control.GetDeviceStatus(index, ref m_value) == 1 ? m_value : -1;
        /// <summary>
        /// Sixteen ascending ints from first, e.g. Template(2) is 2 through 17, so the templates of
        /// different users differ.
        /// </summary>
        private static int[] Template(int first) => Enumerable.Range(first, StandInControl.EnrollDataLength).ToArray();
        /// <summary>
        /// Puts every key and then saves them all with one SaveEnrollData, which also creates any
        /// missing user and logs one save per key.
        /// </summary>
        private void Save(params (int Enroll, int Backup)[] keys) {
            foreach (var (enroll, backup) in keys) {
                // The temporary array lives through the call, and the control copies its 16 ints
                // during it, so passing the first element by ref is enough.
                m_control.PutEnrollData(enroll, backup, ref Template(enroll)[0], 0);
            }
            m_control.SaveEnrollData();
        }
        private static string Text(int[] ints) => string.Join(",", ints);
        /// <summary>
        /// Calls get at most nine times and stops at its first result other than 1. LINQ runs the
        /// predicate and the selector element by element, so record always sees the fields the
        /// preceding get just wrote. No fact may expect more than nine records.
        /// </summary>
        private string[] All(Func<int> get, Func<string> record) => Enumerable.Range(0, 9).TakeWhile(_ => get() == 1).Select(_ => record()).ToArray();

        [Fact]
        public void EveryConnectionIsRefusedByTheLicenceCheck() {
            // Adds the three results, so one assertion shows all are 0; the last error asserted
            // next is the one left by ConnectUSB.
            Assert.Equal(0, m_control.ConnectComm(1, 1, 9600, "", 0, 1) + m_control.ConnectNet("127.0.0.1", 5005, 1000, 0, 1) + m_control.ConnectUSB(1, 1));
            Assert.Equal(StandInControl.ErrorLicenceRefused, LastError());
            m_control.DisConnect();
        }

        [Fact]
        public void LastErrorGivesTheReasonOfAFailureAndZeroAfterASuccess() {
            // Index 7 was never set, so the lookup fails and leaves ErrorNoData.
            Assert.Equal(0, m_control.GetDeviceInfo(7, ref m_value));
            Assert.Equal(StandInControl.ErrorNoData, LastError());
            m_control.SetDeviceInfo(7, 3);
            Assert.Equal((1, 3), (m_control.GetDeviceInfo(7, ref m_other), m_other));
            // The successful get just before reset the last error to 0.
            Assert.Equal(0, LastError());
        }

        [Fact]
        public void DeviceStatusCountsStoredDataAndKeepsTheState() {
            m_control.EnableDevice(0);
            m_control.PowerOffDevice();
            Save((1, 0), (1, 1));
            m_standIn.Punch(1, 1, 0, Noon);
            // By index: 1 user, because both keys belong to enroll number 1; 2 enroll records; 1
            // punch; 2 management records, one save per key; disabled; powered off; and -1 for
            // index 7, which is out of range.
            Assert.Equal(new[] { 1, 2, 1, 2, 0, 0, -1 }, Enumerable.Range(1, 7).Select(Status));
            m_control.PowerOnAllDevice();
            // PowerOnAllDevice returns nothing, yet it sets the powered flag back.
            Assert.Equal(1, Status(6));
        }

        [Fact]
        public void DeviceClockAdvancesFromTheTimeSet() {
            m_control.SetDeviceTime(Noon);
            Thread.Sleep(50);
            m_control.GetDeviceTime(ref m_time);
            Assert.InRange(m_time - Noon, TimeSpan.FromMilliseconds(50), TimeSpan.FromSeconds(5));
        }

        [Fact]
        public void ProductDataIsKeptPerIndex() {
            m_control.SetProductData(1, "serial");
            m_control.SetProductData(2, "model");
            m_control.GetProductData(1, ref m_text);
            Assert.Equal("serial", m_text);
            Assert.Equal(1, m_control.GetProductData(2, ref m_text));
            Assert.Equal("model", m_text);
            // An index never set fails with 0.
            Assert.Equal(0, m_control.GetProductData(3, ref m_text));
        }

        [Fact]
        public void DoorStatusReadsBackAsSet() {
            m_control.SetDoorStatus(3);
            m_control.GetDoorStatus(ref m_value);
            Assert.Equal(3, m_value);
        }

        /// <summary>
        /// Drains the loaded attendance records, keeping only their enroll numbers.
        /// </summary>
        private string[] GeneralLog() => All(() => m_control.GetGeneralLogData(ref m_enroll, ref m_value, ref m_other, ref m_time), () => $"{m_enroll}");

        [Fact]
        public void AttendanceLogLoadsAllOrOnlyNewRecordsAndFromAFile() {
            m_standIn.Punch(1, 1, 0, Noon);
            m_standIn.Punch(2, 1, 1, Noon);
            // Read mark 0 loads every record and moves the read position past all of them.
            m_control.LoadGeneralLogData(0);
            Assert.Equal(new[] { "1", "2" }, GeneralLog());
            m_standIn.Punch(3, 1, 0, Noon);
            // Read mark 1 loads only the records added since the last load, here the third punch.
            m_control.LoadGeneralLogData(1);
            Assert.Equal(new[] { "3" }, GeneralLog());
            m_control.EmptyGeneralLogData();
            // After emptying there is nothing to load, so the load call itself returns 0.
            Assert.Equal(0, m_control.LoadGeneralLogData(0));
            // One record a line: enroll number, verify mode, in/out mode and time, separated by
            // tabs.
            File.WriteAllLines(m_file, new[] { "4\t1\t0\t2026-03-02 08:00:00", "5\t2\t1\t2026-03-02 17:00:00" });
            m_control.USBLoadGeneralLogDataFromFile(m_file);
            Assert.Equal(new[] { "4", "5" }, GeneralLog());
            // A missing file fails the load and leaves the queue as it was.
            Assert.Equal(0, m_control.USBLoadGeneralLogDataFromFile(m_file + ".missing"));
        }

        /// <summary>
        /// Gives manager, enroll number, manipulation and backup number of each loaded management
        /// record.
        /// </summary>
        private string[] SuperLog() =>
            All(() => m_control.GetSuperLogData(ref m_other, ref m_enroll, ref m_value, ref m_backup, ref m_time), () => $"{m_other} {m_enroll} {m_value} {m_backup}");

        [Fact]
        public void ManagementLogRecordsEveryChangeOfUsers() {
            Save((1, 3));
            m_control.EnableUser(1, 0);
            m_control.ModifyPrivilege(1, 2);
            m_control.SetOneUserInfo(2, 0, 1, Noon, "", "", "");
            m_control.DeleteOneUserInfo(2);
            m_control.BenumbAllManager();
            m_control.DeleteEnrollData(1, 3);
            m_control.EmptyEnrollData();
            m_control.LoadSuperLogData(0);
            // Codes in order: save of backup 3 (1), enable (3), privilege (4), info set for user 2
            // (5) and its deletion (6), managers benumbed under enroll number 0 (7), deletion of
            // backup 3 (2), enroll data emptied under enroll number 0 (8). The manager field is
            // always 0.
            Assert.Equal(new[] { "0 1 1 3", "0 1 3 0", "0 1 4 0", "0 2 5 0", "0 2 6 0", "0 0 7 0", "0 1 2 3", "0 0 8 0" }, SuperLog());
            m_control.ModifyPrivilege(1, 1);
            // Read mark 1 after the full load above yields only the privilege change made since
            // then.
            m_control.LoadSuperLogData(1);
            Assert.Equal(new[] { "0 1 4 0" }, SuperLog());
            m_control.EmptySuperLogData();
            Assert.Equal(0, m_control.LoadSuperLogData(0));
            File.WriteAllLines(m_file, new[] { "0\t7\t1\t0\t2026-03-02 08:00:00" });
            m_control.USBLoadSuperLogDataFromFile(m_file);
            Assert.Equal(new[] { "0 7 1 0" }, SuperLog());
        }

        [Fact]
        public void EnrollDataIsStoredOnSaveAndReadsBackInBothForms() {
            int[] data = new int[StandInControl.EnrollDataLength];
            m_control.PutEnrollData(1, 0, ref Template(1)[0], 1234);
            m_control.PutEnrollDataWithString(2, 0, Text(Template(2)));
            // Put data stays pending, so a get before SaveEnrollData fails.
            Assert.Equal(0, m_control.GetEnrollData(1, 0, ref data[0], ref m_value));
            m_control.SaveEnrollData();
            m_control.GetEnrollData(1, 0, ref data[0], ref m_value);
            // The password given with the put comes back with the template.
            Assert.Equal((Text(Template(1)), 1234), (Text(data), m_value));
            m_control.GetEnrollData(2, 0, ref data[0], ref m_value);
            // A template put as text reads back as the same ints.
            Assert.Equal(Template(2), data);
            m_control.GetEnrollDataWithString(1, 0, ref m_text);
            Assert.Equal(Text(Template(1)), m_text);
            m_control.DeleteEnrollData(1, 0);
            // Once deleted, the key is gone and the get fails.
            Assert.Equal(0, m_control.GetEnrollData(1, 0, ref data[0], ref m_value));
        }

        [Fact]
        public void EnrollDataGoesThroughAUsbFile() {
            int[] data = new int[StandInControl.EnrollDataLength];
            string name = null;
            m_control.USBSetOneEnrollData(1, 0, ref Template(1)[0], 1234, "Ann");
            m_control.USBSetOneEnrollDataWithString(2, 1, Text(Template(2)), "Bob");
            m_control.USBWriteAllEnrollDataToFile(m_file);
            m_control.USBReadAllEnrollDataFromFile(m_file);
            m_control.USBReadAllEnrollDataCount(ref m_other);
            m_control.USBGetOneEnrollData(ref m_enroll, ref m_backup, ref data[0], ref m_value, ref name);
            // The count is 2 before any record is taken; the first record is Ann's, with her
            // password and template.
            Assert.Equal((2, 1, 0, 1234, "Ann", Text(Template(1))), (m_other, m_enroll, m_backup, m_value, name, Text(data)));
            m_control.USBGetOneEnrollDataWithString(ref m_enroll, ref m_backup, ref m_text, ref name);
            // The text form of the put stored password 0, so only number, name and data are
            // checked.
            Assert.Equal((2, 1, "Bob", Text(Template(2))), (m_enroll, m_backup, name, m_text));
            // Both records have been taken, so a third get fails.
            Assert.Equal(0, m_control.USBGetOneEnrollData(ref m_enroll, ref m_backup, ref data[0], ref m_value, ref name));
        }

        /// <summary>
        /// Reloads the list on each call, so it reflects the latest changes; entries come sorted by
        /// enroll and then backup number.
        /// </summary>
        private string[] UserIds() {
            m_control.ReadAllUserID();
            return All(() => m_control.GetAllUserID(ref m_enroll, ref m_backup, ref m_value, ref m_other), () => $"{m_enroll} {m_backup} {m_value} {m_other}");
        }

        [Fact]
        public void UsersAndTheirRightsChange() {
            Save((1, 0), (2, 0));
            m_control.ModifyPrivilege(1, 3);
            m_control.EnableUser(2, 0);
            // Each entry: enroll number, backup number, privilege, enable flag.
            Assert.Equal(new[] { "1 0 3 1", "2 0 0 0" }, UserIds());
            // Enroll number 9 has no user, so the change fails and nothing is logged.
            Assert.Equal(0, m_control.EnableUser(9, 1));
            m_control.BenumbAllManager();
            // Benumbing sets every privilege to 0 but leaves the enable flag.
            Assert.Equal("1 0 0 1", UserIds()[0]);
            m_control.EmptyEnrollData();
            // Emptying enroll data empties the user list, which is built from enroll records,
            // while status index 1 still counts the two users.
            Assert.Equal((0, 2), (UserIds().Length, Status(1)));
            m_standIn.Punch(1, 1, 0, Noon);
            m_control.ClearKeeperData();
            // ClearKeeperData removes users, enroll data and both logs, so the punch and every
            // management record are gone.
            Assert.Equal(new[] { 0, 0, 0, 0 }, Enumerable.Range(1, 4).Select(Status));
        }

        [Fact]
        public void UserInfoReadsBackWithABackupFlagFromStoredEnrollData() {
            string name = null, place = null;
            m_control.SetOneUserInfo(1, 2, 1, Noon.Date, "Ann", "Hall", "Clerk");
            // SaveEnrollData only adds users that are missing, so the info set before survives.
            Save((1, 0), (1, 3), (2, 1));
            m_control.GetOneUserInfo(1, ref m_value, ref m_other, ref m_time, ref name, ref place, ref m_text, ref m_backup);
            // The backup flag has one bit per stored backup of user 1: backups 0 and 3 give
            // 0b1001; user 2's backup 1 does not count.
            Assert.Equal((2, 1, Noon.Date, "Ann", "Hall", "Clerk", 0b1001), (m_value, m_other, m_time, name, place, m_text, m_backup));
            m_control.DeleteOneUserInfo(1);
            Assert.Equal(0, m_control.GetOneUserInfo(1, ref m_value, ref m_other, ref m_time, ref name, ref place, ref m_text, ref m_backup));
        }

        [Fact]
        public void PhotosOfUsersAndOfPunchesReadBack() {
            int[] photo = new int[4];
            m_control.SetPhotoData(1, ref new[] { 7, 8, 9 }[0], 3);
            m_control.SetPhotoDataWithString(2, "5,6");
            m_control.GetPhotoData(2, ref photo[0], ref m_value);
            // The get writes the stored length 2 back as the size and copies only two ints,
            // leaving the rest of the buffer zero.
            Assert.Equal((2, "5,6,0,0"), (m_value, Text(photo)));
            m_control.GetPhotoDataWithString(1, ref m_text);
            Assert.Equal("7,8,9", m_text);
            m_control.DeletePhoto(1);
            Assert.Equal(0, m_control.GetPhotoData(1, ref photo[0], ref m_value));
            // Punch drops the 300 ms, so the photo is found under the whole second 12:00:05.
            m_standIn.Punch(3, 1, 0, Noon.AddMilliseconds(300), new[] { 4, 2 });
            m_standIn.Punch(4, 1, 0, Noon);
            m_control.GetPhotoDataforLog(3, 2026, 3, 2, 12, 0, 5, ref photo[0], ref m_value);
            m_control.GetPhotoDataforLogWithString(3, 2026, 3, 2, 12, 0, 5, ref m_text);
            Assert.Equal((2, "4,2"), (m_value, m_text));
            // User 4's punch carried no photo, so there is nothing to find.
            Assert.Equal(0, m_control.GetPhotoDataforLog(4, 2026, 3, 2, 12, 0, 5, ref photo[0], ref m_value));
        }

        [Fact]
        public void BellScheduleReadsBackWithItsCount() {
            int[] bells = new int[2 * StandInControl.BellLength];
            // Two bells of BellLength ints each, so the control reads six ints.
            m_control.SetBellTime(2, ref new[] { 8, 0, 5, 17, 30, 5 }[0]);
            m_control.GetBellTimeWithString(ref m_value, ref m_text);
            Assert.Equal((2, "8,0,5,17,30,5"), (m_value, m_text));
            // The text is cut to the count given: one bell, three ints.
            m_control.SetBellTimeWithString(1, "12,0,10");
            m_control.GetBellTime(ref m_value, ref bells[0]);
            // The count is derived from the stored ints, 3 / 3 = 1, and only those three are
            // written, leaving the rest of the buffer zero.
            Assert.Equal((1, "12,0,10,0,0,0"), (m_value, Text(bells)));
        }

        [Fact]
        public void AccessTimesReadBackPerIdUserGroupAndMatch() {
            int[] ints = new int[3];
            string passTime = null, userIds = null;
            m_control.SetPassTime(1, ref new[] { 8, 0, 17 }[0], 3);
            m_control.SetUserPassTime(5, 2, ref new[] { 1, 4 }[0], 2);
            m_control.SetGroupMatch(ref new[] { 2, 3 }[0], 2);
            m_control.GetPassTimeWithString(1, ref passTime);
            m_control.GetUserPassTimeWithString(5, ref m_value, ref userIds);
            m_control.GetGroupMatchWithString(ref m_text);
            // The user's group comes back through the ref argument alongside the pass time ids.
            Assert.Equal(("8,0,17", 2, "1,4", "2,3"), (passTime, m_value, userIds, m_text));
            m_control.SetGroupPassTimeWithString(2, "1,3,6");
            m_control.GetGroupPassTime(2, ref ints[0], 3);
            // A group pass time set as text reads back as ints.
            Assert.Equal(new[] { 1, 3, 6 }, ints);
        }

        [Fact]
        public void RecordingTimesReadBackInBothForms() {
            int[] block = Enumerable.Range(1, StandInControl.RecordTimeLength).ToArray(), read = new int[block.Length];
            m_control.SetRecordTime(ref block[0]);
            m_control.GetRecordTimeWithString(ref m_text);
            Assert.Equal(Text(block), m_text);
            // The text form replaces all RecordTimeLength ints at once.
            m_control.SetRecordTimeWithString(Text(block.Reverse().ToArray()));
            m_control.GetRecordTime(ref read[0]);
            Assert.Equal(block.Reverse(), read);
        }

        [Fact]
        public void RecordingsAreListedSizedAndReadInBlocks() {
            // Twenty ints: a full first block of 16 and a second block of 4.
            int[] recording = Enumerable.Range(1, StandInControl.RecordBlockLength + 4).ToArray(), block = new int[StandInControl.RecordBlockLength];
            m_standIn.Record(Noon, recording);
            m_standIn.Record(Noon.AddMinutes(-1), new[] { 1 });
            m_control.GetAllRecFileName(ref m_text);
            m_control.GetRecFileSize(2026, 3, 2, 12, 0, ref m_value);
            // Names are sorted by minute, and the recording at Noon is filed under its minute
            // without the seconds.
            Assert.Equal(("202603021159,202603021200", recording.Length), (m_text, m_value));
            m_control.GetRecFileData(1, 2026, 3, 2, 12, 0, ref block[0], ref m_value);
            // Block 1 starts at int 16 and holds the last four; the size is set to 4 and only four
            // ints are written.
            Assert.Equal((4, Text(recording[^4..])), (m_value, Text(block[..4])));
            // Block 2 starts past the end and minute 12:01 has no recording, so both fail and the
            // sum is 0.
            Assert.Equal(0, m_control.GetRecFileData(2, 2026, 3, 2, 12, 0, ref block[0], ref m_value) + m_control.GetRecFileSize(2026, 3, 2, 12, 1, ref m_value));
        }

        [Fact]
        public void EventProviderBuildsOnTheControlOnly() {
            // Gets the event provider type named by the ComEventInterface attribute of the interop
            // event interface.
            Type provider = typeof(_DLFWAttendEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            ((IDisposable)Activator.CreateInstance(provider, m_control)).Dispose();
            // A plain object is no IConnectionPointContainer, so the provider's constructor fails
            // its cast, and reflection wraps that failure in TargetInvocationException.
            var error = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(provider, new object()));
            Assert.IsType<InvalidCastException>(error.InnerException);
        }
    }
}
