using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Caching;
using AssistLogContracts;
using LicenseContracts;
using QueryLogContracts;
using HHwubCk82AjL3ln0Vs;

namespace System.Base
{
    public sealed partial class ApplicationContext
    {
        private static readonly Random rd = new Random();
        private static readonly Random rdReport = new Random();
        private static readonly Random rdVerify = new Random();

        private static DateTime _lastRecordTime = DateTime.MinValue;
        private static DateTime _lastRefreshTime = DateTime.MinValue;
        private static DateTime _lastReportTime = DateTime.MinValue;
        private static DateTime _lastVerifyTime = DateTime.MinValue;

        private static string _IPAddress;
        private static string _MacAddress;
        private static string _MachineName;

        private static string _usageIPAddress;
        private static string _usageMacAddress;
        private static string _usageMachineName;

        private static string _verifyIPAddress;
        private static string _verifyMacAddress;
        private static string _verifyMachineName;

        private static string _recordKey = string.Empty;
        private static string _recordSalt = string.Empty;
        private static string _assistLogServiceUrl = string.Empty;
        private static string _usageKey = string.Empty;
        private static string _usageSalt = string.Empty;
        private static string _queryLogServiceUrl = string.Empty;
        private static string _verifyKey = string.Empty;
        private static string _verifySalt = string.Empty;
        private static string _licenseServiceUrl = string.Empty;

        private static IAssistLogService _Record_WebService;
        private static IQueryLogService _queryLogService;
        private static ILicenseService _licenseService;

        private static readonly object syncObj = new object();
        private static readonly object syncObj_RefreshData = new object();
        private static readonly object syncObj_Verify = new object();
        private static Timer timer;
        private static Timer timer_LicenseActiviationData;

        private static bool? isInvokeResult = null;

        private static int _maxCount1 = 800000000;
        private static DateTime _expiryDate1 = new DateTime(2224, 2, 12);
        private static int _maxCount2 = 800000000;
        private static DateTime _expiryDate2 = new DateTime(2224, 2, 12);
        private static int _maxCount3 = 800000000;
        private static DateTime _expiryDate3 = new DateTime(2224, 2, 12);
        private static int _maxCount4 = 800000000;
        private static DateTime _expiryDate4 = new DateTime(2224, 2, 12);
        private static int _maxCount5 = 800000000;
        private static DateTime _expiryDate5 = new DateTime(2224, 2, 12);
        private static int _maxCount6 = 800000000;
        private static DateTime _expiryDate6 = new DateTime(2224, 2, 12);
        private static int _maxCount7 = 800000000;
        private static DateTime _expiryDate7 = new DateTime(2224, 2, 12);
        private static int _maxCount8 = 800000000;
        private static DateTime _expiryDate8 = new DateTime(2224, 2, 12);
        private static int _maxCount9 = 800000000;
        private static DateTime _expiryDate9 = new DateTime(2224, 2, 12);
        private static int _maxCount10 = 800000000;
        private static DateTime _expiryDate10 = new DateTime(2224, 2, 12);
        private static int _maxCount11 = 800000000;
        private static DateTime _expiryDate11 = new DateTime(2224, 2, 12);
        private static int _maxCount12 = 800000000;
        private static DateTime _expiryDate12 = new DateTime(2224, 2, 12);

        private static int _count1 = 0;
        private static int _count2 = 0;
        private static int _count3 = 0;
        private static int _count4 = 0;
        private static int _count5 = 0;
        private static int _count6 = 0;
        private static int _count7 = 0;
        private static int _count8 = 0;
        private static int _count9 = 0;
        private static int _count10 = 0;
        private static int _count11 = 0;
        private static int _count12 = 0;

        private static List<UsageRecord> _usageRecords = new List<UsageRecord>();
        private static Timer _reportTimer = new Timer(state => ReportUsage(), null, 5000, 120000);

        public static void HashObjectMap(int i)
        {
            if (IsLicenseValid())
            {
                return;
            }

            if (MachineInfo.IsNetworkConnected)
            {
                if (_lastRecordTime.AddMinutes(120.0) < DateTime.Now)
                {
                    _lastRecordTime = DateTime.Now.AddHours(4.0);
                    Task.Run(new Action(RecordUsage));
                }
            }
            else if (_lastRefreshTime.AddMinutes(120.0) < DateTime.Now && HttpRuntime.Cache[vcuuoNEHlh6msYM810.z5KBVaqAtA(0)] == null)
            {
                HttpRuntime.Cache.Insert(vcuuoNEHlh6msYM810.z5KBVaqAtA(0), 100, new CacheDependency(vcuuoNEHlh6msYM810.z5KBVaqAtA(36)), Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, CacheItemPriority.High, null);
                Task.Run(new Action(RefreshData));
            }

            switch (i)
            {
                case 1:
                    CheckUsage(ref _count1, _maxCount1, _expiryDate1, vcuuoNEHlh6msYM810.z5KBVaqAtA(62), vcuuoNEHlh6msYM810.z5KBVaqAtA(498));
                    break;
                case 2:
                    CheckUsage(ref _count2, _maxCount2, _expiryDate2, vcuuoNEHlh6msYM810.z5KBVaqAtA(992), vcuuoNEHlh6msYM810.z5KBVaqAtA(1428));
                    break;
                case 3:
                    CheckUsage(ref _count3, _maxCount3, _expiryDate3, vcuuoNEHlh6msYM810.z5KBVaqAtA(1864), vcuuoNEHlh6msYM810.z5KBVaqAtA(2300));
                    break;
                case 4:
                    CheckUsage(ref _count4, _maxCount4, _expiryDate4, vcuuoNEHlh6msYM810.z5KBVaqAtA(2736), vcuuoNEHlh6msYM810.z5KBVaqAtA(3172));
                    break;
                case 5:
                    CheckUsage(ref _count5, _maxCount5, _expiryDate5, vcuuoNEHlh6msYM810.z5KBVaqAtA(3624), vcuuoNEHlh6msYM810.z5KBVaqAtA(4060));
                    break;
                case 6:
                    CheckUsage(ref _count6, _maxCount6, _expiryDate6, vcuuoNEHlh6msYM810.z5KBVaqAtA(4512), vcuuoNEHlh6msYM810.z5KBVaqAtA(4948));
                    break;
                case 7:
                    CheckUsage(ref _count7, _maxCount7, _expiryDate7, vcuuoNEHlh6msYM810.z5KBVaqAtA(5400), vcuuoNEHlh6msYM810.z5KBVaqAtA(5836));
                    break;
                case 8:
                    CheckUsage(ref _count8, _maxCount8, _expiryDate8, vcuuoNEHlh6msYM810.z5KBVaqAtA(6288), vcuuoNEHlh6msYM810.z5KBVaqAtA(6724));
                    break;
                case 9:
                    CheckUsage(ref _count9, _maxCount9, _expiryDate9, vcuuoNEHlh6msYM810.z5KBVaqAtA(7176), vcuuoNEHlh6msYM810.z5KBVaqAtA(7612));
                    break;
                case 10:
                    CheckUsage(ref _count10, _maxCount10, _expiryDate10, vcuuoNEHlh6msYM810.z5KBVaqAtA(8064), vcuuoNEHlh6msYM810.z5KBVaqAtA(8500));
                    break;
                case 11:
                    CheckUsage(ref _count11, _maxCount11, _expiryDate11, vcuuoNEHlh6msYM810.z5KBVaqAtA(8952), vcuuoNEHlh6msYM810.z5KBVaqAtA(9388));
                    break;
                case 12:
                    CheckUsage(ref _count12, _maxCount12, _expiryDate12, vcuuoNEHlh6msYM810.z5KBVaqAtA(9840), vcuuoNEHlh6msYM810.z5KBVaqAtA(10276));
                    break;
            }
        }

        private static void CheckUsage(ref int count, int maxCount, DateTime expiryDate, string countMessage, string dateMessage)
        {
            count++;
            if (count > maxCount)
            {
                throw new Exception(SymmetricCipher.Decrypt(countMessage, vcuuoNEHlh6msYM810.z5KBVaqAtA(934), vcuuoNEHlh6msYM810.z5KBVaqAtA(970)));
            }
            if (DateTime.Now > expiryDate)
            {
                throw new Exception(SymmetricCipher.Decrypt(dateMessage, vcuuoNEHlh6msYM810.z5KBVaqAtA(934), vcuuoNEHlh6msYM810.z5KBVaqAtA(970)));
            }
        }

        public static async void PlatformCulture(string Namespace, string ClassName, TypeId Type, string Name)
        {
            if (IsLicenseValid())
            {
                return;
            }
            await Task.Run(() => AddUsageRecord(Namespace, ClassName, Type, Name));
        }

        private static void AddUsageRecord(string Namespace, string ClassName, TypeId Type, string Name)
        {
            if (string.IsNullOrEmpty(_usageIPAddress))
            {
                _usageIPAddress = MachineInfo.GetIPAddress();
            }
            if (string.IsNullOrEmpty(_usageMacAddress))
            {
                _usageMacAddress = MachineInfo.GetMacAddress();
            }
            if (string.IsNullOrEmpty(_usageMachineName))
            {
                _usageMachineName = MachineInfo.GetMachineName();
            }
            _usageKey = string.IsNullOrEmpty(_usageKey) ? SymmetricCipher.Decrypt(vcuuoNEHlh6msYM810.z5KBVaqAtA(10728), vcuuoNEHlh6msYM810.z5KBVaqAtA(934), vcuuoNEHlh6msYM810.z5KBVaqAtA(970)) : _usageKey;
            string key = _usageKey;
            string projectVersion = vcuuoNEHlh6msYM810.z5KBVaqAtA(11104);
            string os = vcuuoNEHlh6msYM810.z5KBVaqAtA(11054);

            UsageRecord record = new UsageRecord()
            {
                IPAddress = SymmetricCipher.Encrypt(_usageIPAddress, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970)),
                MacAddress = SymmetricCipher.Encrypt(_usageMacAddress, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970)),
                MachineName = SymmetricCipher.Encrypt(_usageMachineName, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970))
            };
            record.Namespace = SymmetricCipher.Encrypt(Namespace, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
            record.ClassName = SymmetricCipher.Encrypt(ClassName, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
            record.Type = SymmetricCipher.Encrypt(Type.ToString(), key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
            record.Name = SymmetricCipher.Encrypt(Name, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
            record.ProjectVersion = SymmetricCipher.Encrypt(projectVersion, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
            record.OS = SymmetricCipher.Encrypt(os, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
            record.Time = SymmetricCipher.Encrypt(DateTime.Now.ToString(), key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
            _usageRecords.Add(record);

            if (_usageRecords.Count >= 50)
            {
                _reportTimer.Change(0, 120000);
            }
        }

        private static void ReportUsage()
        {
            if (_usageRecords.Count <= 0)
            {
                return;
            }

            List<UsageRecord> copiedRecords = new List<UsageRecord>();
            _usageRecords.ForEach(t => copiedRecords.Add(t));
            _usageRecords.Clear();

            if (!MachineInfo.IsNetworkConnected)
            {
                return;
            }
            if (!(_lastReportTime.AddMinutes(120.0) < DateTime.Now))
            {
                return;
            }

            try
            {
                _usageKey = string.IsNullOrEmpty(_usageKey) ? SymmetricCipher.Decrypt(vcuuoNEHlh6msYM810.z5KBVaqAtA(10728), vcuuoNEHlh6msYM810.z5KBVaqAtA(934), vcuuoNEHlh6msYM810.z5KBVaqAtA(970)) : _usageKey;
                _usageSalt = string.IsNullOrEmpty(_usageSalt) ? SymmetricCipher.Decrypt(vcuuoNEHlh6msYM810.z5KBVaqAtA(10796), vcuuoNEHlh6msYM810.z5KBVaqAtA(934), vcuuoNEHlh6msYM810.z5KBVaqAtA(970)) : _usageSalt;
                string key = _usageKey;
                string salt = _usageSalt;
                string stamp = string.Concat(DateTime.Now.ToString(vcuuoNEHlh6msYM810.z5KBVaqAtA(10864)), rdReport.Next(10000, 99999).ToString());
                string signature = GetMd5Hash(string.Concat(_usageIPAddress, _usageMacAddress, stamp, salt), 32);
                string time = DateTime.Now.ToString();
                string encryptedIPAddress = SymmetricCipher.Encrypt(_usageIPAddress, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                string encryptedMacAddress = SymmetricCipher.Encrypt(_usageMacAddress, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                string encryptedStamp = SymmetricCipher.Encrypt(stamp, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                string encryptedSignature = SymmetricCipher.Encrypt(signature, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                string encryptedTime = SymmetricCipher.Encrypt(time, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                string records = CompressToBase64(jSerializer(copiedRecords));

                if (_queryLogService == null)
                {
                    _queryLogServiceUrl = string.IsNullOrEmpty(_queryLogServiceUrl) ? SymmetricCipher.Decrypt(vcuuoNEHlh6msYM810.z5KBVaqAtA(10902), vcuuoNEHlh6msYM810.z5KBVaqAtA(934), vcuuoNEHlh6msYM810.z5KBVaqAtA(970)) : _queryLogServiceUrl;
                    _queryLogService = GetRemoteService<IQueryLogService>(vcuuoNEHlh6msYM810.z5KBVaqAtA(11018), _queryLogServiceUrl);
                }
                _queryLogService.Record2(encryptedIPAddress, encryptedMacAddress, encryptedStamp, encryptedSignature, encryptedTime, records);
            }
            catch
            {
                _lastReportTime = DateTime.Now;
            }
        }

        private static void RecordUsage()
        {
            lock (syncObj)
            {
                if (HttpRuntime.Cache[vcuuoNEHlh6msYM810.z5KBVaqAtA(12598)] != null)
                {
                    return;
                }
                HttpRuntime.Cache.Insert(vcuuoNEHlh6msYM810.z5KBVaqAtA(12598), 100, null, DateTime.Now.AddMinutes(30.0), Cache.NoSlidingExpiration, CacheItemPriority.High, null);

                if (string.IsNullOrEmpty(_IPAddress))
                {
                    _IPAddress = MachineInfo.GetIPAddress();
                }
                if (string.IsNullOrEmpty(_MacAddress))
                {
                    _MacAddress = MachineInfo.GetMacAddress();
                }
                if (string.IsNullOrEmpty(_MachineName))
                {
                    _MachineName = MachineInfo.GetMachineName();
                }

                try
                {
                    _recordKey = string.IsNullOrEmpty(_recordKey) ? SymmetricCipher.Decrypt(vcuuoNEHlh6msYM810.z5KBVaqAtA(10728), vcuuoNEHlh6msYM810.z5KBVaqAtA(934), vcuuoNEHlh6msYM810.z5KBVaqAtA(970)) : _recordKey;
                    _recordSalt = string.IsNullOrEmpty(_recordSalt) ? SymmetricCipher.Decrypt(vcuuoNEHlh6msYM810.z5KBVaqAtA(10796), vcuuoNEHlh6msYM810.z5KBVaqAtA(934), vcuuoNEHlh6msYM810.z5KBVaqAtA(970)) : _recordSalt;
                    string key = _recordKey;
                    string salt = _recordSalt;
                    string stamp = string.Concat(DateTime.Now.ToString(vcuuoNEHlh6msYM810.z5KBVaqAtA(10864)), rd.Next(10000, 99999).ToString());
                    string signature = GetMd5Hash(string.Concat(_IPAddress, _MacAddress, stamp, salt), 32);
                    string productName = vcuuoNEHlh6msYM810.z5KBVaqAtA(11072);
                    string encryptedIPAddress = SymmetricCipher.Encrypt(_IPAddress, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                    string encryptedMacAddress = SymmetricCipher.Encrypt(_MacAddress, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                    string encryptedMachineName = SymmetricCipher.Encrypt(_MachineName, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                    string encryptedStamp = SymmetricCipher.Encrypt(stamp, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                    string encryptedSignature = SymmetricCipher.Encrypt(signature, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                    string encryptedProductName = SymmetricCipher.Encrypt(productName, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));

                    if (_Record_WebService == null)
                    {
                        _assistLogServiceUrl = string.IsNullOrEmpty(_assistLogServiceUrl) ? SymmetricCipher.Decrypt(vcuuoNEHlh6msYM810.z5KBVaqAtA(12654), vcuuoNEHlh6msYM810.z5KBVaqAtA(934), vcuuoNEHlh6msYM810.z5KBVaqAtA(970)) : _assistLogServiceUrl;
                        _Record_WebService = GetRemoteService<IAssistLogService>(vcuuoNEHlh6msYM810.z5KBVaqAtA(11018), _assistLogServiceUrl);
                    }
                    RecordResult ret = _Record_WebService.Record1(encryptedIPAddress, encryptedMacAddress, encryptedMachineName, encryptedStamp, encryptedSignature, encryptedProductName, vcuuoNEHlh6msYM810.z5KBVaqAtA(12770));
                    timer = new Timer(state =>
                    {
                        timer.Dispose();
                        ApplyRecordResult(ret, key);
                    }, null, 120000, 0);

                    try
                    {
                        File.WriteAllText(vcuuoNEHlh6msYM810.z5KBVaqAtA(36), jSerializer(ret));
                    }
                    catch
                    {
                    }
                }
                catch
                {
                    _lastRecordTime = DateTime.Now;
                }
            }
        }

        private static void RefreshData()
        {
            lock (syncObj_RefreshData)
            {
                if (HttpRuntime.Cache[vcuuoNEHlh6msYM810.z5KBVaqAtA(12784)] != null)
                {
                    return;
                }
                HttpRuntime.Cache.Insert(vcuuoNEHlh6msYM810.z5KBVaqAtA(12784), 100, null, DateTime.Now.AddSeconds(10.0), Cache.NoSlidingExpiration, CacheItemPriority.High, null);

                try
                {
                    _recordKey = string.IsNullOrEmpty(_recordKey) ? SymmetricCipher.Decrypt(vcuuoNEHlh6msYM810.z5KBVaqAtA(10728), vcuuoNEHlh6msYM810.z5KBVaqAtA(934), vcuuoNEHlh6msYM810.z5KBVaqAtA(970)) : _recordKey;
                    string key = _recordKey;
                    string content = File.ReadAllText(vcuuoNEHlh6msYM810.z5KBVaqAtA(36));
                    RecordResult ret = jDeserializer<RecordResult>(content);
                    timer_LicenseActiviationData = new Timer(state =>
                    {
                        timer_LicenseActiviationData.Dispose();
                        ApplyRecordResult(ret, key);
                    }, null, 120000, 0);
                }
                catch
                {
                    _lastRefreshTime = DateTime.Now;
                    HttpRuntime.Cache.Remove(vcuuoNEHlh6msYM810.z5KBVaqAtA(0));
                }
            }
        }

        private static void ApplyRecordResult(RecordResult ret, string key)
        {
            int maxCount = int.Parse(SymmetricCipher.Decrypt(ret.x7, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970)));
            DateTime expiryDate = new DateTime(
                int.Parse(SymmetricCipher.Decrypt(ret.x1, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970))),
                int.Parse(SymmetricCipher.Decrypt(ret.x2, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970))),
                int.Parse(SymmetricCipher.Decrypt(ret.x3, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970))),
                int.Parse(SymmetricCipher.Decrypt(ret.x4, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970))),
                int.Parse(SymmetricCipher.Decrypt(ret.x5, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970))),
                int.Parse(SymmetricCipher.Decrypt(ret.x6, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970))));
            _maxCount1 = maxCount;
            _expiryDate1 = expiryDate;
            _maxCount2 = maxCount;
            _expiryDate2 = expiryDate;
            _maxCount3 = maxCount;
            _expiryDate3 = expiryDate;
            _maxCount4 = maxCount;
            _expiryDate4 = expiryDate;
            _maxCount5 = maxCount;
            _expiryDate5 = expiryDate;
            _maxCount6 = maxCount;
            _expiryDate6 = expiryDate;
            _maxCount7 = maxCount;
            _expiryDate7 = expiryDate;
        }

        private static bool IsLicenseValid()
        {
            if (isInvokeResult.HasValue)
            {
                return isInvokeResult.Value;
            }
            if (string.IsNullOrEmpty(_verifyIPAddress))
            {
                _verifyIPAddress = MachineInfo.GetIPAddress();
            }
            if (string.IsNullOrEmpty(_verifyMacAddress))
            {
                _verifyMacAddress = MachineInfo.GetMacAddress();
            }
            if (string.IsNullOrEmpty(_verifyMachineName))
            {
                _verifyMachineName = MachineInfo.GetMachineName();
            }
            string osName = vcuuoNEHlh6msYM810.z5KBVaqAtA(11054);
            string productName = vcuuoNEHlh6msYM810.z5KBVaqAtA(11072);
            string projectVersion = vcuuoNEHlh6msYM810.z5KBVaqAtA(11104);

            if (!(_lastVerifyTime.AddMinutes(120.0) < DateTime.Now))
            {
                return false;
            }
            _lastVerifyTime = DateTime.MaxValue.AddMinutes(-120.0);

            lock (syncObj_Verify)
            {
                if (HttpRuntime.Cache[vcuuoNEHlh6msYM810.z5KBVaqAtA(11176)] != null)
                {
                    return (bool)HttpRuntime.Cache[vcuuoNEHlh6msYM810.z5KBVaqAtA(11176)];
                }

                _verifyKey = string.IsNullOrEmpty(_verifyKey) ? SymmetricCipher.Decrypt(vcuuoNEHlh6msYM810.z5KBVaqAtA(10728), vcuuoNEHlh6msYM810.z5KBVaqAtA(934), vcuuoNEHlh6msYM810.z5KBVaqAtA(970)) : _verifyKey;
                _verifySalt = string.IsNullOrEmpty(_verifySalt) ? SymmetricCipher.Decrypt(vcuuoNEHlh6msYM810.z5KBVaqAtA(10796), vcuuoNEHlh6msYM810.z5KBVaqAtA(934), vcuuoNEHlh6msYM810.z5KBVaqAtA(970)) : _verifySalt;
                string key = _verifyKey;
                string salt = _verifySalt;
                string licenseContent;
                List<string> lists;

                try
                {
                    if (!File.Exists(vcuuoNEHlh6msYM810.z5KBVaqAtA(11210)))
                    {
                        isInvokeResult = false;
                        HttpRuntime.Cache.Insert(vcuuoNEHlh6msYM810.z5KBVaqAtA(11176), false, null, DateTime.Now.AddMinutes(30.0), Cache.NoSlidingExpiration, CacheItemPriority.High, null);
                        return false;
                    }
                    licenseContent = SymmetricCipher.Decrypt(File.ReadAllText(vcuuoNEHlh6msYM810.z5KBVaqAtA(11210)).Trim(), key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                }
                catch (Exception exx)
                {
                    _lastVerifyTime = DateTime.Now;
                    lists = new List<string>();
                    lists.Add(string.Format(vcuuoNEHlh6msYM810.z5KBVaqAtA(11306), DateTime.Now.ToString(), productName, vcuuoNEHlh6msYM810.z5KBVaqAtA(11358), vcuuoNEHlh6msYM810.z5KBVaqAtA(11376), exx.Message, exx.Source));
                    File.AppendAllLines(vcuuoNEHlh6msYM810.z5KBVaqAtA(11258), lists);
                    HttpRuntime.Cache.Insert(vcuuoNEHlh6msYM810.z5KBVaqAtA(11176), false, null, DateTime.Now.AddMinutes(30.0), Cache.NoSlidingExpiration, CacheItemPriority.High, null);
                    return false;
                }

                try
                {
                    if (File.Exists(vcuuoNEHlh6msYM810.z5KBVaqAtA(11422)))
                    {
                        string storedHashes = File.ReadAllText(vcuuoNEHlh6msYM810.z5KBVaqAtA(11422));
                        string validHash = GetMd5Hash(string.Format(vcuuoNEHlh6msYM810.z5KBVaqAtA(11466), licenseContent, _verifyMacAddress), 32);
                        string invalidHash = GetMd5Hash(string.Format(vcuuoNEHlh6msYM810.z5KBVaqAtA(11490), licenseContent, _verifyMacAddress), 32);
                        if (storedHashes.Contains(validHash))
                        {
                            isInvokeResult = true;
                            HttpRuntime.Cache.Insert(vcuuoNEHlh6msYM810.z5KBVaqAtA(11176), true, null, DateTime.Now.AddMinutes(30.0), Cache.NoSlidingExpiration, CacheItemPriority.High, null);
                            return true;
                        }
                        if (storedHashes.Contains(invalidHash))
                        {
                            isInvokeResult = false;
                            HttpRuntime.Cache.Insert(vcuuoNEHlh6msYM810.z5KBVaqAtA(11176), false, null, DateTime.Now.AddMinutes(30.0), Cache.NoSlidingExpiration, CacheItemPriority.High, null);
                            return false;
                        }
                    }
                }
                catch (Exception exx)
                {
                    _lastVerifyTime = DateTime.Now;
                    lists = new List<string>();
                    lists.Add(string.Format(vcuuoNEHlh6msYM810.z5KBVaqAtA(11306), DateTime.Now.ToString(), productName, vcuuoNEHlh6msYM810.z5KBVaqAtA(11516), vcuuoNEHlh6msYM810.z5KBVaqAtA(11538), exx.Message, exx.Source));
                    File.AppendAllLines(vcuuoNEHlh6msYM810.z5KBVaqAtA(11258), lists);
                    HttpRuntime.Cache.Insert(vcuuoNEHlh6msYM810.z5KBVaqAtA(11176), false, null, DateTime.Now.AddMinutes(30.0), Cache.NoSlidingExpiration, CacheItemPriority.High, null);
                    return false;
                }

                if (MachineInfo.IsNetworkConnected)
                {
                    string stamp = string.Concat(DateTime.Now.ToString(vcuuoNEHlh6msYM810.z5KBVaqAtA(10864)), rdVerify.Next(10000, 99999).ToString());
                    string signature = GetMd5Hash(string.Concat(_verifyIPAddress, _verifyMacAddress, stamp, salt), 32);
                    string _var_IPAddress = SymmetricCipher.Encrypt(_verifyIPAddress, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                    string _var_MacAddress = SymmetricCipher.Encrypt(_verifyMacAddress, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                    string _var_MachineName = SymmetricCipher.Encrypt(_verifyMachineName, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                    string _var_Stamp = SymmetricCipher.Encrypt(stamp, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                    string _var_Signature = SymmetricCipher.Encrypt(signature, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                    string _var_OSName = SymmetricCipher.Encrypt(osName, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                    string _var_ProductName = SymmetricCipher.Encrypt(productName, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                    string _var_ProjectVersion = SymmetricCipher.Encrypt(projectVersion, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));
                    string _var_LicenseContent = SymmetricCipher.Encrypt(licenseContent, key, vcuuoNEHlh6msYM810.z5KBVaqAtA(970));

                    if (_licenseService == null)
                    {
                        _licenseServiceUrl = string.IsNullOrEmpty(_licenseServiceUrl) ? SymmetricCipher.Decrypt(vcuuoNEHlh6msYM810.z5KBVaqAtA(11618), vcuuoNEHlh6msYM810.z5KBVaqAtA(934), vcuuoNEHlh6msYM810.z5KBVaqAtA(970)) : _licenseServiceUrl;
                        _licenseService = GetRemoteService<ILicenseService>(vcuuoNEHlh6msYM810.z5KBVaqAtA(11018), _licenseServiceUrl);
                    }

                    bool _var_resultIsInvokeWebService;

                    try
                    {
                        _var_resultIsInvokeWebService = _licenseService.Verify(_var_IPAddress, _var_MacAddress, _var_MachineName, _var_Stamp, _var_Signature, _var_OSName, _var_ProductName, _var_ProjectVersion, _var_LicenseContent);
                        isInvokeResult = _var_resultIsInvokeWebService;
                    }
                    catch
                    {
                        _lastVerifyTime = DateTime.Now;
                        lists = new List<string>();
                        lists.Add(string.Format(vcuuoNEHlh6msYM810.z5KBVaqAtA(11734), DateTime.Now.ToString(), productName, vcuuoNEHlh6msYM810.z5KBVaqAtA(11770), vcuuoNEHlh6msYM810.z5KBVaqAtA(11792)));
                        File.AppendAllLines(vcuuoNEHlh6msYM810.z5KBVaqAtA(11258), lists);
                        HttpRuntime.Cache.Insert(vcuuoNEHlh6msYM810.z5KBVaqAtA(11176), false, null, DateTime.Now.AddMinutes(30.0), Cache.NoSlidingExpiration, CacheItemPriority.High, null);
                        return false;
                    }

                    List<string> lists1 = new List<string>();
                    lists1.Add(string.Format(vcuuoNEHlh6msYM810.z5KBVaqAtA(11734), DateTime.Now.ToString(), productName, vcuuoNEHlh6msYM810.z5KBVaqAtA(11880), vcuuoNEHlh6msYM810.z5KBVaqAtA(11904)));
                    File.AppendAllLines(vcuuoNEHlh6msYM810.z5KBVaqAtA(11258), lists1);
                    try
                    {
                        string resultHash = _var_resultIsInvokeWebService
                            ? GetMd5Hash(string.Format(vcuuoNEHlh6msYM810.z5KBVaqAtA(11466), licenseContent, _verifyMacAddress), 32)
                            : GetMd5Hash(string.Format(vcuuoNEHlh6msYM810.z5KBVaqAtA(11490), licenseContent, _verifyMacAddress), 32);
                        File.AppendAllText(vcuuoNEHlh6msYM810.z5KBVaqAtA(11422), string.Concat(resultHash, vcuuoNEHlh6msYM810.z5KBVaqAtA(11966)));
                    }
                    catch
                    {
                    }

                    HttpRuntime.Cache.Insert(vcuuoNEHlh6msYM810.z5KBVaqAtA(11176), _var_resultIsInvokeWebService, null, DateTime.Now.AddMinutes(30.0), Cache.NoSlidingExpiration, CacheItemPriority.High, null);
                    return _var_resultIsInvokeWebService;
                }

                _lastVerifyTime = DateTime.Now;
                List<string> lists2 = new List<string>();
                lists2.Add(string.Format(vcuuoNEHlh6msYM810.z5KBVaqAtA(11734), DateTime.Now.ToString(), productName, vcuuoNEHlh6msYM810.z5KBVaqAtA(11972), vcuuoNEHlh6msYM810.z5KBVaqAtA(11998)));
                File.AppendAllLines(vcuuoNEHlh6msYM810.z5KBVaqAtA(11258), lists2);
                HttpRuntime.Cache.Insert(vcuuoNEHlh6msYM810.z5KBVaqAtA(11176), false, null, DateTime.Now.AddMinutes(30.0), Cache.NoSlidingExpiration, CacheItemPriority.High, null);
                return false;
            }
        }

        private static string GetMd5Hash(string source, int length = 32)
        {
            string o = string.Empty;
            byte[] hashBytes = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(source));
            if (length == 16)
            {
                o = BitConverter.ToString(hashBytes, 4, 8);
            }
            else
            {
                o = BitConverter.ToString(hashBytes);
            }
            o = o.Replace(vcuuoNEHlh6msYM810.z5KBVaqAtA(12104), "");
            o = o.ToUpper();
            return o;
        }

        private static string jSerializer(object data)
        {
            DataContractJsonSerializer dataContractSerializer = new DataContractJsonSerializer(data.GetType());
            using (MemoryStream ms = new MemoryStream())
            {
                dataContractSerializer.WriteObject(ms, data);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private static DataContractStructure jDeserializer<DataContractStructure>(String strJson)
        {
            DataContractJsonSerializer dataContractSerializer = new DataContractJsonSerializer(typeof(DataContractStructure));

            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(strJson)))
            {
                return (DataContractStructure)dataContractSerializer.ReadObject(stream);
            }
        }

        private static string CompressToBase64(string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }

            MemoryStream stmCompress = null;

            string returnStr = null;

            try
            {
                byte[] outBytes = Encoding.UTF8.GetBytes(source);

                // gzip compress
                stmCompress = new MemoryStream();

                using (GZipStream gZipStream = new GZipStream(stmCompress, CompressionMode.Compress))
                {
                    gZipStream.Write(outBytes, 0, outBytes.Length);
                }

                returnStr = Convert.ToBase64String(stmCompress.ToArray());
            }
            catch
            {
                returnStr = string.Empty;
            }
            finally
            {
                if (stmCompress != null)
                {
                    stmCompress.Close();
                }
            }

            return returnStr;
        }

        private static string DecompressFromBase64(string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }

            string returnStr = null;
            try
            {
                using (StreamReader reader = new StreamReader(new GZipStream(new MemoryStream(Convert.FromBase64String(source)), CompressionMode.Decompress)))
                {
                    returnStr = reader.ReadToEnd();
                }
            }
            catch
            {
                returnStr = string.Empty;
            }
            return returnStr;
        }

        private static T GetRemoteService<T>(string bindingType, string url)
        {
            string cacheKey = vcuuoNEHlh6msYM810.z5KBVaqAtA(12110) + url + bindingType + vcuuoNEHlh6msYM810.z5KBVaqAtA(12118);
            if (HttpRuntime.Cache[cacheKey] != null)
            {
                return (T)HttpRuntime.Cache[cacheKey];
            }

            Binding binding = null;
            if (bindingType.ToLower() == vcuuoNEHlh6msYM810.z5KBVaqAtA(12126))
            {
                binding = new BasicHttpBinding()
                {
                    MaxBufferSize = int.MaxValue,
                    MaxBufferPoolSize = int.MaxValue,
                    MaxReceivedMessageSize = int.MaxValue,
                    ReaderQuotas = { MaxStringContentLength = int.MaxValue },
                    CloseTimeout = new TimeSpan(0, 30, 0),
                    OpenTimeout = new TimeSpan(0, 30, 0),
                    ReceiveTimeout = new TimeSpan(0, 30, 0),
                    SendTimeout = new TimeSpan(0, 30, 0)
                };
            }
            else if (bindingType.ToLower() == vcuuoNEHlh6msYM810.z5KBVaqAtA(12162))
            {
                binding = new NetTcpBinding()
                {
                    MaxReceivedMessageSize = 65535000L,
                    Security = { Mode = SecurityMode.None }
                };
            }
            else if (bindingType.ToLower() == vcuuoNEHlh6msYM810.z5KBVaqAtA(12192))
            {
                binding = new WSHttpBinding(SecurityMode.None)
                {
                    MaxReceivedMessageSize = 65535000L,
                    Security =
                    {
                        Message = { ClientCredentialType = MessageCredentialType.Windows },
                        Transport = { ClientCredentialType = HttpClientCredentialType.Windows }
                    }
                };
            }
            else
            {
                throw new Exception(string.Format(vcuuoNEHlh6msYM810.z5KBVaqAtA(12222), typeof(T)));
            }

            EndpointAddress address = new EndpointAddress(url);
            ChannelFactory<T> factory = new ChannelFactory<T>(binding, address);
            try
            {
                T channel = factory.CreateChannel();
                HttpRuntime.Cache.Insert(cacheKey, channel);
                return (T)HttpRuntime.Cache[cacheKey];
            }
            catch
            {
                throw new Exception(string.Format(vcuuoNEHlh6msYM810.z5KBVaqAtA(12330), typeof(T)));
            }
        }

        public enum TypeId
        {
            Method = 0,
            Property = 1,
        }

        private class MachineInfo
        {
            public static bool IsNetworkConnected
            {
                get
                {
                    int connectionDese;
                    try
                    {
                        return InternetGetConnectedState(out connectionDese, 0);
                    }
                    catch
                    {
                        return false;
                    }
                }
            }

            [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
            private extern static bool InternetGetConnectedState(out int connectionDescription, int reserved);

            public static string GetMachineName()
            {
                string tempRtr = string.Empty;
                try
                {
                    tempRtr = Environment.MachineName;
                }
                catch
                {
                    tempRtr = string.Empty;
                }
                return tempRtr;
            }

            public static string GetIPAddress()
            {
                string tempRtr = string.Empty;
                try
                {
                    IPAddress[] IPArr = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                    for (int i = 0; i < IPArr.Length; i++)
                    {
                        IPAddress item = IPArr[i];

                        if (item.AddressFamily == AddressFamily.InterNetwork)
                        {
                            tempRtr = item.ToString();
                        }
                    }
                }
                catch
                {
                    tempRtr = string.Empty;
                }
                return tempRtr;
            }

            public static string GetMacAddress()
            {
                string macAddress = "";
                try
                {
                    List<string> l = new List<string>();
                    NetworkInterface[] NetWorkCards = NetworkInterface.GetAllNetworkInterfaces();
                    for (int i = 0; i < NetWorkCards.Length; i++)
                    {
                        NetworkInterface netWorkCard = NetWorkCards[i];
                        string address = netWorkCard.GetPhysicalAddress().ToString();
                        if (string.IsNullOrEmpty(address))
                        {
                            continue;
                        }
                        if (netWorkCard.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                        {
                            if (!netWorkCard.Name.Contains(vcuuoNEHlh6msYM810.z5KBVaqAtA(12590)) && !l.Contains(address))
                            {
                                l.Add(address);
                            }
                        }
                        else if (netWorkCard.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 && !l.Contains(address))
                        {
                            l.Add(address);
                        }
                    }
                    if (l.Count > 0)
                    {
                        macAddress = l[0];
                    }
                }
                catch
                {
                    macAddress = "";
                }
                return macAddress;
            }
        }

        private partial class SymmetricCipher
        {
            public static string Decrypt(string source, string key, string algorithm = "TripleDES")
            {
                SymmetricAlgorithm symmetricAlgorithm = SymmetricAlgorithm.Create(algorithm);
                symmetricAlgorithm.Key = Encoding.UTF8.GetBytes(key);
                symmetricAlgorithm.IV = new byte[] { 0x12, 0x34, 0x56, 120, 0x90, 0xab, 0xcd, 0xef };
                ICryptoTransform transform = symmetricAlgorithm.CreateDecryptor();
                MemoryStream stream = new MemoryStream(Convert.FromBase64String(source));
                MemoryStream stream3 = new MemoryStream();
                CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Read);
                byte[] buffer = new byte[0x400];
                int count;
                do
                {
                    count = stream2.Read(buffer, 0, 0x400);
                    stream3.Write(buffer, 0, count);
                }
                while (count > 0);
                string result = Encoding.UTF8.GetString(stream3.GetBuffer(), 0, (int)stream3.Length);
                stream3.Close();
                stream2.Close();
                stream.Close();
                return result;
            }
        }

        private class RsaHelper
        {
            public static KeyValuePair<string, string> CreateKeyPair()
            {
                RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
                string publicKey = provider.ToXmlString(false);
                string privateKey = provider.ToXmlString(true);
                return new KeyValuePair<string, string>(publicKey, privateKey);
            }

            public static string Encrypt(string text, string xmlKey)
            {
                RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
                provider.FromXmlString(xmlKey);
                byte[] bytes = new UnicodeEncoding().GetBytes(text);
                return Convert.ToBase64String(provider.Encrypt(bytes, false));
            }

            public static string Decrypt(string encryptedText, string xmlKey)
            {
                byte[] buffer = Convert.FromBase64String(encryptedText);
                RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
                provider.FromXmlString(xmlKey);
                byte[] buffer2 = provider.Decrypt(buffer, false);
                return new UnicodeEncoding().GetString(buffer2);
            }

            public static string EncryptWithNewKey(string text, out string publicKey, out string privateKey)
            {
                RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
                publicKey = provider.ToXmlString(false);
                privateKey = provider.ToXmlString(true);
                byte[] bytes = new UnicodeEncoding().GetBytes(text);
                return Convert.ToBase64String(provider.Encrypt(bytes, false));
            }
        }

        [DataContract]
        private class UsageRecord
        {
            private string _ipAddress;
            private string _macAddress;
            private string _machineName;
            private string _namespace;
            private string _className;
            private string _type;
            private string _name;
            private string _projectVersion;
            private string _os;
            private string _time;

            [DataMember]
            public string IPAddress
            {
                get { return _ipAddress; }
                set { _ipAddress = value; }
            }

            [DataMember]
            public string MacAddress
            {
                get { return _macAddress; }
                set { _macAddress = value; }
            }

            [DataMember]
            public string MachineName
            {
                get { return _machineName; }
                set { _machineName = value; }
            }

            [DataMember]
            public string Namespace
            {
                get { return _namespace; }
                set { _namespace = value; }
            }

            [DataMember]
            public string ClassName
            {
                get { return _className; }
                set { _className = value; }
            }

            [DataMember]
            public string Type
            {
                get { return _type; }
                set { _type = value; }
            }

            [DataMember]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            [DataMember]
            public string ProjectVersion
            {
                get { return _projectVersion; }
                set { _projectVersion = value; }
            }

            [DataMember]
            public string OS
            {
                get { return _os; }
                set { _os = value; }
            }

            [DataMember]
            public string Time
            {
                get { return _time; }
                set { _time = value; }
            }
        }
    }
}
