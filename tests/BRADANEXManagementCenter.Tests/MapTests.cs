/*
 * Drives the map and configuration forms as a user would, and checks what they leave in the tree,
 * on the map picture and in the files next to the program. Those files are the start-up map,
 * start.conf, the mail settings and the log files. Most tests write a start-up map, open the main
 * form, then press buttons and type into fields found by name. Modal dialogs are handled by
 * registering a WhenShown action before the click that opens them. start.conf holds the start-up
 * map's path on its first line and the run flag on its second.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRADANEXObject = BRADANEX_Management_Center.Objects.BRADANEXObject;
using FenneLor;
using FenneLor.FileIO;
using FenneLor.Forms;
using FenneLor.Mail;
using Xunit;
using static BRADANEXManagementCenter.Tests.ProgramFolder;
using static BRADANEXManagementCenter.Tests.Ui;

namespace BRADANEXManagementCenter.Tests
{
    public class MapTests : ProgramFolder
    {
        [Fact]
        public void StartUpMapIsShownAtStart()
        {
            // The first argument is the run flag, "0" here, so the devices are shown but not
            // polled and the tree keeps their addresses as names.
            StartUpMap("0", Device("127.0.0.5", 100, 60), Device("127.0.0.6", 300, 200));

            FenneLorMain main = new FenneLorMain();
            main.Show();

            TreeView tree = Field<TreeView>(main, "tvBradanex");
            Assert.Equal(new[] { "127.0.0.5", "127.0.0.6" }, tree.Nodes.Cast<TreeNode>().Select(node => node.Text));
            PictureBox map = Field<PictureBox>(main, "pbMap");
            // The map picture keeps the size of its image, 640 by 400.
            Assert.Equal(new Size(640, 400), map.Image.Size);
            BRADANEXObject second = Field<MAPObject>(main, "_mapObject").BRADANEXObjects[1];
            // Each device's Led sits on the map picture at the device's own Left and Top, here 300
            // and 200. Its text label sits just right of the Led: x is 300 plus the Led width, and
            // y stays 200.
            Assert.Same(map, second.Led.Parent);
            Assert.Equal(new Point(300, 200), second.Led.Location);
            Assert.Equal("127.0.0.6", second.MapText.Text);
            Assert.Equal(new Point(300 + second.Led.Width, 200), second.MapText.Location);
        }

        [Fact]
        public void ConfiguredMapIsSavedAndNamedInStartConf()
        {
            // StartUpMap returns the map file's path. start.conf is then rewritten with an empty
            // first line, so no start-up map is named yet, and with the run flag at "0".
            string mapFile = StartUpMap("0");
            File.WriteAllLines(ProgramFile("start.conf"), new[] { "", "0" });
            FenneLorMain main = new FenneLorMain();
            main.Show();
            Call(main, "OpenMap", mapFile);

            // Each action is registered before the click that opens its dialog, because the dialog
            // is modal and the click does not return until it closes. The site action is nested
            // because that dialog opens from the map dialog.
            WhenShown<ConfigMap>(configMap =>
            {
                WhenShown<ConfigSite>(site =>
                {
                    Click(site, "btAdd");
                    Type(site, "tbIP", "127.0.0.5");
                    Type(site, "tbRComm", "public");
                    Type(site, "tbWComm", "private");
                    Click(site, "btSave");
                    // The site dialog is closed after saving; the map dialog then sets this map as
                    // the start-up map and saves it.
                    Click(site, "bClose");
                });
                Click(configMap, "btSetDVMs");
                Click(configMap, "btSetStartUp");
                Click(configMap, "btSave");
            });
            Click(main, "miConfigure");

            // Reading the map file back shows the saved map: the start-up flag is set, the image
            // path is kept, and the one new device keeps its write community.
            MAPObject saved = (MAPObject)new Xml_Serializer(mapFile).DeserializeObject(typeof(MAPObject));
            Assert.True(saved.StartUpMap);
            Assert.Equal("img/map.gif", saved.ImgFile);
            Assert.Equal("127.0.0.5", saved.BRADANEXObjects.Single().Ip);
            Assert.Equal("private", saved.BRADANEXObjects.Single().WComm);
            // Setting the start-up map wrote its path into the first line of start.conf while
            // keeping the run flag, and the tree already shows the new device.
            Assert.Equal(new[] { mapFile, "0" }, Lines("start.conf"));
            Assert.Equal("127.0.0.5", Field<TreeView>(main, "tvBradanex").Nodes[0].Text);
        }

        [Fact]
        public void ConfigSiteRefusesNoIpAndKeepsTheOrder()
        {
            BRADANEXObject[] devices = { Device("127.0.0.5", 0, 0), Device("127.0.0.6", 0, 0), Device("127.0.0.7", 0, 0) };
            ConfigSite site = new ConfigSite();
            site.BRADANEXObjects = devices;
            site.Show();
            Click(site, "btAdd");
            // An octet of 256 makes the address invalid. The message box it raises must be closed,
            // and the save must not add a fourth device.
            Type(site, "tbIP", "127.0.0.256");
            CloseMessageBox();
            Click(site, "btSave");
            Assert.Equal(3, Field<ListBox>(site, "lstBox").Items.Count);
            site.Close();
            // Assert.Equal compares the arrays element by element, so the devices must come back
            // in their first order, both after one close and after a reopen that changes nothing.
            Assert.Equal(devices, site.BRADANEXObjects);

            ConfigSite reopened = new ConfigSite();
            reopened.BRADANEXObjects = site.BRADANEXObjects;
            reopened.Show();
            reopened.Close();
            Assert.Equal(devices, reopened.BRADANEXObjects);
        }

        [Fact]
        public void SetPositionGivesThePositionOnThePicture()
        {
            ConfigSite site = new ConfigSite();
            site.ImgFile = "img/map.gif";
            site.Show();
            Click(site, "btAdd");
            Type(site, "tbIP", "127.0.0.5");
            Size marker = Size.Empty;
            Point clicked = Point.Empty;
            WhenShown<SetPosition>(setPosition =>
            {
                PictureBox picture = Field<PictureBox>(setPosition, "pbBox");
                // Converts a point on the picture to screen coordinates through the picture's
                // parent, because the picture's Left and Top are relative to that parent.
                System.Func<int, int, Point> onPicture = (x, y) => picture.Parent.PointToScreen(new Point(picture.Left + x, picture.Top + y));
                marker = Field<Label>(setPosition, "label").Size;
                // A double-click on the picture centres the marker on the pointer...
                Cursor.Position = onPicture(100, 60);
                Call(setPosition, "pbBox_DoubleClick", null, System.EventArgs.Empty);
                clicked = new Point(setPosition.PositionLeft, setPosition.PositionTop);
                // ...and a drag moves it with the pointer.
                Call(setPosition, "label_MouseDown", null, null);
                Cursor.Position = onPicture(200, 150);
                Call(setPosition, "label_MouseMove", null, null);
                Click(setPosition, "OK");
            });
            Click(site, "btSetPosition");
            Click(site, "btSave");
            site.Close();

            // The offsets are integer halves of the marker size, so an odd width or height rounds
            // the offset down. The position is stored as text in Left and Top.
            Assert.Equal(new Point(100 - marker.Width / 2, 60 - marker.Height / 2), clicked);
            Assert.Equal((200 - marker.Width / 2).ToString(), site.BRADANEXObjects[0].Left);
            Assert.Equal((150 - marker.Height / 2).ToString(), site.BRADANEXObjects[0].Top);
        }

        [Fact]
        public void SetPositionOpensWithoutTheMapWhenItsImageIsGone()
        {
            ConfigSite site = new ConfigSite();
            site.ImgFile = "img/gone.gif";
            site.Show();
            Click(site, "btAdd");
            Type(site, "tbIP", "127.0.0.5");
            // The missing image raises a message box that must be closed before the form goes on.
            CloseMessageBox();
            // Pressing OK with no click or drag must still give a position, which the assertion
            // expects to read "0".
            WhenShown<SetPosition>(setPosition => Click(setPosition, "OK"));
            Click(site, "btSetPosition");
            Click(site, "btSave");
            site.Close();

            Assert.Equal("0", site.BRADANEXObjects[0].Left);
        }

        [Fact]
        public void MailSettingsComeBackAfterReopen()
        {
            MailAlert mail = new MailAlert();
            mail.Show();
            Type(mail, "tbHost", "127.0.0.1");
            Type(mail, "tbPort", "2525");
            Type(mail, "tbEmail", "ops@example.com");
            Type(mail, "tbUser", "ops");
            Type(mail, "tbPassword", "s3cret");
            // Only the alarm box is ticked, so after reopening, the alarm number field is enabled
            // and the warning one is not.
            Field<CheckBox>(mail, "cbAlarm").Checked = true;
            Field<NumericUpDown>(mail, "numAlarm").Value = 3;
            Field<NumericUpDown>(mail, "numericUpDown").Value = 12;
            Click(mail, "btOK");
            // The password is kept from other users of the install, yet the alerts log in with it.
            Assert.DoesNotContain("s3cret", File.ReadAllText(ProgramFile("mailsettings.xml")));
            Assert.Equal("s3cret", new SendAlert(1).AlertSettings.Password);

            MailAlert reopened = new MailAlert();
            reopened.Show();
            Assert.Equal("s3cret", Field<Control>(reopened, "tbPassword").Text);
            Assert.Equal("127.0.0.1", Field<TextBox>(reopened, "tbHost").Text);
            Assert.Equal("2525", Field<TextBox>(reopened, "tbPort").Text);
            Assert.Equal("ops@example.com", Field<TextBox>(reopened, "tbEmail").Text);
            Assert.True(Field<NumericUpDown>(reopened, "numAlarm").Enabled);
            Assert.Equal(3, Field<NumericUpDown>(reopened, "numAlarm").Value);
            Assert.False(Field<NumericUpDown>(reopened, "numWarning").Enabled);
            Assert.Equal(12, Field<NumericUpDown>(reopened, "numericUpDown").Value);
        }

        [Fact]
        public void LogListShowsTheNewestFirstAndClearLogEmptiesIt()
        {
            // The file holds the oldest line first, and the list shows the lines reversed.
            File.WriteAllLines(ProgramFile("current.log"), new[] { "older", "newer" });
            FenneLorMain main = new FenneLorMain();
            main.Show();
            ListBox log = Field<ListBox>(main, "lbLog");
            Assert.Equal(new[] { "newer", "older" }, log.Items.Cast<string>());

            // Clearing empties the list and the file alike, so the file then reads as no lines.
            Click(main, "tsbClearLog");
            Assert.Empty(log.Items);
            Assert.Empty(Lines("current.log"));
        }

        [Fact]
        public void LogPastOneMegabyteIsMovedToOldLog()
        {
            // 1,048,577 bytes is one byte past 1 MiB, so the next write moves the whole file to
            // old.log unchanged and starts current.log with just the new line.
            File.WriteAllText(ProgramFile("current.log"), new string('x', 1024 * 1024 + 1));
            new FileIO().WriteLogFile("first");

            Assert.Equal(new[] { "first" }, Lines("current.log"));
            Assert.Equal(1024 * 1024 + 1, new FileInfo(ProgramFile("old.log")).Length);
        }
    }
}
