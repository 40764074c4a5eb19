
/*
 * Holds four typed parameter stores, one each for float, int, object and string values. Each store
 * is created on its first read and the same instance is returned for the life of this DynamicData,
 * so callers can use the properties directly without checking for null.
 */
namespace MonoScript.Common
{
    public class DynamicData
    {
        public DynamicData()
        {

        }
        /// <summary>
        /// Null until floatParams is first read. The getter then builds it once and keeps it. The
        /// int, object and string stores below follow the same pattern, and none of them can be
        /// replaced from outside because they have no setters.
        /// </summary>
        private DynamicParam<float> _floatParams;
        public DynamicParam<float> floatParams
        {
            get
            {
                if (_floatParams == null)
                {
                    _floatParams = new DynamicParam<float>();
                }
                return _floatParams;
            }
        }
        private DynamicParam<int> _intParams;
        public DynamicParam<int> intParams
        {
            get
            {
                if (_intParams == null)
                {
                    _intParams = new DynamicParam<int>();
                }
                return _intParams;
            }
        }
        private DynamicParam<object> _objParams;
        public DynamicParam<object> objParams
        {
            get
            {
                if (_objParams == null)
                {
                    _objParams = new DynamicParam<object>();
                }
                return _objParams;
            }
        }
        private DynamicParam<string> _strParams;
        public DynamicParam<string> strParams
        {
            get
            {
                if (_strParams == null)
                {
                    _strParams = new DynamicParam<string>();
                }
                return _strParams;
            }
        }
    }

}
