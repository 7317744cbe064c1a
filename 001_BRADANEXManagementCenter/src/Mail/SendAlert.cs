/*
 * Decides, once per call, which monitored objects need an e-mail alert, and sends it with the SMTP
 * client inherited from SendMail. Every array here is indexed by the same object number, from 0 to
 * count-1. Outside code fills the per-object counters, the last message codes and the objects,
 * then calls SendTheAlert. The sent array records the highest alert level already mailed, so a
 * level is mailed only if it is higher than the one already sent, unless the hour delay has passed
 * or SetOK has cleared it. Each mailed alert is also written to the log file and kept in TempLogs
 * and LastLog.
 */
using System;
using System.Collections;
using BRADANEX_Management_Center.FileIO;
using BRADANEX_Management_Center.Objects;

namespace BRADANEX_Management_Center.Mail
{
    class SendAlert : SendMail
    {
        FileIO.FileIO file;
        /// <summary>
        /// Alert texts indexed by level: 1 entry, 2 continuous alarm, 3 sync loss, 4 connectivity
        /// loss, with 0 meaning none.
        /// </summary>
        string[] sentStatus;
        /// <summary>
        /// Per object, the level of the last mailed alert; 0 means nothing is pending, so the next
        /// qualifying alert is sent.
        /// </summary>
        int[] sent;
        private AlertSettings _alertSettings;
        private DateTime[] _sentTime;
        private int[] _lastMessage;
        private int[] _yelCount;
        private int[] _redCount;
        private int[] _synCount;
        private int[] _conCount;
        private BRADANEXObject[] _bradanexObjects;
        /// <summary>
        /// Log lines written during this session, keyed by insertion count 0, 1, 2 and so on.
        /// </summary>
        private Hashtable _tempLogs;
        /// <summary>
        /// The last log line, prefixed with the digit of its alert level, for example "3" followed
        /// by a line ending in "TS Sync loss".
        /// </summary>
        private string _lastLog;

        public AlertSettings AlertSettings
        {
            get { return _alertSettings; }
            set { _alertSettings = value; }
        }

        public DateTime[] SentTime
        {
            get { return _sentTime; }
            set { _sentTime = value; }
        }

        public int[] LastMessage
        {
            get { return _lastMessage; }
            set { _lastMessage = value; }
        }

        public int[] YelCount
        {
            get { return _yelCount; }
            set { _yelCount = value; }
        }

        public int[] RedCount
        {
            get { return _redCount; }
            set { _redCount = value; }
        }

        public int[] SynCount
        {
            get { return _synCount; }
            set { _synCount = value; }
        }

        public int[] ConCount
        {
            get { return _conCount; }
            set { _conCount = value; }
        }

        public BRADANEXObject[] BRADANEXObjects
        {
            get { return _bradanexObjects; }
            set { _bradanexObjects = value; }
        }

        public Hashtable TempLogs
        {
            get { return _tempLogs; }
            set { _tempLogs = value; }
        }

        public string LastLog
        {
            get { return _lastLog; }
            set { _lastLog = value; }
        }

        /// <summary>
        /// The count sets the length of every per-object array, so all later indexes must stay
        /// below it; the SMTP settings from alertSettings go to the base class.
        /// </summary>
        public SendAlert(int count, AlertSettings alertSettings)
            : base(alertSettings.Host, alertSettings.Port, alertSettings.Username, alertSettings.Password)
        {
            this.file = new FileIO.FileIO();
            _alertSettings = alertSettings;
            _synCount = new int[count];
            _yelCount = new int[count];
            _conCount = new int[count];
            _redCount = new int[count];
            _bradanexObjects = new BRADANEXObject[count];
            _sentTime = new DateTime[count];
            _tempLogs = new Hashtable();
            sent = new int[count];
            _lastMessage = new int[count];
            sentStatus = new string[5];
            sentStatus[0] = "No alarm";
            sentStatus[1] = "Entry in alarm report";
            sentStatus[2] = "Continuous Alarm Status";
            sentStatus[3] = "TS Sync loss";
            sentStatus[4] = "Connectivity loss";

            // Restores the last log line from the file and tags it with the level whose text it
            // contains, giving the same digit prefix that SendTheAlert writes; a line that
            // contains no status text is left untagged.
            _lastLog = file.ReadLastLog();

            for (int i = 1; i < sentStatus.Length; i++)
            {
                if (_lastLog.Contains(sentStatus[i]))
                    _lastLog = i + _lastLog;
            }
        }

        /// <summary>
        /// Clears all counters and the sent level for object i, so a new fault on it is mailed at
        /// once without waiting for the delay. LastMessage is not changed.
        /// </summary>
        public void SetOK(int i)
        {
            _synCount[i] = 0;
            _redCount[i] = 0;
            _yelCount[i] = 0;
            _conCount[i] = 0;
            sent[i] = 0;
        }

        public void SendTheAlert()
        {
            try
            {
                string errString = string.Empty;
                for (int i = 0; i < _synCount.Length; i++)
                {
                    // Once HoursDelay has passed since the last mail for this object, the sent
                    // level returns to 0 so the same alert can be mailed again. For example, with
                    // a delay of 2 and a sync-loss mail at 10:00, a call after 12:00 can send it
                    // again.
                    if (sent[i] > 0)
                    {
                        if (_sentTime[i].AddHours(_alertSettings.HoursDelay).Ticks < System.DateTime.Now.Ticks)
                        {
                            sent[i] = 0;
                        }
                    }
                    // Negative counters are raised to 0 before they are compared with the
                    // thresholds.
                    if (_conCount[i] < 0)
                    {
                        _conCount[i] = 0;
                    }
                    if (_synCount[i] < 0)
                    {
                        _synCount[i] = 0;
                    }
                    if (_redCount[i] < 0)
                    {
                        _redCount[i] = 0;
                    }
                    if (_yelCount[i] < 0)
                    {
                        _yelCount[i] = 0;
                    }

                    int send = 0;
                    // An entry mail (level 1) is used for a plain entry, and also for an alarm or
                    // sync loss whose own alert type is switched off. In every case nothing may
                    // have been sent yet.
                    if (_alertSettings.BlEntry)
                    {
                        if (_lastMessage[i] == 1 || ((_lastMessage[i] == 2 && !_alertSettings.BlAlarm) || (_lastMessage[i] == 3 && !_alertSettings.BlSyncLoss)))
                        {
                            if (sent[i] < 1)
                            {
                                send = 1;
                            }
                        }
                    }
                    // Levels 2 to 4 each need their own switch, a counter at or above the
                    // threshold and a sent level below theirs. Because LastMessage has one value,
                    // at most one of these tests passes. Example: after an alarm mail (sent 2), a
                    // sync loss can still be mailed, because 2 < 3, but a second alarm cannot.
                    if (_lastMessage[i] == 2 && _alertSettings.BlAlarm && _redCount[i] >= _alertSettings.TbAlarm && sent[i] < 2)
                    {
                        send = 2;
                    }
                    if (_lastMessage[i] == 3 && _alertSettings.BlSyncLoss && _synCount[i] >= _alertSettings.TbSyncLoss && sent[i] < 3)
                    {
                        send = 3;
                    }
                    if (_lastMessage[i] == 4 && _alertSettings.BlConnectivity && _conCount[i] >= _alertSettings.TbConnectivity && sent[i] < 4)
                    {
                        send = 4;
                    }
                    if (send != 0)
                    {
                        // MONITOR250-124 - MODIFIED
                        // Added IP and Site Name details on the email message 
                        string body = "IP: " + _bradanexObjects[i].Ip + "\r\nSite Name: " + _bradanexObjects[i].SiteName + "\r\nType of error: " + sentStatus[send];
                        _sentTime[i] = DateTime.Now;
                        // The sent level and time are stored before the log write and the mail, so
                        // a failed mail still counts as sent for the delay.
                        sent[i] = send;
                        try
                        {
                            // MONITOR250-124 - MODIFIED
                            // TimeStamp and Log is added both on the application Log Screen and on the LOG file.
                            string log_val = string.Format("{0}: {1} - {2}", DateTime.Now.ToString(), _bradanexObjects[i].Ip, sentStatus[send]);
                            file.WriteLogFile(log_val);
                            _lastLog = send + log_val;
                            // The key is the current count, so keys run 0, 1, 2 while nothing is
                            // removed; a duplicate key makes Add throw, and that is caught below.
                            _tempLogs.Add( _tempLogs.Count, log_val);
                        }
                        catch (Exception ex)
                        {
                            // A log failure is kept and the mail is still sent; it is reported
                            // only after all objects have been handled.
                            errString = ex.Message;
                        }
                        try
                        {
                            this.SendAlert(_alertSettings.Receiver, _alertSettings.Sender, "BRADANEX mail alert " + _bradanexObjects[i].Ip, body);
                        }
                        catch (Exception ex)
                        {
                            // A mail failure ends the call at once, and the objects after i are
                            // not checked in this call.
                            throw new Exception(ex.Message);
                        }
                    }
                }
                if (errString != string.Empty)
                {
                    throw new Exception(errString);
                }
            }
            catch (Exception ex)
            {
                // Only the message is passed on; the original exception type and inner exception
                // are dropped.
                throw new Exception(ex.Message);
            }
        }
    }
}
