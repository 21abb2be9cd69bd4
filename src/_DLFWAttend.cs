/*
 * Exposes a COM control to .NET through its dispatch interface. A caller casts a control instance
 * to this type and calls a method. The runtime then packs the arguments into VARIANTs, invokes the
 * member by DispId and unpacks the result. Data comes back two ways: the int return value, and ref
 * parameters whose new values the control writes back into the caller's variables. Many members
 * come as a pair: a form that passes a ref int, and a WithString form that passes a BSTR in its
 * place. Several getters take no record index, so the control keeps their position between calls.
 */
namespace LFWAttendLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the interface is IDispatch only and the type flag marks it
    /// dispatchable, every call goes through IDispatch::Invoke and is selected by its DispId. The
    /// order and names of the members here do not decide which control function runs; the DispId
    /// values do. Each must stay unique and match the control's type library, and the Guid must
    /// equal the dispinterface ID that the control exposes.
    /// </summary>
    [ComImport, Guid("0DAB8BDD-242C-4BDA-BCF4-AF3AC03139D5"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DLFWAttend
    {
        /// <summary>
        /// DispIds run without gaps from 1 here to 0x52 (82) on the last member. They are written
        /// in a mix of hex and decimal: 0x13 is 19, then 20 follows, then 0x15 is 21. Convert each
        /// one to decimal before adding a member, so a reused number stands out. Each int result is
        /// the value the control returns for the call. The meaning of its codes is set by the
        /// control, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        int ConnectComm(int nMachineNumber, int nComPort, int nBaudRate, [MarshalAs(UnmanagedType.BStr)] string pstrTelNumber, int nWaitDialTime, int nLicense);
        /// <summary>
        /// The address and the phone number in ConnectComm are passed as BSTRs. All other
        /// connection settings travel as 32-bit ints (VT_I4).
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ConnectNet([MarshalAs(UnmanagedType.BStr)] string strIpAddress, int nPort, int nTimeOut, int nNetPassword, int nLicense);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ConnectUSB(int nMachineNumber, int nLicense);
        /// <summary>
        /// DisConnect returns nothing, so its outcome cannot be read from a result value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void DisConnect();
        /// <summary>
        /// The error code comes back only through the ref argument, not through a return value. C#
        /// needs the variable assigned before the call, and a ref argument is sent in as well as
        /// read back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void GetLastError(ref int apnErrorCode);
        /// <summary>
        /// The flag is an int, not a bool, so the caller chooses the exact value the control
        /// receives.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int EnableDevice(int anEnabledFlag);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        void PowerOnAllDevice();
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PowerOffDevice();
        /// <summary>
        /// The index picks which status item is read, and its value comes back through the ref.
        /// Both values are ints with no checking on this side.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        int GetDeviceStatus(int anStatusIndex, ref int apnValue);
        /// <summary>
        /// A DateTime goes through dispatch as an OLE Automation date (VT_DATE). The DateTime Kind
        /// is not carried, so any time zone meaning must be agreed outside the call.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetDeviceTime(ref DateTime apnDateTime);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        int SetDeviceTime(DateTime anDateTime);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetDeviceInfo(int anInfoIndex, ref int apnValue);
        /// <summary>
        /// SetDeviceInfo uses the same index scheme as GetDeviceInfo, but it passes its value by
        /// value, so nothing is written back.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetDeviceInfo(int anInfoIndex, int anValue);
        /// <summary>
        /// On the ref string, the control may return a different BSTR. The marshaler turns that
        /// into a new managed string and assigns it to the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        int GetProductData(int anProductIndex, [MarshalAs(UnmanagedType.BStr)] ref string apstrProductData);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
        int SetProductData(int anProductIndex, [MarshalAs(UnmanagedType.BStr)] string apstrProductData);
        /// <summary>
        /// The int argument is handed to the control as-is. Its meaning is set by the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10)]
        int LoadSuperLogData(int anReadMark);
        /// <summary>
        /// The path is sent as a BSTR exactly as given. It is resolved by the control, not by the
        /// .NET caller.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int USBLoadSuperLogDataFromFile([MarshalAs(UnmanagedType.BStr)] string apstrFilePath);
        /// <summary>
        /// GetSuperLogData has no index argument, so the caller cannot choose which entry fills the
        /// five refs. That choice lives in the control's state between calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
        int GetSuperLogData(ref int apnSEnrollNumber, ref int apnGEnrollNumber, ref int apnManipulation, ref int apnBackupNumber, ref DateTime apnDateTime);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x13)]
        int EmptySuperLogData();
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int LoadGeneralLogData(int anReadMark);
        [DispId(0x15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int USBLoadGeneralLogDataFromFile([MarshalAs(UnmanagedType.BStr)] string apstrFilePath);
        /// <summary>
        /// GetGeneralLogData, like GetSuperLogData, fills its refs from the control's state. The
        /// timestamp returns as a DateTime converted from VT_DATE.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x16)]
        int GetGeneralLogData(ref int apnEnrollNumber, ref int apnVerifyMode, ref int apnInOutMode, ref DateTime apnDateTime);
        [DispId(0x17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int EmptyGeneralLogData();
        /// <summary>
        /// Only one int is exchanged by reference for the bell data, and no length travels with it.
        /// The separate count argument is the only size information this declaration carries.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x18)]
        int GetBellTime(ref int apnBellCount, ref int aptBellInfo);
        /// <summary>
        /// SetBellTime takes the bell data by ref even though it sends data. The caller's variable
        /// can therefore be overwritten when the call returns.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetBellTime(int anBellCount, ref int aptBellInfo);
        /// <summary>
        /// The enroll data and the password both come back through ref ints. The enroll and backup
        /// numbers choose the entry and are passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1a)]
        int GetEnrollData(int anEnrollNumber, int anBackupNumber, ref int apnEnrollData, ref int apnPassWord);
        /// <summary>
        /// Here too the enroll data is a ref int on a write call, so the caller's variable is
        /// in/out. The password goes by value.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int PutEnrollData(int anEnrollNumber, int anBackupNumber, ref int apnEnrollData, int anPassWord);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1c)]
        int SaveEnrollData();
        [DispId(0x1d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DeleteEnrollData(int anEnrollNumber, int anBackupNumber);
        /// <summary>
        /// This file-based group uses only a file path and calls with no entry index. It does not
        /// name a connection.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int USBReadAllEnrollDataFromFile([MarshalAs(UnmanagedType.BStr)] string apstrFilePath);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1f)]
        int USBReadAllEnrollDataCount(ref int apnValue);
        /// <summary>
        /// USBGetOneEnrollData returns every identifier through refs and takes no index. Like the
        /// log getters, it relies on a position kept inside the control.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int USBGetOneEnrollData(ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnEnrollData, ref int apnPassWord, [MarshalAs(UnmanagedType.BStr)] ref string apEnrollName);
        [DispId(0x21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int USBSetOneEnrollData(int anEnrollNumber, int anBackupNumber, ref int apnEnrollData, int anPassWord, [MarshalAs(UnmanagedType.BStr)] string apstrUserName);
        /// <summary>
        /// Writing to a file passes only the path. Any entries set earlier with USBSetOneEnrollData
        /// are not sent again here.
        /// </summary>
        [DispId(0x22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int USBWriteAllEnrollDataToFile([MarshalAs(UnmanagedType.BStr)] string apstrFilePath);
        [DispId(0x23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int EnableUser(int anEnrollNumber, int anEnableFlag);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x24)]
        int ModifyPrivilege(int anEnrollNumber, int anMachinePrivilege);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x25)]
        int ReadAllUserID();
        /// <summary>
        /// GetAllUserID returns four values through refs and has no selector argument. Which user
        /// it reports depends on state held in the control.
        /// </summary>
        [DispId(0x26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetAllUserID(ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, ref int apnEnableFlag);
        [DispId(0x27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int EmptyEnrollData();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(40)]
        int ClearKeeperData();
        /// <summary>
        /// The WithString forms carry enroll data as a BSTR instead of a ref int. No size argument
        /// is needed, because a BSTR holds its own length.
        /// </summary>
        [DispId(0x29), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetEnrollDataWithString(int anEnrollNumber, int anBackupNumber, [MarshalAs(UnmanagedType.BStr)] ref string apstrEnrollData);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2a)]
        int PutEnrollDataWithString(int anEnrollNumber, int anBackupNumber, [MarshalAs(UnmanagedType.BStr)] string apstrEnrollData);
        /// <summary>
        /// Both text values come back as ref strings, next to the two ref ints that identify the
        /// entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2b)]
        int USBGetOneEnrollDataWithString(ref int apnEnrollNumber, ref int apnBackupNumber, [MarshalAs(UnmanagedType.BStr)] ref string apstrEnrollData, [MarshalAs(UnmanagedType.BStr)] ref string apEnrollName);
        [DispId(0x2c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int USBSetOneEnrollDataWithString(int anEnrollNumber, int anBackupNumber, [MarshalAs(UnmanagedType.BStr)] string apstrEnrollData, [MarshalAs(UnmanagedType.BStr)] string apstrUserName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2d)]
        int GetBellTimeWithString(ref int apnBellCount, [MarshalAs(UnmanagedType.BStr)] ref string apstrBellInfo);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2e)]
        int SetBellTimeWithString(int anBellCount, [MarshalAs(UnmanagedType.BStr)] string apstrBellInfo);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2f)]
        int GetDoorStatus(ref int apnStatusVal);
        [DispId(0x30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetDoorStatus(int anStatusVal);
        /// <summary>
        /// The size argument is a plain int with no tie to the ref int. The marshaler still
        /// exchanges one int by reference, whatever size is given.
        /// </summary>
        [DispId(0x31), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetPassTime(int anPassTimeID, ref int apnPassTime, int anPassTimeSize);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(50)]
        int SetPassTime(int anPassTimeID, ref int apnPassTime, int anPassTimeSize);
        /// <summary>
        /// The group ID comes back through a ref. The pass-time IDs use the same single ref int
        /// plus a separate size.
        /// </summary>
        [DispId(0x33), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetUserPassTime(int anEnrollNumber, ref int apnGroupID, ref int apnPassTimeID, int anPassTimeIDSize);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x34)]
        int SetUserPassTime(int anEnrollNumber, int anGroupID, ref int apnPassTimeID, int anPassTimeIDSize);
        [DispId(0x35), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetGroupPassTime(int anGroupID, ref int apnPassTimeID, int anPassTimeIDSize);
        [DispId(0x36), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetGroupPassTime(int anGroupID, ref int apnPassTimeID, int anPassTimeIDSize);
        /// <summary>
        /// GetGroupMatch and SetGroupMatch pair one ref int with a size in the same way as the
        /// pass-time members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x37)]
        int GetGroupMatch(ref int apnGroupMatch, int anGroupMatchSize);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x38)]
        int SetGroupMatch(ref int apnGroupMatch, int anGroupMatchSize);
        /// <summary>
        /// The pass-time WithString forms replace each ref int and size pair with a single BSTR.
        /// </summary>
        [DispId(0x39), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetPassTimeWithString(int anPassTimeID, [MarshalAs(UnmanagedType.BStr)] ref string apstrPassTime);
        [DispId(0x3a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetPassTimeWithString(int anPassTimeID, [MarshalAs(UnmanagedType.BStr)] string apstrPassTime);
        /// <summary>
        /// Only the ID list becomes a string here. The group ID is still returned through a ref
        /// int.
        /// </summary>
        [DispId(0x3b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetUserPassTimeWithString(int anEnrollNumber, ref int apnGroupID, [MarshalAs(UnmanagedType.BStr)] ref string apstrPassTimeID);
        [DispId(60), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetUserPassTimeWithString(int anEnrollNumber, int anGroupID, [MarshalAs(UnmanagedType.BStr)] string apstrPassTimeID);
        [DispId(0x3d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetGroupPassTimeWithString(int anGroupID, [MarshalAs(UnmanagedType.BStr)] ref string apstrPassTimeID);
        [DispId(0x3e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetGroupPassTimeWithString(int anGroupID, [MarshalAs(UnmanagedType.BStr)] string apstrPassTimeID);
        /// <summary>
        /// The group match data is carried as one BSTR, with no size argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3f)]
        int GetGroupMatchWithString([MarshalAs(UnmanagedType.BStr)] ref string apstrGroupMatch);
        [DispId(0x40), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetGroupMatchWithString([MarshalAs(UnmanagedType.BStr)] string apstrGroupMatch);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x41)]
        int BenumbAllManager();
        /// <summary>
        /// GetOneUserInfo returns a backup flag through its last ref. SetOneUserInfo has no such
        /// parameter, so this interface can read that value but not set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x42)]
        int GetOneUserInfo(int anEnrollNumber, ref int apnPrivilege, ref int apnEnableFlag, ref DateTime apnBirthdate, [MarshalAs(UnmanagedType.BStr)] ref string apstrName, [MarshalAs(UnmanagedType.BStr)] ref string apstrPlace, [MarshalAs(UnmanagedType.BStr)] ref string apstrJob, ref int apnBackupFlag);
        /// <summary>
        /// The birth date goes as VT_DATE. Name, place and job go as BSTRs by value, so nothing is
        /// written back.
        /// </summary>
        [DispId(0x43), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetOneUserInfo(int anEnrollNumber, int anPrivilege, int anEnableFlag, DateTime anBirthDate, [MarshalAs(UnmanagedType.BStr)] string apstrName, [MarshalAs(UnmanagedType.BStr)] string apstrPlace, [MarshalAs(UnmanagedType.BStr)] string apstrJob);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x44)]
        int DeleteOneUserInfo(int anEnrollNumber);
        /// <summary>
        /// GetPhotoData returns the size through a ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x45)]
        int GetPhotoData(int anEnrollNumber, ref int apnPhotoData, ref int apnSize);
        /// <summary>
        /// SetPhotoData takes the size by value, so only the data reference is in/out.
        /// </summary>
        [DispId(70), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetPhotoData(int anEnrollNumber, ref int apnPhotoData, int apnSize);
        [DispId(0x47), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DeletePhoto(int anEnrollNumber);
        /// <summary>
        /// The log timestamp is split into six ints instead of one DateTime. For example, 14:05:09
        /// on a given day passes anHour 14, anMinute 5 and anSecond 9, along with the year, month
        /// and day.
        /// </summary>
        [DispId(0x48), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetPhotoDataforLog(int anEnrollNumber, int anYear, int anMonth, int anDay, int anHour, int anMinute, int anSecond, ref int apnPhotoData, ref int apnSize);
        /// <summary>
        /// The photo WithString forms move the image as a BSTR, and the string carries its own
        /// length.
        /// </summary>
        [DispId(0x49), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetPhotoDataWithString(int anEnrollNumber, [MarshalAs(UnmanagedType.BStr)] ref string apnEnrollData);
        [DispId(0x4a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetPhotoDataWithString(int anEnrollNumber, [MarshalAs(UnmanagedType.BStr)] string apnEnrollData);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4b)]
        int GetPhotoDataforLogWithString(int anEnrollNumber, int anYear, int anMonth, int anDay, int anHour, int anMinute, int anSecond, [MarshalAs(UnmanagedType.BStr)] ref string apnPhotoData);
        /// <summary>
        /// The file names all come back in one ref string. How the names are separated inside it is
        /// set by the control.
        /// </summary>
        [DispId(0x4c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetAllRecFileName([MarshalAs(UnmanagedType.BStr)] ref string apnStr);
        /// <summary>
        /// GetRecFileData identifies a recording by block number and time to the minute, with no
        /// seconds. The data and its size both come back through refs.
        /// </summary>
        [DispId(0x4d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetRecFileData(int anBlockNumNumber, int anYear, int anMonth, int anDay, int anHour, int anMinute, ref int apnVideoData, ref int apnSize);
        /// <summary>
        /// GetRecordTime and SetRecordTime exchange the settings through one ref int with no count.
        /// Both directions go by reference.
        /// </summary>
        [DispId(0x4e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetRecordTime(ref int aptRecordInfo);
        [DispId(0x4f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetRecordTime(ref int aptRecordInfo);
        /// <summary>
        /// These WithString forms carry the same record settings as one BSTR.
        /// </summary>
        [DispId(80), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetRecordTimeWithString([MarshalAs(UnmanagedType.BStr)] ref string apstrRecordInfo);
        [DispId(0x51), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetRecordTimeWithString([MarshalAs(UnmanagedType.BStr)] string apstrRecordInfo);
        /// <summary>
        /// GetRecFileSize uses the same year-to-minute arguments as GetRecFileData, with no block
        /// number. This lets a caller read a size before fetching the data.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x52)]
        int GetRecFileSize(int anYear, int anMonth, int anDay, int anHour, int anMinute, ref int apnVideoSize);
    }
}
