namespace LFWAttendLib.Example {
    using System;
    using LFWAttendLib.Stubs;
    public static class Program {
        public static void Main() {
            var standIn = new StandInControl();
            _DLFWAttend control = standIn;
            int error = 0, enroll = 0, verify = 0, inOut = 0, backup = 0, privilege = 0, enabled = 0;
            DateTime time = default;
            if (control.ConnectNet("127.0.0.1", 5005, 3000, 0, 1) == 0) {
                control.GetLastError(ref error);
                Console.WriteLine($"ConnectNet refused: error {error}");
            }
            control.SetDeviceTime(DateTime.Now);
            foreach (var (enrollNumber, name) in new[] { (1, "Ann"), (2, "Bob") }) {
                int[] fingerprint = new int[StandInControl.EnrollDataLength];
                // The control reads EnrollDataLength ints starting at this element and holds them
                // as pending until the next line's SaveEnrollData stores them.
                control.PutEnrollData(enrollNumber, 0, ref fingerprint[0], 0);
                control.SaveEnrollData();
                control.SetOneUserInfo(enrollNumber, 0, 1, new DateTime(1990, 1, enrollNumber), name, "Hall", "Clerk");
                control.GetDeviceTime(ref time);
                standIn.Punch(enrollNumber, 1, 0, time);
            }
            control.LoadGeneralLogData(0);
            // Each call takes one record from the queue that LoadGeneralLogData filled, and
            // returns 0 once the queue is empty.
            while (control.GetGeneralLogData(ref enroll, ref verify, ref inOut, ref time) == 1) {
                Console.WriteLine($"punch: user {enroll}, verify mode {verify}, in/out {inOut}, {time:yyyy-MM-dd HH:mm:ss}");
            }
            control.ReadAllUserID();
            while (control.GetAllUserID(ref enroll, ref backup, ref privilege, ref enabled) == 1) {
                Console.WriteLine($"user {enroll}: backup {backup}, privilege {privilege}, enabled {enabled}");
            }
        }
    }
}
