/*
 * Polls devices over SNMP and checks the tree, map and log that result. A single device is polled
 * directly with SetBRADANEX, both devices are run through the main form's Start and Stop buttons,
 * and a Clear Logs command is sent to one input. The device on the first address answers with the
 * values these tests expect, so node names and icons are known in advance; the second has no agent
 * and must show as lost. Tests that go through the main form wait with Until, because polling
 * fills the tree after the click returns.
 */
using System.Linq;
using System.Windows.Forms;
using BRADANEX_Management_Center.Icons;
using FenneLor.Forms;
using Xunit;
using BRADANEXObject = BRADANEX_Management_Center.Objects.BRADANEXObject;
using static BRADANEXManagementCenter.Tests.ProgramFolder;
using static BRADANEXManagementCenter.Tests.Ui;

namespace BRADANEXManagementCenter.Tests
{
    /// <summary>
    /// Needs the device stand-in on 127.0.0.1 (stubs/snmpd/device.conf); 127.0.0.2 has no agent.
    /// </summary>
    public class MonitoringTests : ProgramFolder
    {
        [Fact]
        public void PollBuildsTheDevicesTreeFromItsValues()
        {
            BRADANEXObject device = Device("127.0.0.1", 0, 0);
            // The poll also sets the Led's image, as the Start test checks, so the device gets a
            // Label before polling.
            device.Led = new Label();
            device.SetBRADANEX();

            TreeNode node = device.BradanexNode;
            // Ready is already true when SetBRADANEX returns, so the tree is read here without
            // waiting.
            Assert.True(device.Ready);
            Assert.Equal("Lab", node.Text);
            Assert.Equal(IconImagelist.MAP_CURRENT_ALARM, node.ImageIndex);
            TreeNode studio = node.Nodes["Studio"];
            // The Studio folder carries a current-alarm icon because its input Studio B has one,
            // while Studio A shows no alarm.
            Assert.Equal(IconImagelist.CLOSED_FOLDER_CURRENT_ALARM, studio.ImageIndex);
            Assert.Equal(new[] { "Studio A", "Studio B" }, studio.Nodes.Cast<TreeNode>().Select(input => input.Text));
            Assert.Equal(new[] { IconImagelist.NO_ALARM, IconImagelist.CURRENT_ALARM }, studio.Nodes.Cast<TreeNode>().Select(input => input.ImageIndex));
            Assert.Equal(IconImagelist.CLOSED_FOLDER_HISTORY_ALARM_HISTORY_WARNING, node.Nodes["News"].ImageIndex);
            TreeNode backup = node.Nodes.Cast<TreeNode>().Single(input => input.Text == "Backup");
            // Backup is not monitored; its Tag joins the address, both communities and two further
            // values with '|'.
            Assert.Equal(IconImagelist.NO_MONITORING, backup.ImageIndex);
            Assert.Equal("127.0.0.1|public|private|4|1", backup.Tag);
            Assert.Equal(IconImagelist.NO_ALARM_CURRENT_WARNING, node.Nodes.Cast<TreeNode>().Single(input => input.Text == "Weather").ImageIndex);
            // Ports of type 1 and 4 get no node.
            Assert.Equal(6, node.Nodes.Cast<TreeNode>().Sum(child => child.Nodes.Count > 0 ? child.Nodes.Count : 1));
        }

        [Fact]
        public void DeviceWithNoAgentIsLost()
        {
            BRADANEXObject device = Device("127.0.0.2", 0, 0);
            device.Led = new Label();
            device.SetBRADANEX();

            Assert.True(device.Ready);
            // A device that does not answer is named by its address between double dashes.
            Assert.Equal("--127.0.0.2--", device.BradanexNode.Text);
            Assert.Equal(IconImagelist.MAP_CONNECTIVITY_LOSS, device.BradanexNode.ImageIndex);
        }

        private static bool Polled(FenneLorMain main, int device, string text)
        {
            TreeView tree = Field<TreeView>(main, "tvBradanex");
            // The count is checked first, because the tree may still be empty the first time Until
            // calls this.
            return tree.Nodes.Count > device && tree.Nodes[device].Text == text;
        }

        [Fact]
        public void StartShowsEachDevicesStateAndStopWritesTheRunFlag()
        {
            StartUpMap("0", Device("127.0.0.1", 10, 10), Device("127.0.0.2", 50, 50));
            FenneLorMain main = Shown(new FenneLorMain());

            Click(main, "tsbStart");
            // Start writes the run flag "1" before returning, so start.conf can be read at once.
            Assert.Equal("1", Lines("start.conf")[1]);
            Assert.True(Until(() => Polled(main, 0, "Lab") && Polled(main, 1, "--127.0.0.2--"), 20));

            // Once both nodes are named, the map follows: each Led icon matches the tree, and the
            // map label takes the device name from the poll.
            BRADANEXObject[] devices = Field<FenneLor.MAPObject>(main, "_mapObject").BRADANEXObjects;
            Assert.Equal(IconImagelist.MAP_CURRENT_ALARM, devices[0].Led.ImageIndex);
            Assert.Equal("Lab", devices[0].MapText.Text);
            Assert.Equal(IconImagelist.MAP_CONNECTIVITY_LOSS, devices[1].Led.ImageIndex);
            Assert.Equal(2, Field<TreeView>(main, "tvBradanex").Nodes[0].Nodes["Studio"].Nodes.Count);

            Click(main, "tsbStop");
            // Stop sets the run flag back to "0", so the next start of the form does not resume
            // monitoring.
            Assert.Equal("0", Lines("start.conf")[1]);
        }

        [Fact]
        public void RunFlagResumesMonitoringAtStart()
        {
            // With the run flag at "1", opening the main form starts polling without any click.
            StartUpMap("1", Device("127.0.0.1", 10, 10));
            FenneLorMain main = Shown(new FenneLorMain());

            Assert.True(Until(() => Polled(main, 0, "Lab"), 20));
        }

        [Fact]
        public void ClearLogsOnAnInputReachesTheDevice()
        {
            string column = "127.0.0.1 " + DeviceStandIn.ClearLogsColumn + "0.10.149.157.104.22.2";
            // Resets the input's clear-logs value to 0 with the write community, so a later read
            // of 1 can only come from the click.
            DeviceStandIn.Snmp("snmpset", "-c private " + column + " i 0");
            StartUpMap("1", Device("127.0.0.1", 10, 10));
            FenneLorMain main = Shown(new FenneLorMain());
            Assert.True(Until(() => Polled(main, 0, "Lab"), 20));
            TreeView tree = Field<TreeView>(main, "tvBradanex");
            ListBox log = Field<ListBox>(main, "lbLog");

            // The device's own node is no input: the failure goes to the log list.
            tree.SelectedNode = tree.Nodes[0];
            Click(main, "tsbClearLogs");
            Assert.StartsWith("The logs of the input could not be cleared", (string)log.Items[0]);

            // Nodes[1] under Studio is Studio B, an input, so the command is sent, and a read with
            // the read community then returns 1.
            tree.SelectedNode = tree.Nodes[0].Nodes["Studio"].Nodes[1];
            Click(main, "tsbClearLogs");
            Assert.Equal("1", DeviceStandIn.Snmp("snmpget", "-c public " + column));
        }
    }
}
