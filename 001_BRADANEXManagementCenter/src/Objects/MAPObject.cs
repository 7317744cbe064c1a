/*
 * Holds one map's data as plain read/write properties, with a public parameterless constructor,
 * which XmlSerializer needs to rebuild such objects.
 */
namespace BRADANEX_Management_Center.Objects
{
    public class MAPObject
    {
        private BRADANEXObject[] _bradanexObjects;
        private bool _startUpMap;
        private string _imgFile;

        public MAPObject()
        {
        }

        /// <summary>
        /// Stays null until assigned, because the constructor creates no array.
        /// </summary>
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
