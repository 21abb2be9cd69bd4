// A plain stand-in for the attendance device's ActiveX control and the device behind it, which can't
// be had here: held as _DLFWAttend, it keeps the device in memory. Its conventions:
// - An int result is 1 for success, 0 for failure; GetLastError then gives ErrorLicenceRefused or
//   ErrorNoData (not found, no data, missing file), and 0 after a success.
// - The licence check refuses every connection; all other members work without one.
// - A ref int argument is the first int of the caller's array. Sizes and counts are in ints; a get
//   writes at most the size given, or, where it writes the size back, the data's length.
// - Fixed lengths: the constants ...Length; recording blocks are numbered from 0.
// - GetDeviceStatus indexes: 1 users, 2 enroll records, 3 attendance and 4 management log records,
//   5 enabled, 6 powered. Management log: manager 0, enroll number 0 for a change of no one user,
//   the Manipulation... codes.
// - WithString text: the ints joined by ','. Recording names: minutes as yyyyMMddHHmm, joined by ','.
// - USB files: a record a line, fields tab-separated, times as yyyy-MM-dd HH:mm:ss. Attendance log:
//   enroll number, verify mode, in/out mode, time; management log: manager, enroll number,
//   manipulation, backup number, time; enroll data: enroll number, backup number, password, name, data.
// - It sources no events: a connection point lookup throws COM's CONNECT_E_NOCONNECTION.
namespace LFWAttendLib.Stubs {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    public sealed class StandInControl : _DLFWAttend, IConnectionPointContainer {
        public const int ErrorLicenceRefused = 1, ErrorNoData = 2;
        public const int ManipulationEnrollSaved = 1, ManipulationEnrollDeleted = 2, ManipulationUserEnabled = 3,
            ManipulationPrivilegeChanged = 4, ManipulationUserInfoSet = 5, ManipulationUserInfoDeleted = 6,
            ManipulationManagersBenumbed = 7, ManipulationEnrollEmptied = 8;
        public const int EnrollDataLength = 16, BellLength = 3, RecordTimeLength = 8, RecordBlockLength = 16;
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        private sealed record User(int Privilege, int EnableFlag, DateTime Birthdate, string Name, string Place, string Job);
        private static readonly User NewUser = new(0, 1, default, "", "", "");
        private sealed class Log {
            public List<(int[] Values, DateTime Time)> m_records = new();
            public Queue<(int[] Values, DateTime Time)> m_loaded = new();
            public int m_readCount;
        }
        private int m_lastError;
        private bool m_enabled = true, m_powered = true;
        private TimeSpan m_clockOffset;
        private int m_door;
        private Log m_generalLog = new(), m_superLog = new();
        private readonly Dictionary<int, int> m_deviceInfo = new();
        private readonly Dictionary<int, string> m_productData = new();
        private readonly Dictionary<int, User> m_users = new();
        private readonly Dictionary<(int Enroll, int Backup), (int[] Data, int Password)> m_enrollData = new(), m_pendingEnrollData = new();
        private Queue<int[]> m_userIds = new();
        private sealed record UsbEnrollData(int Enroll, int Backup, int Password, string Name, int[] Data);
        private readonly List<UsbEnrollData> m_usbEnrollData = new();
        private Queue<UsbEnrollData> m_usbLoaded = new();
        private readonly Dictionary<int, int[]> m_photos = new(), m_passTimes = new(), m_groupPassTimes = new();
        private readonly Dictionary<(int, DateTime), int[]> m_logPhotos = new();
        private readonly Dictionary<int, (int Group, int[] PassTimeIds)> m_userPassTimes = new();
        private int[] m_bells = [], m_groupMatch = [], m_recordTime = new int[RecordTimeLength];
        private readonly SortedDictionary<DateTime, int[]> m_recordings = new();

        private DateTime DeviceTime => DateTime.Now + m_clockOffset;
        private int Ok<T>(T assigned) => Done(true);
        private int Done(bool ok, int error = ErrorNoData) {
            m_lastError = ok ? 0 : error;
            return ok ? 1 : 0;
        }
        private static int[] Read(ref int first, int count) => MemoryMarshal.CreateSpan(ref first, count).ToArray();
        private static void Write(ref int first, int count, int[] data) =>
            data.AsSpan(0, Math.Min(count, data.Length)).CopyTo(MemoryMarshal.CreateSpan(ref first, count));
        private static string Text(int[] data) => string.Join(",", data);
        private static int[] Ints(string text) => text.Length == 0 ? [] : Array.ConvertAll(text.Split(','), int.Parse);
        private int Get(int[] data, ref int first, int count) {
            if (data != null) {
                Write(ref first, count, data);
            }
            return Done(data != null);
        }
        private int Get(int[] data, ref int first, ref int size) {
            if (data != null) {
                size = data.Length;
            }
            return Get(data, ref first, size);
        }
        private int Get(int[] data, ref string text) {
            if (data != null) {
                text = Text(data);
            }
            return Done(data != null);
        }
        private int Load<T>(ref Queue<T> queue, IEnumerable<T> items) {
            queue = new Queue<T>(items);
            return Done(queue.Count > 0);
        }
        private int LoadFile<T>(ref Queue<T> queue, string path, Func<string[], T> parse) =>
            File.Exists(path) ? Load(ref queue, File.ReadLines(path).Select(line => parse(line.Split('\t')))) : Done(false);
        private static (int[], DateTime) LogRecord(string[] fields) =>
            (Array.ConvertAll(fields[..^1], int.Parse), DateTime.ParseExact(fields[^1], TimeFormat, CultureInfo.InvariantCulture));
        private int LoadLog(Log log, int readMark) {
            int from = readMark == 0 ? 0 : log.m_readCount;
            log.m_readCount = log.m_records.Count;
            return Load(ref log.m_loaded, log.m_records.Skip(from));
        }
        private int Manipulated(int enrollNumber, int manipulation, int backupNumber = 0) {
            m_superLog.m_records.Add((new[] { 0, enrollNumber, manipulation, backupNumber }, DeviceTime));
            return Done(true);
        }
        private int ChangeUser(int enrollNumber, int manipulation, Func<User, User> change) {
            if (!m_users.TryGetValue(enrollNumber, out User user)) {
                return Done(false);
            }
            m_users[enrollNumber] = change(user);
            return Manipulated(enrollNumber, manipulation);
        }

        /// <summary>The person at the device: a punch, with the photo the device took, if any.</summary>
        public void Punch(int enrollNumber, int verifyMode, int inOutMode, DateTime time, int[] photo = null) {
            time = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
            m_generalLog.m_records.Add((new[] { enrollNumber, verifyMode, inOutMode }, time));
            if (photo != null) {
                m_logPhotos[(enrollNumber, time)] = photo;
            }
        }
        /// <summary>The device's camera: what it recorded in one minute.</summary>
        public void Record(DateTime minute, int[] data) =>
            m_recordings[new DateTime(minute.Year, minute.Month, minute.Day, minute.Hour, minute.Minute, 0)] = data;

        public int ConnectComm(int nMachineNumber, int nComPort, int nBaudRate, string pstrTelNumber, int nWaitDialTime, int nLicense) =>
            Done(false, ErrorLicenceRefused);
        public int ConnectNet(string strIpAddress, int nPort, int nTimeOut, int nNetPassword, int nLicense) => Done(false, ErrorLicenceRefused);
        public int ConnectUSB(int nMachineNumber, int nLicense) => Done(false, ErrorLicenceRefused);
        public void DisConnect() {
            // No connection is ever made.
        }
        public void GetLastError(ref int apnErrorCode) => apnErrorCode = m_lastError;

        public int EnableDevice(int anEnabledFlag) => Ok(m_enabled = anEnabledFlag != 0);
        public void PowerOnAllDevice() => m_powered = true;
        public int PowerOffDevice() => Ok(m_powered = false);
        public int GetDeviceStatus(int anStatusIndex, ref int apnValue) {
            int[] status = { m_users.Count, m_enrollData.Count, m_generalLog.m_records.Count, m_superLog.m_records.Count,
                m_enabled ? 1 : 0, m_powered ? 1 : 0 };
            if (anStatusIndex < 1 || anStatusIndex > status.Length) {
                return Done(false);
            }
            apnValue = status[anStatusIndex - 1];
            return Done(true);
        }
        public int GetDeviceInfo(int anInfoIndex, ref int apnValue) => Done(m_deviceInfo.TryGetValue(anInfoIndex, out apnValue));
        public int SetDeviceInfo(int anInfoIndex, int anValue) => Ok(m_deviceInfo[anInfoIndex] = anValue);

        public int GetDeviceTime(ref DateTime apnDateTime) => Ok(apnDateTime = DeviceTime);
        public int SetDeviceTime(DateTime anDateTime) => Ok(m_clockOffset = anDateTime - DateTime.Now);

        public int GetProductData(int anProductIndex, ref string apstrProductData) =>
            Done(m_productData.TryGetValue(anProductIndex, out apstrProductData));
        public int SetProductData(int anProductIndex, string apstrProductData) => Ok(m_productData[anProductIndex] = apstrProductData);

        public int GetDoorStatus(ref int apnStatusVal) => Ok(apnStatusVal = m_door);
        public int SetDoorStatus(int anStatusVal) => Ok(m_door = anStatusVal);

        public int LoadGeneralLogData(int anReadMark) => LoadLog(m_generalLog, anReadMark);
        public int USBLoadGeneralLogDataFromFile(string apstrFilePath) => LoadFile(ref m_generalLog.m_loaded, apstrFilePath, LogRecord);
        public int GetGeneralLogData(ref int apnEnrollNumber, ref int apnVerifyMode, ref int apnInOutMode, ref DateTime apnDateTime) {
            if (!m_generalLog.m_loaded.TryDequeue(out var record)) {
                return Done(false);
            }
            (apnEnrollNumber, apnVerifyMode, apnInOutMode, apnDateTime) = (record.Values[0], record.Values[1], record.Values[2], record.Time);
            return Done(true);
        }
        public int EmptyGeneralLogData() => Ok(m_generalLog = new Log());

        public int LoadSuperLogData(int anReadMark) => LoadLog(m_superLog, anReadMark);
        public int USBLoadSuperLogDataFromFile(string apstrFilePath) => LoadFile(ref m_superLog.m_loaded, apstrFilePath, LogRecord);
        public int GetSuperLogData(ref int apnSEnrollNumber, ref int apnGEnrollNumber, ref int apnManipulation, ref int apnBackupNumber, ref DateTime apnDateTime) {
            if (!m_superLog.m_loaded.TryDequeue(out var record)) {
                return Done(false);
            }
            (apnSEnrollNumber, apnGEnrollNumber, apnManipulation, apnBackupNumber, apnDateTime) =
                (record.Values[0], record.Values[1], record.Values[2], record.Values[3], record.Time);
            return Done(true);
        }
        public int EmptySuperLogData() => Ok(m_superLog = new Log());

        public int PutEnrollData(int anEnrollNumber, int anBackupNumber, ref int apnEnrollData, int anPassWord) =>
            Ok(m_pendingEnrollData[(anEnrollNumber, anBackupNumber)] = (Read(ref apnEnrollData, EnrollDataLength), anPassWord));
        public int PutEnrollDataWithString(int anEnrollNumber, int anBackupNumber, string apstrEnrollData) =>
            Ok(m_pendingEnrollData[(anEnrollNumber, anBackupNumber)] = (Ints(apstrEnrollData), 0));
        public int SaveEnrollData() {
            foreach (var (key, value) in m_pendingEnrollData) {
                m_enrollData[key] = value;
                m_users.TryAdd(key.Enroll, NewUser);
                Manipulated(key.Enroll, ManipulationEnrollSaved, key.Backup);
            }
            m_pendingEnrollData.Clear();
            return Done(true);
        }
        public int GetEnrollData(int anEnrollNumber, int anBackupNumber, ref int apnEnrollData, ref int apnPassWord) {
            (int[] data, apnPassWord) = m_enrollData.GetValueOrDefault((anEnrollNumber, anBackupNumber));
            return Get(data, ref apnEnrollData, EnrollDataLength);
        }
        public int GetEnrollDataWithString(int anEnrollNumber, int anBackupNumber, ref string apstrEnrollData) =>
            Get(m_enrollData.GetValueOrDefault((anEnrollNumber, anBackupNumber)).Data, ref apstrEnrollData);
        public int DeleteEnrollData(int anEnrollNumber, int anBackupNumber) =>
            m_enrollData.Remove((anEnrollNumber, anBackupNumber)) ? Manipulated(anEnrollNumber, ManipulationEnrollDeleted, anBackupNumber) : Done(false);

        public int USBSetOneEnrollData(int anEnrollNumber, int anBackupNumber, ref int apnEnrollData, int anPassWord, string apstrUserName) {
            m_usbEnrollData.Add(new(anEnrollNumber, anBackupNumber, anPassWord, apstrUserName, Read(ref apnEnrollData, EnrollDataLength)));
            return Done(true);
        }
        public int USBSetOneEnrollDataWithString(int anEnrollNumber, int anBackupNumber, string apstrEnrollData, string apstrUserName) {
            m_usbEnrollData.Add(new(anEnrollNumber, anBackupNumber, 0, apstrUserName, Ints(apstrEnrollData)));
            return Done(true);
        }
        public int USBWriteAllEnrollDataToFile(string apstrFilePath) {
            File.WriteAllLines(apstrFilePath, m_usbEnrollData.Select(r => $"{r.Enroll}\t{r.Backup}\t{r.Password}\t{r.Name}\t{Text(r.Data)}"));
            return Done(true);
        }
        public int USBReadAllEnrollDataFromFile(string apstrFilePath) => LoadFile(ref m_usbLoaded, apstrFilePath,
            fields => new UsbEnrollData(int.Parse(fields[0]), int.Parse(fields[1]), int.Parse(fields[2]), fields[3], Ints(fields[4])));
        public int USBReadAllEnrollDataCount(ref int apnValue) => Ok(apnValue = m_usbLoaded.Count);
        public int USBGetOneEnrollData(ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnEnrollData, ref int apnPassWord, ref string apEnrollName) {
            if (!m_usbLoaded.TryDequeue(out var record)) {
                return Done(false);
            }
            (apnEnrollNumber, apnBackupNumber, apnPassWord, apEnrollName) = (record.Enroll, record.Backup, record.Password, record.Name);
            return Get(record.Data, ref apnEnrollData, EnrollDataLength);
        }
        public int USBGetOneEnrollDataWithString(ref int apnEnrollNumber, ref int apnBackupNumber, ref string apstrEnrollData, ref string apEnrollName) {
            if (!m_usbLoaded.TryDequeue(out var record)) {
                return Done(false);
            }
            (apnEnrollNumber, apnBackupNumber, apEnrollName) = (record.Enroll, record.Backup, record.Name);
            return Get(record.Data, ref apstrEnrollData);
        }

        public int ReadAllUserID() => Load(ref m_userIds, m_enrollData.Keys.OrderBy(key => key).Select(key => {
            User user = m_users.GetValueOrDefault(key.Enroll, NewUser);
            return new[] { key.Enroll, key.Backup, user.Privilege, user.EnableFlag };
        }));
        public int GetAllUserID(ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, ref int apnEnableFlag) {
            if (!m_userIds.TryDequeue(out int[] ids)) {
                return Done(false);
            }
            (apnEnrollNumber, apnBackupNumber, apnMachinePrivilege, apnEnableFlag) = (ids[0], ids[1], ids[2], ids[3]);
            return Done(true);
        }
        public int EnableUser(int anEnrollNumber, int anEnableFlag) =>
            ChangeUser(anEnrollNumber, ManipulationUserEnabled, user => user with { EnableFlag = anEnableFlag });
        public int ModifyPrivilege(int anEnrollNumber, int anMachinePrivilege) =>
            ChangeUser(anEnrollNumber, ManipulationPrivilegeChanged, user => user with { Privilege = anMachinePrivilege });
        public int BenumbAllManager() {
            foreach (var (enrollNumber, user) in m_users.ToList()) {
                m_users[enrollNumber] = user with { Privilege = 0 };
            }
            return Manipulated(0, ManipulationManagersBenumbed);
        }
        public int EmptyEnrollData() {
            m_enrollData.Clear();
            return Manipulated(0, ManipulationEnrollEmptied);
        }
        public int ClearKeeperData() {
            m_users.Clear();
            m_enrollData.Clear();
            m_photos.Clear();
            m_logPhotos.Clear();
            m_generalLog = new Log();
            m_superLog = new Log();
            return Done(true);
        }

        public int GetOneUserInfo(int anEnrollNumber, ref int apnPrivilege, ref int apnEnableFlag, ref DateTime apnBirthdate, ref string apstrName, ref string apstrPlace, ref string apstrJob, ref int apnBackupFlag) {
            if (!m_users.TryGetValue(anEnrollNumber, out User user)) {
                return Done(false);
            }
            (apnPrivilege, apnEnableFlag, apnBirthdate, apstrName, apstrPlace, apstrJob) = user;
            apnBackupFlag = m_enrollData.Keys.Where(key => key.Enroll == anEnrollNumber).Aggregate(0, (flag, key) => flag | 1 << key.Backup);
            return Done(true);
        }
        public int SetOneUserInfo(int anEnrollNumber, int anPrivilege, int anEnableFlag, DateTime anBirthDate, string apstrName, string apstrPlace, string apstrJob) {
            m_users[anEnrollNumber] = new User(anPrivilege, anEnableFlag, anBirthDate, apstrName, apstrPlace, apstrJob);
            return Manipulated(anEnrollNumber, ManipulationUserInfoSet);
        }
        public int DeleteOneUserInfo(int anEnrollNumber) =>
            m_users.Remove(anEnrollNumber) ? Manipulated(anEnrollNumber, ManipulationUserInfoDeleted) : Done(false);

        public int SetPhotoData(int anEnrollNumber, ref int apnPhotoData, int apnSize) =>
            Ok(m_photos[anEnrollNumber] = Read(ref apnPhotoData, apnSize));
        public int SetPhotoDataWithString(int anEnrollNumber, string apnEnrollData) => Ok(m_photos[anEnrollNumber] = Ints(apnEnrollData));
        public int GetPhotoData(int anEnrollNumber, ref int apnPhotoData, ref int apnSize) =>
            Get(m_photos.GetValueOrDefault(anEnrollNumber), ref apnPhotoData, ref apnSize);
        public int GetPhotoDataWithString(int anEnrollNumber, ref string apnEnrollData) =>
            Get(m_photos.GetValueOrDefault(anEnrollNumber), ref apnEnrollData);
        public int DeletePhoto(int anEnrollNumber) => Done(m_photos.Remove(anEnrollNumber));
        public int GetPhotoDataforLog(int anEnrollNumber, int anYear, int anMonth, int anDay, int anHour, int anMinute, int anSecond, ref int apnPhotoData, ref int apnSize) =>
            Get(m_logPhotos.GetValueOrDefault((anEnrollNumber, new DateTime(anYear, anMonth, anDay, anHour, anMinute, anSecond))), ref apnPhotoData, ref apnSize);
        public int GetPhotoDataforLogWithString(int anEnrollNumber, int anYear, int anMonth, int anDay, int anHour, int anMinute, int anSecond, ref string apnPhotoData) =>
            Get(m_logPhotos.GetValueOrDefault((anEnrollNumber, new DateTime(anYear, anMonth, anDay, anHour, anMinute, anSecond))), ref apnPhotoData);

        public int GetBellTime(ref int apnBellCount, ref int aptBellInfo) {
            apnBellCount = m_bells.Length / BellLength;
            return Get(m_bells, ref aptBellInfo, m_bells.Length);
        }
        public int SetBellTime(int anBellCount, ref int aptBellInfo) => Ok(m_bells = Read(ref aptBellInfo, anBellCount * BellLength));
        public int GetBellTimeWithString(ref int apnBellCount, ref string apstrBellInfo) {
            apnBellCount = m_bells.Length / BellLength;
            return Get(m_bells, ref apstrBellInfo);
        }
        public int SetBellTimeWithString(int anBellCount, string apstrBellInfo) =>
            Ok(m_bells = Ints(apstrBellInfo)[..(anBellCount * BellLength)]);

        public int GetPassTime(int anPassTimeID, ref int apnPassTime, int anPassTimeSize) =>
            Get(m_passTimes.GetValueOrDefault(anPassTimeID), ref apnPassTime, anPassTimeSize);
        public int SetPassTime(int anPassTimeID, ref int apnPassTime, int anPassTimeSize) =>
            Ok(m_passTimes[anPassTimeID] = Read(ref apnPassTime, anPassTimeSize));
        public int GetPassTimeWithString(int anPassTimeID, ref string apstrPassTime) => Get(m_passTimes.GetValueOrDefault(anPassTimeID), ref apstrPassTime);
        public int SetPassTimeWithString(int anPassTimeID, string apstrPassTime) => Ok(m_passTimes[anPassTimeID] = Ints(apstrPassTime));
        public int GetUserPassTime(int anEnrollNumber, ref int apnGroupID, ref int apnPassTimeID, int anPassTimeIDSize) {
            (apnGroupID, int[] passTimeIds) = m_userPassTimes.GetValueOrDefault(anEnrollNumber);
            return Get(passTimeIds, ref apnPassTimeID, anPassTimeIDSize);
        }
        public int SetUserPassTime(int anEnrollNumber, int anGroupID, ref int apnPassTimeID, int anPassTimeIDSize) =>
            Ok(m_userPassTimes[anEnrollNumber] = (anGroupID, Read(ref apnPassTimeID, anPassTimeIDSize)));
        public int GetUserPassTimeWithString(int anEnrollNumber, ref int apnGroupID, ref string apstrPassTimeID) {
            (apnGroupID, int[] passTimeIds) = m_userPassTimes.GetValueOrDefault(anEnrollNumber);
            return Get(passTimeIds, ref apstrPassTimeID);
        }
        public int SetUserPassTimeWithString(int anEnrollNumber, int anGroupID, string apstrPassTimeID) =>
            Ok(m_userPassTimes[anEnrollNumber] = (anGroupID, Ints(apstrPassTimeID)));
        public int GetGroupPassTime(int anGroupID, ref int apnPassTimeID, int anPassTimeIDSize) =>
            Get(m_groupPassTimes.GetValueOrDefault(anGroupID), ref apnPassTimeID, anPassTimeIDSize);
        public int SetGroupPassTime(int anGroupID, ref int apnPassTimeID, int anPassTimeIDSize) =>
            Ok(m_groupPassTimes[anGroupID] = Read(ref apnPassTimeID, anPassTimeIDSize));
        public int GetGroupPassTimeWithString(int anGroupID, ref string apstrPassTimeID) => Get(m_groupPassTimes.GetValueOrDefault(anGroupID), ref apstrPassTimeID);
        public int SetGroupPassTimeWithString(int anGroupID, string apstrPassTimeID) =>
            Ok(m_groupPassTimes[anGroupID] = Ints(apstrPassTimeID));
        public int GetGroupMatch(ref int apnGroupMatch, int anGroupMatchSize) => Get(m_groupMatch, ref apnGroupMatch, anGroupMatchSize);
        public int SetGroupMatch(ref int apnGroupMatch, int anGroupMatchSize) =>
            Ok(m_groupMatch = Read(ref apnGroupMatch, anGroupMatchSize));
        public int GetGroupMatchWithString(ref string apstrGroupMatch) => Get(m_groupMatch, ref apstrGroupMatch);
        public int SetGroupMatchWithString(string apstrGroupMatch) => Ok(m_groupMatch = Ints(apstrGroupMatch));

        public int GetRecordTime(ref int aptRecordInfo) => Get(m_recordTime, ref aptRecordInfo, RecordTimeLength);
        public int SetRecordTime(ref int aptRecordInfo) => Ok(m_recordTime = Read(ref aptRecordInfo, RecordTimeLength));
        public int GetRecordTimeWithString(ref string apstrRecordInfo) => Get(m_recordTime, ref apstrRecordInfo);
        public int SetRecordTimeWithString(string apstrRecordInfo) => Ok(m_recordTime = Ints(apstrRecordInfo));

        public int GetAllRecFileName(ref string apnStr) =>
            Ok(apnStr = string.Join(",", m_recordings.Keys.Select(minute => minute.ToString("yyyyMMddHHmm"))));
        public int GetRecFileSize(int anYear, int anMonth, int anDay, int anHour, int anMinute, ref int apnVideoSize) {
            int[] recording = m_recordings.GetValueOrDefault(new DateTime(anYear, anMonth, anDay, anHour, anMinute, 0));
            apnVideoSize = recording?.Length ?? 0;
            return Done(recording != null);
        }
        public int GetRecFileData(int anBlockNumNumber, int anYear, int anMonth, int anDay, int anHour, int anMinute, ref int apnVideoData, ref int apnSize) {
            int[] recording = m_recordings.GetValueOrDefault(new DateTime(anYear, anMonth, anDay, anHour, anMinute, 0));
            int start = anBlockNumNumber * RecordBlockLength;
            int[] block = recording != null && start < recording.Length ? recording[start..Math.Min(start + RecordBlockLength, recording.Length)] : null;
            return Get(block, ref apnVideoData, ref apnSize);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw NoConnection();
        /// <summary>
        /// The interop event interface used in the tests shows the imitated control has events, so
        /// as a connection point container it would answer a lookup for them with a connection
        /// point; here every lookup throws, so no event handler can ever be attached.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) => throw NoConnection();
        private static COMException NoConnection() => new("The control sources no events.", unchecked((int)0x80040200));
    }
}
