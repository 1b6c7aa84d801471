/*
 * Extends cIdent with a Fixed flag and typed eIdentId access. Every non-default constructor sets
 * Fixed when the id is below Firmware_Main. GetIdentType returns FIXED for fixed idents, VIRTUAL
 * for the listed memory ids and VARIABLE for all others.
 */
using System;

namespace UpdateTool.PackageObjectLibrary
{
    [Serializable]
    public class cIdentNew : cIdent
    {
        /// <summary>
        /// The setter can override the value derived from the id, and that changes what
        /// GetIdentType reports.
        /// </summary>
        protected bool _fixed = false;

        #region Constructors

        public cIdentNew()
            : base()
        {
        }

        public cIdentNew(eIdentId _id, string _value, string _filter, string _name)
            : this(_id, _value, _filter, _name, eIdentStatus.keepTheSame)
        {
        }

        public cIdentNew(eIdentId _id, string _value, string _filter, string _name, eIdentStatus _status)
        {
            this._SetId(_id);
            this.value = _value;
            this.filter = _filter;
            this.name = _name;
            this._fixed = _id < eIdentId.Firmware_Main;
            this.status = _status;
        }

        public cIdentNew(cIdent _ident)
        {
            this.id = _ident.Id;
            this.value = _ident.Value;
            this.filter = _ident.Filter;
            // This reads Name through the property, so an unnamed source ident passes its id text
            // on as the name.
            this.name = _ident.Name;
            this._fixed = _ident.Id < (Int32)eIdentId.Firmware_Main;
            this.status = _ident.Status;
        }

        #endregion

        #region public properties

        public bool Fixed
        {
            get { return this._fixed; }
            set { this._fixed = value; }
        }

        public eIdentId _Id
        {
            // The raw id is cast as it is, even when it matches no member of eIdentId.
            get { return (eIdentId)this.id; }
        }

        #endregion

        #region public methods

        public void _SetId(eIdentId _id)
        {
            this.id = Convert.ToInt32(_id);
        }

        public eIdentType GetIdentType()
        {
            // Fixed is checked first, so a fixed ident is never reported as VIRTUAL.
            if (this._fixed)
                return eIdentType.FIXED;

            switch (this._Id)
            {
                case eIdentId.ExternalMemoryMain:
                case eIdentId.GSMNetworkCfgMemory:
                case eIdentId.LanguagePackMemory:
                case eIdentId.AudioMenuMemory:
                case eIdentId.FirmwareMemory:
                case eIdentId.GSMModuleFirmwareMemory:
                case eIdentId.ExternalLibraryMemory:
                    return eIdentType.VIRTUAL;
                default:
                    return eIdentType.VARIABLE;
            }
        }

        #endregion
    }
}
