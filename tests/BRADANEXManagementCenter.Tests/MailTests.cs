/*
 * Checks that SendAlert mails a device's fault only once it has been counted often enough, holds
 * back repeats, and mails again when a worse fault appears. It also checks that a mail that cannot
 * be delivered is reported, and that the mail settings survive or are skipped when they cannot be
 * read. Each test writes the mail settings first, then drives either a SendAlert directly through
 * its counters or the main form's Start button. It then reads what reached the local mail server,
 * the log file and the log list, waiting with Until where mails come from running monitoring.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenneLor.Forms;
using FenneLor.Mail;
using Xunit;
using BRADANEXObject = BRADANEX_Management_Center.Objects.BRADANEXObject;
using static BRADANEXManagementCenter.Tests.ProgramFolder;
using static BRADANEXManagementCenter.Tests.Ui;

namespace BRADANEXManagementCenter.Tests
{
    public class MailTests : ProgramFolder
    {
        /// <summary>
        /// Wraps a single device in a SendAlert, so a test can raise that device's counters at
        /// index 0 and send without the main form or any polling.
        /// </summary>
        private static SendAlert AlertFor(BRADANEXObject device)
        {
            SendAlert alert = new SendAlert(1);
            alert.BRADANEXObjects = new[] { device };
            return alert;
        }

        [Fact]
        public void AlarmIsMailedOnceWithinTheDelayAndAHigherFaultAgain()
        {
            // The last settings value is 2 here; the loop below shows the first mail coming only
            // with the second counted alarm.
            MailSettings(MailServer.Port, true, true, 2);
            BRADANEXObject device = Device("127.0.0.1", 0, 0);
            device.SiteName = "Lab";
            using (MailServer server = new MailServer())
            {
                SendAlert alert = AlertFor(device);
                // Alarms count as warnings too: the alarm due with them is mailed as the alarm.
                alert.AlertSettings.BlWarning = true;
                alert.AlertSettings.TbWarning = 1;
                // Trace: the alarm count goes from 1 to 5. After poll 1 no mail is expected, after
                // poll 2 exactly one, and polls 3 to 5 must not add another, because an extra mail
                // would break the exact count the wait checks for.
                for (int poll = 1; poll <= 5; poll++)
                {
                    alert.AlCount[0]++;
                    alert.SendTheAlert();
                    Assert.True(Until(() => server.Mails.Length == (poll < 2 ? 0 : 1), 5));
                }
                string mail = server.Mails[0];
                Assert.Contains("From: fennelor@alerts.example", mail);
                Assert.Contains("To: ops@example.com", mail);
                Assert.Contains("Subject: BRADANEX mail alert 127.0.0.1", mail);
                Assert.Contains("IP: 127.0.0.1", mail);
                Assert.Contains("Site Name: Lab", mail);
                Assert.Contains("Type of error: Alarm", mail);
                // There is one log line for the five polls, so the repeated alarm is neither
                // mailed nor logged again.
                Assert.EndsWith("127.0.0.1 - Alarm", Lines("current.log").Single());

                // Three connectivity losses on the same alert must get past the hold that stopped
                // the repeated alarm, giving a second mail.
                for (int poll = 1; poll <= 3; poll++)
                {
                    alert.ConCount[0]++;
                    alert.SendTheAlert();
                }
                Assert.True(Until(() => server.Mails.Length == 2, 5));
                Assert.Contains("Type of error: Connectivity loss", server.Mails[1]);
            }
        }

        [Fact]
        public void MailServerThatDoesNotAnswerThrowsWithTheMailText()
        {
            // No MailServer is started, so nothing answers on the configured port.
            MailSettings(MailServer.Port, true, false, 1);
            SendAlert alert = AlertFor(Device("127.0.0.1", 0, 0));
            // A count of 2 is already past the last settings value of 1, so a single send is
            // enough to attempt a mail.
            alert.AlCount[0] = 2;

            // The failure comes out as a plain Exception whose message carries the text of the
            // mail that could not be sent.
            Exception error = Assert.Throws<Exception>(() => alert.SendTheAlert());
            Assert.Contains("IP: 127.0.0.1", error.Message);
            Assert.Contains("Type of error: Alarm", error.Message);
        }

        [Fact]
        public void MonitoringMailsEachDevicesFaultAndShowsItsLog()
        {
            MailSettings(MailServer.Port, true, true, 1);
            // Both devices go on the start-up map with the run flag off, so monitoring starts only
            // with the Start click.
            StartUpMap("0", Device("127.0.0.1", 10, 10), Device("127.0.0.2", 50, 50));
            using (MailServer server = new MailServer())
            {
                FenneLorMain main = Shown(new FenneLorMain());
                Click(main, "tsbStart");

                // Two mails are expected, one per device: the device with an agent reports an
                // alarm and the one without reports connectivity loss.
                Assert.True(Until(() => server.Mails.Length == 2, 30));
                Assert.Single(server.Mails, mail => mail.Contains("IP: 127.0.0.1") && mail.Contains("Type of error: Alarm"));
                Assert.Single(server.Mails, mail => mail.Contains("IP: 127.0.0.2") && mail.Contains("Type of error: Connectivity loss"));
                // Only the first two log entries are checked, in either order, because the test
                // does not fix which device is reported first.
                string[] shown = Field<ListBox>(main, "lbLog").Items.Cast<string>().Take(2).ToArray();
                Assert.Single(shown, log => log.EndsWith("127.0.0.1 - Alarm"));
                Assert.Single(shown, log => log.EndsWith("127.0.0.2 - Connectivity loss"));
                Assert.Equal(2, Lines("current.log").Length);
            }
        }

        [Fact]
        public void MailSettingsThatFailToOpenAsAMapStayReadableAndWritable()
        {
            MailSettings(MailServer.Port, true, false, 1);
            FenneLorMain main = new FenneLorMain();
            main.Show();
            // Opening the settings file as a map must fail and be logged, and the file must still
            // be readable and writable afterwards.
            Call(main, "OpenMap", ProgramFile("mailsettings.xml"));
            Assert.StartsWith("The map could not be opened: ", (string)Field<ListBox>(main, "lbLog").Items[0]);

            // A new SendAlert reads the settings right after the failed open; the form then
            // rewrites the file, so both a read and a write are covered.
            new SendAlert(1);
            MailAlert mail = new MailAlert();
            mail.Show();
            Type(mail, "tbPort", "2526");
            Click(mail, "btOK");
            Assert.Contains("<Port>2526</Port>", File.ReadAllText(ProgramFile("mailsettings.xml")));
        }

        [Fact]
        public void MonitoringRunsWithoutMailsWhenTheSettingsCannotBeRead()
        {
            // With no settings file there are no mails, yet polling must still run and name the
            // device from its values.
            File.Delete(ProgramFile("mailsettings.xml"));
            StartUpMap("0", Device("127.0.0.1", 10, 10));
            FenneLorMain main = Shown(new FenneLorMain());
            Click(main, "tsbStart");

            Assert.StartsWith("Monitoring runs without mails", (string)Field<ListBox>(main, "lbLog").Items[0]);
            Assert.True(Until(() => Field<TreeView>(main, "tvBradanex").Nodes[0].Text == "Lab", 20));
        }
    }
}
