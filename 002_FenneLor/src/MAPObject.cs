/*
 * Holds an array of BRADANEXObject items, an image file path and a start-up flag. Each property
 * reads and writes its backing field with no checks, and the empty constructor leaves the three
 * fields at null, false and null.
 */
using BRADANEX_Management_Center.Objects;

namespace FenneLor
{
    public class MAPObject
    {
        private BRADANEXObject[] _bradanexObjects;

        private bool _startUpMap;

        private string _imgFile;

        public MAPObject()
        {
        
        }

        public BRADANEXObject[] BRADANEXObjects
        {
            get { return _bradanexObjects; }
            set { _bradanexObjects = value; }
        }

        public bool StartUpMap
        {
            get { return _startUpMap; }
            set { _startUpMap = value; }
        }

        public string ImgFile
        {
            get { return _imgFile; }
            set { _imgFile = value; }
        }

    }
}
