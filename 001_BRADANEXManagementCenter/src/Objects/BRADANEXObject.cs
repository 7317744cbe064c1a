/*
 * Holds one device entry that XmlSerializer saves and loads (site name, address, read and write
 * community strings, map position) and, at run time, builds that device's WinForms tree node.
 * SetBRADANEX queries the device through BRADANEXAppFuncs and adds one child node per input,
 * grouping inputs under folder nodes when they name a folder. A second pass then picks each
 * input's icon from its analyzer port bitfield, and each folder's and the device's icon from the
 * counts it gathered. Between the two passes an input node's Tag holds its raw input Hashtable,
 * and afterwards a pipe-joined address string. InitNode builds a plain placeholder node instead,
 * and Ready is false while SetBRADANEX runs.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using BRADANEX_Management_Center.SNMP;

namespace BRADANEX_Management_Center.Objects
{
    /// <summary>
    /// Properties marked XmlElement round-trip under lower-case element names; Led, MapText,
    /// BradanexNode and Ready exist only at run time and are left out of the XML.
    /// </summary>
    public class BRADANEXObject
    {
        [XmlIgnore]
        private string _siteName;
        [XmlIgnore]
        private string _ip;
        [XmlIgnore]
        private string _rComm;
        [XmlIgnore]
        private string _wComm;
        /// <summary>
        /// Map coordinates are kept as strings, so nothing here converts them or checks that they
        /// are numeric.
        /// </summary>
        [XmlIgnore]
        private string _top;
        [XmlIgnore]
        private string _left;
        /// <summary>
        /// SetBRADANEX writes to this label when the device returns no input data, so it must be
        /// assigned before that call.
        /// </summary>
        [XmlIgnore]
        private Label _led;
        [XmlIgnore]
        private Label _mapText;
        [XmlIgnore]
        private TreeNode _bradanexNode;
        /// <summary>
        /// Cleared at the start of SetBRADANEX and set again at its end, so it stays false if that
        /// call throws.
        /// </summary>
        [XmlIgnore]
        private bool _ready;

        public BRADANEXObject()
        {
        }

        [XmlElement("siteName", DataType = "string")]
        public string SiteName
        {
            get { return _siteName; }
            set { _siteName = value; }
        }

        [XmlElement("ip", DataType = "string")]
        public string Ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        [XmlElement("rComm", DataType = "string")]
        public string RComm
        {
            get { return _rComm; }
            set { _rComm = value; }
        }

        [XmlElement("wComm", DataType = "string")]
        public string WComm
        {
            get { return _wComm; }
            set { _wComm = value; }
        }

        [XmlElement("top", DataType = "string")]
        public string Top
        {
            get { return _top; }
            set { _top = value; }
        }

        [XmlElement("left", DataType = "string")]
        public string Left
        {
            get { return _left; }
            set { _left = value; }
        }

        [XmlIgnore]
        public Label Led
        {
            get { return _led; }
            set { _led = value; }
        }

        [XmlIgnore]
        public Label MapText
        {
            get { return _mapText; }
            set { _mapText = value; }
        }

        /// <summary>
        /// Read-only because the node is only ever created by InitNode or SetBRADANEX; each call
        /// replaces the previous node.
        /// </summary>
        [XmlIgnore]
        public TreeNode BradanexNode
        {
            get { return _bradanexNode; }
        }

        [XmlIgnore]
        public bool Ready
        {
            get { return _ready; }
            set { _ready = value; }
        }

        /// <summary>
        /// Builds a node from the stored site name with image 17 and no children, without
        /// contacting the device.
        /// </summary>
        public void InitNode()
        {
            _bradanexNode = new TreeNode();
            _bradanexNode.Text = _siteName;
            _bradanexNode.ImageIndex = 17;
            _bradanexNode.SelectedImageIndex = 17;
            // The Tag is the text joined with the image index, so a site named North gets the Tag
            // "North17".
            _bradanexNode.Tag = _bradanexNode.Text + _bradanexNode.ImageIndex.ToString();
        }

        /// <summary>
        /// Rebuilds the device node from live data. When InpInfos is non-null it makes a first pass
        /// that adds nodes and a second that sets icons and Tags; otherwise it marks the device as
        /// unreachable.
        /// </summary>
        public void SetBRADANEX()
        {
            // The helper is built from this entry's address and both community strings plus the
            // application's startup folder.
            BRADANEXAppFuncs bradanexFuncs = new BRADANEXAppFuncs(_ip, _rComm, _wComm, Application.StartupPath);
            _ready = false;
            // A fresh node is created on every call, so any node from InitNode or an earlier call
            // is no longer referenced here.
            _bradanexNode = new TreeNode();
            // Fills InpInfos; a null result sends control to the else branch at the end of this
            // method.
            bradanexFuncs.SetAllInputInfos();
            if (bradanexFuncs.InpInfos != null)
            {
                // These totals span the whole device, while the counters declared inside the
                // second loop reset for each top-level child.
                int secamInputs = 0, ntscInputs = 0, palInputs = 0, hdmiInputs = 0, invalidInputs = 0, analyzerInputs = 0;
                // The node's key is the device address; image 7 stays only if none of the
                // device-wide totals checked at the end is above zero.
                _bradanexNode.Name = _ip;
                _bradanexNode.ImageIndex = 7;
                _bradanexNode.SelectedImageIndex = 7;
                TreeNode siteNode = _bradanexNode;
                foreach (object infos in bradanexFuncs.InpInfos.Values)
                {
                    // A string value is the device's name and any other value is taken to be a
                    // Hashtable of inputs; the cast below throws if it is neither.
                    if (infos.GetType() == string.Empty.GetType())
                    {
                        // An empty name falls back to the address, and it also overwrites
                        // _siteName, so a later save stores the name read from the device.
                        _bradanexNode.Text = _siteName = (string)infos == string.Empty ? Ip : (string)infos;
                    }
                    else
                    {
                        System.Collections.Hashtable inputInfos = new System.Collections.Hashtable();
                        inputInfos = (System.Collections.Hashtable)infos;
                        // Keys must be boxed ints from 1 to Count; a missing key makes the indexer
                        // return null and the Add below throw a NullReferenceException.
                        for (int inputId = 1; inputId <= inputInfos.Count; inputId++)
                        {
                            System.Collections.Hashtable ih = (System.Collections.Hashtable)inputInfos[inputId];
                            // Hashtable.Add throws if an InputID key is already present, so each
                            // input table must not carry one before this call.
                            ih.Add("InputID", inputId);
                            int type = int.Parse(ih["Type"].ToString());
                            // Inputs of type 1 or 4 get no node at all, so the second pass never
                            // sees them.
                            if (type == 1 || type == 4)
                                continue;

                            // A folder node is keyed and labelled by its folder name and is
                            // created only on first sight, so inputs sharing a folder name end up
                            // under one node with image 19.
                            if (ih["FolderName"].ToString() != "")
                            {
                                if (!_bradanexNode.Nodes.ContainsKey(ih["FolderName"].ToString()))
                                    _bradanexNode.Nodes.Add(ih["FolderName"].ToString(), ih["FolderName"].ToString(), 19, 19);

                                siteNode = _bradanexNode.Nodes[ih["FolderName"].ToString()];
                            }
                            // Every input node gets the same key "Name", so inputs are reached by
                            // position or Tag, not by key; the Tag keeps the whole input Hashtable
                            // for the second pass.
                            siteNode.Nodes.Add("Name", ih["Name"].ToString(), 0, 0);
                            siteNode.LastNode.Tag = ih;
                            // Resets the parent so the next input without a folder goes straight
                            // under the device node.
                            siteNode = _bradanexNode;
                        }
                    }
                }

                // GetNodeCount(false) counts only direct children, so each step handles either a
                // whole folder or one input placed directly under the device.
                for (int index = 0; index < _bradanexNode.GetNodeCount(false); index++)
                {
                    int hdmi = 0;
                    int analyzer = 0;
                    int invalid = 0;
                    int secam = 0;
                    int ntsc = 0;
                    int pal = 0;
                    int noHdcp = 0;
                    int hdcp = 0;

                    siteNode = _bradanexNode.Nodes[index];
                    // A child with its own children is a folder; a childless child is an input
                    // added without a folder name.
                    if (siteNode.GetNodeCount(false) > 0)
                    {
                        foreach (TreeNode node in siteNode.Nodes)
                        {
                            System.Collections.Hashtable ih = (System.Collections.Hashtable)node.Tag;
                            int type = int.Parse(ih["Type"].ToString());
                            if (type == 1 || type == 4)
                                continue;
                            int imageIndex = 0;
                            int portBitfield = int.Parse(ih["AnalyzerPortBitfield"].ToString());
                            // The tests run in order and the first match wins: with 0x4 set and
                            // 0x2 clear the input counts as analyzer, whatever else is set. For
                            // example 0x64 gives image 3, and 0x06 fails here because 0x2 is set.
                            if ((portBitfield & 0x4) == 4 && (portBitfield & 0x2) != 2)    //Analyzer available to use
                            {
                                imageIndex = 3;
                                analyzer++;
                                analyzerInputs++;
                            }
                            else if (portBitfield != 0 && (portBitfield & 0x2) != 2)
                            {
                                if ((portBitfield & 0x80) == 128)   //HDMI
                                {
                                    hdmiInputs++;
                                    hdmi++;
                                    // 0x10 is tested before 0x8, so a value with both bits counts
                                    // as HDCP only.
                                    if ((portBitfield & 0x10) == 16)   //Yes to HDCP
                                    {
                                        imageIndex = 13;
                                        hdcp++;
                                    }
                                    else if ((portBitfield & 0x8) == 8)  //No HDCP
                                    {
                                        imageIndex = 12;
                                        noHdcp++;
                                    }
                                    else
                                    {
                                        imageIndex = 11;
                                    }
                                }
                                else if ((portBitfield & 0x40) == 64 && ((portBitfield & 0x20) != 32))   //NTSC
                                {
                                    ntsc++;
                                    ntscInputs++;
                                    if ((portBitfield & 0x10) == 16)   //Yes to HDCP
                                    {
                                        imageIndex = 8;
                                        hdcp++;
                                    }
                                    else if ((portBitfield & 0x8) == 8)  //No HDCP
                                    {
                                        imageIndex = 7;
                                        noHdcp++;
                                    }
                                    else
                                    {
                                        imageIndex = 1;
                                    }
                                }
                                else if ((portBitfield & 0x20) == 32 && (portBitfield & 0x40) == 64)  //SECAM
                                {
                                    secam++;
                                    secamInputs++;
                                    if ((portBitfield & 0x10) == 16)   //Yes to HDCP
                                    {
                                        imageIndex = 10;
                                        hdcp++;
                                    }
                                    else if ((portBitfield & 0x8) == 8)  //No HDCP
                                    {
                                        imageIndex = 9;
                                        noHdcp++;
                                    }
                                    else
                                    {
                                        imageIndex = 2;
                                    }
                                }
                                else if ((portBitfield & 0x20) == 32)    //PAL
                                {
                                    pal++;
                                    palInputs++;
                                    if ((portBitfield & 0x10) == 16)   //Yes to HDCP
                                    {
                                        imageIndex = 6;
                                        hdcp++;
                                    }
                                    else if ((portBitfield & 0x8) == 8)  //No HDCP
                                    {
                                        imageIndex = 5;
                                        noHdcp++;
                                    }
                                    else
                                    {
                                        imageIndex = 0;
                                    }
                                }
                            }
                            else   //invalid inputs
                            {
                                imageIndex = 4;
                                invalid++;
                                invalidInputs++;
                            }
                            node.SelectedImageIndex = node.ImageIndex = imageIndex;
                            // This replaces the Hashtable Tag with
                            // "ip|rComm|wComm|InputID|AnalyzerId", so anything reading an input
                            // node after this call gets a string, not the input table.
                            node.Tag = _ip + "|" + _rComm + "|" + _wComm + "|" + ih["InputID"].ToString() + "|" + ih["AnalyzerId"].ToString();
                        }

                        // The first true test wins, and tests with more kinds come first. For
                        // example a folder with one HDMI input with HDCP and one invalid input
                        // (hdmi=1, hdcp=1, invalid=1, analyzer=0) skips the four analyzer
                        // combinations and gets 68. A folder whose inputs match no listed
                        // combination, such as PAL inputs with neither HDCP bit, ends at 21.
                        if (hdmi > 0 && invalid > 0 && hdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 65;
                        else if (hdmi > 0 && invalid > 0 && noHdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 72;
                        else if (secam > 0 && invalid > 0 && hdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 53;
                        else if (secam > 0 && invalid > 0 && noHdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 52;
                        else if (ntsc > 0 && invalid > 0 && hdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 43;
                        else if (ntsc > 0 && invalid > 0 && noHdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 44;
                        else if (pal > 0 && invalid > 0 && hdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 32;
                        else if (pal > 0 && invalid > 0 && noHdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 30;
                        else if (hdmi > 0 && invalid > 0 && hdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 68;
                        else if (hdmi > 0 && invalid > 0 && noHdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 61;
                        else if (secam > 0 && invalid > 0 && hdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 55;
                        else if (secam > 0 && invalid > 0 && noHdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 71;
                        else if (ntsc > 0 && invalid > 0 && hdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 42;
                        else if (ntsc > 0 && invalid > 0 && noHdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 41;
                        else if (pal > 0 && invalid > 0 && hdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 31;
                        else if (pal > 0 && invalid > 0 && noHdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 28;
                        else if (hdmi > 0 && analyzer > 0 && invalid > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 63;
                        else if (secam > 0 && analyzer > 0 && invalid > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 56;
                        else if (ntsc > 0 && analyzer > 0 && invalid > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 45;
                        else if (pal > 0 && analyzer > 0 && invalid > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 73;
                        else if (hdmi > 0 && hdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 69;
                        else if (hdmi > 0 && noHdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 64;
                        else if (secam > 0 && hdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 51;
                        else if (secam > 0 && noHdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 50;
                        else if (ntsc > 0 && hdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 39;
                        else if (ntsc > 0 && noHdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 38;
                        else if (pal > 0 && hdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 29;
                        else if (pal > 0 && noHdcp > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 25;
                        else if (hdmi > 0 && hdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 70;
                        else if (hdmi > 0 && noHdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 58;
                        else if (hdmi > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 59;
                        else if (hdmi > 0 && invalid > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 62;
                        else if (secam > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 49;
                        else if (secam > 0 && hdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 48;
                        else if (secam > 0 && noHdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 47;
                        else if (ntsc > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 36;
                        else if (ntsc > 0 && hdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 35;
                        else if (ntsc > 0 && noHdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 34;
                        else if (pal > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 24;
                        else if (pal > 0 && hdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 23;
                        else if (pal > 0 && noHdcp > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 22;
                        else if (invalid > 0 && analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 67;
                        else if (invalid > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 67;
                        else if (hdmi > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 57;
                        else if (secam > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 46;
                        else if (ntsc > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 33;
                        else if (analyzer > 0)
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 66;
                        else
                            siteNode.ImageIndex = siteNode.SelectedImageIndex = 21;

                        // A folder's Tag becomes its image index as an int, unlike input nodes,
                        // whose Tags are strings.
                        siteNode.Tag = siteNode.ImageIndex;
                    }
                    else
                    {
                        // A direct input still holds its Hashtable from the first pass and goes
                        // through the same bit tests, but its image goes on the node itself.
                        System.Collections.Hashtable ih = (System.Collections.Hashtable)siteNode.Tag;
                        int type = int.Parse(ih["Type"].ToString());
                        if (type == 1 || type == 4)
                            continue;
                        int imageIndex = 0;
                        int portBitfield = int.Parse(ih["AnalyzerPortBitfield"].ToString());
                        if ((portBitfield & 0x4) == 4 && (portBitfield & 0x2) != 2)    //Analyzer available to use
                        {
                            imageIndex = 3;
                            analyzer++;
                            analyzerInputs++;
                        }
                        else if (portBitfield != 0 && (portBitfield & 0x2) != 2)
                        {
                            if ((portBitfield & 0x80) == 128)   //HDMI
                            {
                                hdmiInputs++;
                                if ((portBitfield & 0x10) == 16)   //Yes to HDCP
                                {
                                    imageIndex = 13;
                                }
                                else if ((portBitfield & 0x8) == 8)  //No HDCP
                                {
                                    imageIndex = 12;
                                }
                                else
                                {
                                    imageIndex = 11;
                                }
                            }
                            else if ((portBitfield & 0x40) == 64 && ((portBitfield & 0x20) != 32))   //NTSC
                            {
                                ntscInputs++;
                                if ((portBitfield & 0x10) == 16)   //Yes to HDCP
                                {
                                    imageIndex = 8;
                                }
                                else if ((portBitfield & 0x8) == 8)  //No HDCP
                                {
                                    imageIndex = 7;
                                }
                                else
                                {
                                    imageIndex = 1;
                                }
                            }
                            else if ((portBitfield & 0x20) == 32 && (portBitfield & 0x40) == 64)  //SECAM
                            {
                                secamInputs++;
                                if ((portBitfield & 0x10) == 16)   //Yes to HDCP
                                {
                                    imageIndex = 10;
                                }
                                else if ((portBitfield & 0x8) == 8)  //No HDCP
                                {
                                    imageIndex = 9;
                                }
                                else
                                {
                                    imageIndex = 2;
                                }
                            }
                            else if ((portBitfield & 0x20) == 32)    //PAL
                            {
                                palInputs++;
                                if ((portBitfield & 0x10) == 16)   //Yes to HDCP
                                {
                                    imageIndex = 6;
                                }
                                else if ((portBitfield & 0x8) == 8)  //No HDCP
                                {
                                    imageIndex = 5;
                                }
                                else
                                {
                                    imageIndex = 0;
                                }
                            }
                        }
                        else   //invalid inputs
                        {
                            imageIndex = 4;
                        }
                        siteNode.SelectedImageIndex = siteNode.ImageIndex = imageIndex;
                        // Same Tag format as for inputs inside folders.
                        siteNode.Tag = _ip + "|" + _rComm + "|" + _wComm + "|" + ih["InputID"].ToString() + "|" + ih["AnalyzerId"].ToString();
                    }
                }

                // The device icon follows a fixed priority of HDMI, SECAM, NTSC, PAL, analyzer,
                // then invalid, so a device with SECAM and PAL inputs gets 16.
                if (hdmiInputs > 0)
                    _bradanexNode.SelectedImageIndex = _bradanexNode.ImageIndex = 74;
                else if (secamInputs > 0)
                    _bradanexNode.SelectedImageIndex = _bradanexNode.ImageIndex = 16;
                else if (ntscInputs > 0)
                    _bradanexNode.SelectedImageIndex = _bradanexNode.ImageIndex = 15;
                else if (palInputs > 0)
                    _bradanexNode.SelectedImageIndex = _bradanexNode.ImageIndex = 14;
                else if (analyzerInputs > 0)
                    _bradanexNode.SelectedImageIndex = _bradanexNode.ImageIndex = 17;
                else if (invalidInputs > 0)
                    _bradanexNode.SelectedImageIndex = _bradanexNode.ImageIndex = 18;
            }
            else
            {
                // With no input data the name becomes the address between double dashes, and the
                // node gets neither a Name key nor children.
                _siteName = "--" + _ip + "--";
                _bradanexNode.Text = _siteName;
                // _led must already be assigned, or this line throws before Ready is set again.
                _led.ImageIndex = _bradanexNode.ImageIndex = _bradanexNode.SelectedImageIndex = 18;
            }

            // Reached at the end of either branch, once the node is complete.
            _ready = true;
        }
    }
}
