/*
 * Pairs an integer id with a string value. The parameterless constructor starts with id -1 and an
 * empty value.
 */
namespace UpdateTool.Library {
    public class cDevParam {
        #region Declare-Variables
        private int id;
        private string value;
        #endregion
        #region Constructor
        public cDevParam() {
            id = -1;
            value = "";
        }
        public cDevParam(int _id, string _value) {
            id = _id;
            value = _value;
        }
        #endregion
        #region Properties
        public int Id {
            get { return id; }
            set { id = value; }
        }
        public string Value {
            get { return value; }
            set { this.value = value; }
        }
        #endregion
    }
}
