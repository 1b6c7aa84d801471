using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

namespace SOLRITOR.Devices
{
    /// <summary>
    /// Base class for entities
    /// </summary>
    /// <typeparam name="T">T</typeparam>
    public class EntityBase<T> : INotifyPropertyChanged
    {
        //has to store the full type: http://msdn.microsoft.com/en-us/library/ms950721.aspx
        private static XmlSerializer serializer;
        private static XmlSerializer Serializer
        {
            get
            {
                if (serializer == null) serializer = new XmlSerializer(typeof(T));

                return EntityBase<T>.serializer;
            }
        }
 

        #region INotifyPropertyChanged Members

        //The PropertyChanged event is raised when a property is changed on a component
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        public virtual void OnPropertyChanged(string info)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }

        #region SerializeDeserialize
        /// <summary>
        /// Serializes current EntityBase object into an XML string
        /// </summary>
        /// <returns>string XML value</returns>
        public virtual string Serialize()
        {
            StreamReader streamReader = null;
            MemoryStream memoryStream = null;
            try
            {
                memoryStream = new MemoryStream();
                EntityBase<T>.Serializer.Serialize(memoryStream, this);
                memoryStream.Seek(0, SeekOrigin.Begin);
                streamReader = new StreamReader(memoryStream);
                return streamReader.ReadToEnd();
            }
            finally
            {
                if (streamReader != null)
                    streamReader.Dispose();
                if (memoryStream != null)
                    memoryStream.Dispose();
            }
        }

        /// <summary>
        /// Deserializes workflow markup into an EntityBase object
        /// </summary>
        /// <param name="xml">string workflow markup to deserialize</param>
        /// <param name="obj">Output EntityBase object</param>
        /// <param name="exception">output Exception value if deserialize failed</param>
        /// <returns>true if this EntityBase was successfully Deserialized</returns>
        public static bool Deserialize(string xml, out T obj, out System.Exception exception)
        {
            exception = null;
            obj = default(T);
            try
            {
                obj = Deserialize(xml);
                return true;
            }
            catch (System.Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        public static bool Deserialize(string xml, out T obj)
        {
            System.Exception exception = null;
            return Deserialize(xml, out obj, out exception);
        }

        public static T Deserialize(string xml)
        {
            StringReader stringReader = null;
            try
            {
                stringReader = new StringReader(xml);
                return ((T)(EntityBase<T>.Serializer.Deserialize(XmlReader.Create(stringReader))));
            }
            finally
            {
                if (stringReader != null) stringReader.Dispose();
            }
        }
        #endregion



        #region FileIO
        public virtual bool SaveToFile(string fileName, out System.Exception exception)
        {
            exception = null;
            try
            {
                SaveToFile(fileName);
                return true;
            }
            catch (System.Exception e)
            {
                exception = e;
                return false;
            }
        }

        public virtual void SaveToFile(string fileName)
        {
            StreamWriter streamWriter = null;
            try
            {
                string xmlString = Serialize();
                FileInfo xmlFile = new FileInfo(fileName);
                streamWriter = xmlFile.CreateText();
                streamWriter.WriteLine(xmlString);
                streamWriter.Close();
            }
            finally
            {
                if (streamWriter != null)
                    streamWriter.Dispose();
            }
        }

        public static bool LoadFromFile(string fileName, out T obj, out System.Exception exception)
        {
            exception = null;
            obj = default(T);
            try
            {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception e)
            {
                exception = e;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out T obj)
        {
            System.Exception exception = null;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static T LoadFromFile(string fileName)
        {
            FileStream fileStream = null;
            StreamReader streamReader = null;
            try
            {
                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                streamReader = new StreamReader(fileStream);
                string xmlString = streamReader.ReadToEnd();
                streamReader.Close();
                fileStream.Close();
                return Deserialize(xmlString);
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Dispose();
                if (streamReader != null)
                    streamReader.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Copy entity
        /// </summary>
        /// <returns>Copy of entity</returns>
        public virtual T Clone()
        {
            return (T) this.MemberwiseClone();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Calls : EntityBase<Calls>
    {
        private System.Collections.Generic.List<DemoCall> callField;

        [System.Xml.Serialization.XmlElementAttribute("Call")]
        public System.Collections.Generic.List<DemoCall> Call
        {
            get
            {
                if ((this.callField == null))
                {
                    this.callField = new System.Collections.Generic.List<DemoCall>();
                }

                return this.callField;
            }
            set
            {
                if ((this.callField != null))
                {
                    if ((callField.Equals(value) != true))
                    {
                        this.callField = value;
                        this.OnPropertyChanged("Call");
                    }
                }
                else
                {
                    this.callField = value;
                    this.OnPropertyChanged("Call");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DemoCall : EntityBase<DemoCall>
    {
        
        private uint callIDField;
        
        private string tagField;
        
        private long lastCallDateField;
        
        private string nameField;
        
        private string numberField;
        
        private int durationField;
        
        private int callsCountField;
        
        private int channelField;

        public bool GetFromvCard(SOLRITOR.Communication.OBEX.cVCard avCard)
        {
            bool res = true;
            Name = avCard.FormattedName;
            this.CallID = avCard.CallListId;
            this.LastCallDate = avCard.LastCallDateTime.Ticks;
            this.Tag = avCard.Tag as string;
            this.Duration = avCard.CallDuration;
            this.CallsCount = avCard.CallsCount;
            this.Channel = (int) avCard.CallLine;
            int i;

            for (i = 0; i < avCard.PhoneNumbers.Count; i++)
            {
                switch (avCard.PhoneNumbers[i].PhoneNumberType)
                {
                    case SOLRITOR.Communication.OBEX.ePhoneNumberType.PREF:
                        this.Number = avCard.PhoneNumbers[i].PhoneNumber;
                        break;
                }
            }

            return res;
        }
        

        public uint CallID
        {
            get
            {
                return this.callIDField;
            }
            set
            {
                if ((this.callIDField.Equals(value) != true))
                {
                    this.callIDField = value;
                    this.OnPropertyChanged("CallID");
                }
            }
        }

        public string Tag
        {
            get
            {
                return this.tagField;
            }
            set
            {
                if ((this.tagField != null))
                {
                    if ((tagField.Equals(value) != true))
                    {
                        this.tagField = value;
                        this.OnPropertyChanged("Tag");
                    }
                }
                else
                {
                    this.tagField = value;
                    this.OnPropertyChanged("Tag");
                }
            }
        }

        public long LastCallDate
        {
            get
            {
                return this.lastCallDateField;
            }
            set
            {
                if ((this.lastCallDateField.Equals(value) != true))
                {
                    this.lastCallDateField = value;
                    this.OnPropertyChanged("LastCallDate");
                }
            }
        }

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                if ((this.nameField != null))
                {
                    if ((nameField.Equals(value) != true))
                    {
                        this.nameField = value;
                        this.OnPropertyChanged("Name");
                    }
                }
                else
                {
                    this.nameField = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        public string Number
        {
            get
            {
                return this.numberField;
            }
            set
            {
                if ((this.numberField != null))
                {
                    if ((numberField.Equals(value) != true))
                    {
                        this.numberField = value;
                        this.OnPropertyChanged("Number");
                    }
                }
                else
                {
                    this.numberField = value;
                    this.OnPropertyChanged("Number");
                }
            }
        }

        public int Duration
        {
            get
            {
                return this.durationField;
            }
            set
            {
                if ((this.durationField.Equals(value) != true))
                {
                    this.durationField = value;
                    this.OnPropertyChanged("Duration");
                }
            }
        }

        public int CallsCount
        {
            get
            {
                return this.callsCountField;
            }
            set
            {
                if ((this.callsCountField.Equals(value) != true))
                {
                    this.callsCountField = value;
                    this.OnPropertyChanged("CallsCount");
                }
            }
        }

        public int Channel
        {
            get
            {
                return this.channelField;
            }
            set
            {
                if ((this.channelField.Equals(value) != true))
                {
                    this.channelField = value;
                    this.OnPropertyChanged("Channel");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SIMContact : EntityBase<SIMContact>
    {
        private int sIMIDField;
        private string fullNameField;

        private string phoneNumberField;

        public bool GetFromvCard(SOLRITOR.Communication.OBEX.cVCard avCard)
        {
            bool res = true;
            this.FullName = avCard.FormattedName;
            int id; if (Int32.TryParse(avCard.LUID, out id)) this.SIMID = id;
  
            int i; for (i = 0; i < avCard.PhoneNumbers.Count; i++)
            {
                switch (avCard.PhoneNumbers[i].PhoneNumberType)
                {
                    case SOLRITOR.Communication.OBEX.ePhoneNumberType.CELL:
                        this.PhoneNumber  = avCard.PhoneNumbers[i].PhoneNumber;
                        break;
                }
            }
                    
            return res;
        }

        public int SIMID
        {
            get
            {
                return this.sIMIDField;
            }
            set
            {
                if ((this.sIMIDField.Equals(value) != true))
                {
                    this.sIMIDField = value;
                    this.OnPropertyChanged("SIMID");
                }
            }
        }

        public string FullName
        {
            get
            {
                return this.fullNameField;
            }
            set
            {
                if ((this.fullNameField != null))
                {
                    if ((fullNameField.Equals(value) != true))
                    {
                        this.fullNameField = value;
                        this.OnPropertyChanged("FullName");
                    }
                }
                else
                {
                    this.fullNameField = value;
                    this.OnPropertyChanged("FullName");
                }
            }
        }

        public string PhoneNumber
        {
            get
            {
                return this.phoneNumberField;
            }
            set
            {
                if ((this.phoneNumberField != null))
                {
                    if ((phoneNumberField.Equals(value) != true))
                    {
                        this.phoneNumberField = value;
                        this.OnPropertyChanged("PhoneNumber");
                    }
                }
                else
                {
                    this.phoneNumberField = value;
                    this.OnPropertyChanged("PhoneNumber");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DemoContact : EntityBase<DemoContact>
    {
        private Int32 lUIDField;

        private string fullNameField;

        private string firstNameField;

        private string lastNameField;

        private string phoneBusinessField;

        private string phoneHomeField;

        private string phoneMobileField;

        private Int32 ringToneField;

        private int statusFlagsField;

        public bool GetFromvCard(SOLRITOR.Communication.OBEX.cVCard avCard)
        {
            bool res;
            res = true;

            this.FullName = avCard.FormattedName;
            this.FirstName = avCard.FirstName;
            this.LastName = avCard.LastName;
            this.RingTone = avCard.RingTone;
            string composedName = cHelperMethods.ComposeFormatedName(this.FirstName, this.LastName, SOLRITOR.Communication.OBEX.eFormatedNameOrder.PreferSurnameLast);
            if (composedName.Length > 0) this.FullName = composedName;

            int id; if (Int32.TryParse(avCard.LUID, out id)) this.LUID = id;

            int i; for (i = 0; i < avCard.PhoneNumbers.Count; i++)
             {
                 switch (avCard.PhoneNumbers[i].PhoneNumberType)
                 {
                     case SOLRITOR.Communication.OBEX.ePhoneNumberType.WORK:
                         this.PhoneBusiness = avCard.PhoneNumbers[i].PhoneNumber;
                         break;
                     case SOLRITOR.Communication.OBEX.ePhoneNumberType.HOME:
                         this.PhoneHome = avCard.PhoneNumbers[i].PhoneNumber;
                         break;
                     case SOLRITOR.Communication.OBEX.ePhoneNumberType.CELL:
                         this.PhoneMobile = avCard.PhoneNumbers[i].PhoneNumber;
                         break;
                 }
             }

             return res;
        }

        public Int32 LUID
        {
            get
            {
                return this.lUIDField;
            }
            set
            {
                if ((this.lUIDField.Equals(value) != true))
                {
                    this.lUIDField = value;
                    this.OnPropertyChanged("LUID");
                }
            }
        }

        public string FullName
        {
            get
            {
                return this.fullNameField;
            }
            set
            {
                if ((this.fullNameField != null))
                {
                    if ((fullNameField.Equals(value) != true))
                    {
                        this.fullNameField = value;
                        this.OnPropertyChanged("FullName");
                    }
                }
                else
                {
                    this.fullNameField = value;
                    this.OnPropertyChanged("FullName");
                }
            }
        }

        public string FirstName
        {
            get
            {
                return this.firstNameField;
            }
            set
            {
                if ((this.firstNameField != null))
                {
                    if ((firstNameField.Equals(value) != true))
                    {
                        this.firstNameField = value;
                        this.OnPropertyChanged("FirstName");
                    }
                }
                else
                {
                    this.firstNameField = value;
                    this.OnPropertyChanged("FirstName");
                }
            }
        }

        public string LastName
        {
            get
            {
                return this.lastNameField;
            }
            set
            {
                if ((this.lastNameField != null))
                {
                    if ((lastNameField.Equals(value) != true))
                    {
                        this.lastNameField = value;
                        this.OnPropertyChanged("LastName");
                    }
                }
                else
                {
                    this.lastNameField = value;
                    this.OnPropertyChanged("LastName");
                }
            }
        }

        public string PhoneBusiness
        {
            get
            {
                return this.phoneBusinessField;
            }
            set
            {
                if ((this.phoneBusinessField != null))
                {
                    if ((phoneBusinessField.Equals(value) != true))
                    {
                        this.phoneBusinessField = value;
                        this.OnPropertyChanged("PhoneBusiness");
                    }
                }
                else
                {
                    this.phoneBusinessField = value;
                    this.OnPropertyChanged("PhoneBusiness");
                }
            }
        }

        public string PhoneHome
        {
            get
            {
                return this.phoneHomeField;
            }
            set
            {
                if ((this.phoneHomeField != null))
                {
                    if ((phoneHomeField.Equals(value) != true))
                    {
                        this.phoneHomeField = value;
                        this.OnPropertyChanged("PhoneHome");
                    }
                }
                else
                {
                    this.phoneHomeField = value;
                    this.OnPropertyChanged("PhoneHome");
                }
            }
        }

        public string PhoneMobile
        {
            get
            {
                return this.phoneMobileField;
            }
            set
            {
                if ((this.phoneMobileField != null))
                {
                    if ((phoneMobileField.Equals(value) != true))
                    {
                        this.phoneMobileField = value;
                        this.OnPropertyChanged("PhoneMobile");
                    }
                }
                else
                {
                    this.phoneMobileField = value;
                    this.OnPropertyChanged("PhoneMobile");
                }
            }
        }

        public Int32 RingTone
        {
            get
            {
                return this.ringToneField;
            }
            set
            {
                if ((this.ringToneField.Equals(value) != true))
                {
                    this.ringToneField = value;
                    this.OnPropertyChanged("RingTone");
                }
            }
        }

        public int StatusFlags
        {
            get
            {
                return this.statusFlagsField;
            }
            set
            {
                if ((this.statusFlagsField.Equals(value) != true))
                {
                    this.statusFlagsField = value;
                    this.OnPropertyChanged("StatusFlags");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DemoContactWithLine : EntityBase<DemoContactWithLine>
    {
        
        private Int32 lUIDField;
        
        private string fullNameField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string phoneBusinessField;
        
        private string phoneHomeField;
        
        private string phoneMobileField;
        
        private Int32 ringToneField;
        
        private int statusFlagsField;
        
        private int phoneBusinessLineField;
        
        private int phoneHomeLineField;
        
        private int phoneMobileLineField;


        public bool GetFromvCard(SOLRITOR.Communication.OBEX.cVCard avCard)
        {

            bool res;
            res = true;
            this.FullName = avCard.FormattedName;
            this.FirstName = avCard.FirstName;
            this.LastName = avCard.LastName;
            this.RingTone = avCard.RingTone;
            string composedName = cHelperMethods.ComposeFormatedName(this.FirstName, this.LastName, SOLRITOR.Communication.OBEX.eFormatedNameOrder.PreferSurnameLast);
            if (composedName.Length > 0) this.FullName = composedName;

            int id; if (Int32.TryParse(avCard.LUID, out id)) this.LUID = id;

            int i; for (i = 0; i < avCard.PhoneNumbers.Count; i++)
            {
                switch (avCard.PhoneNumbers[i].PhoneNumberType)
                {
                    case SOLRITOR.Communication.OBEX.ePhoneNumberType.WORK:
                        this.PhoneBusiness = avCard.PhoneNumbers[i].PhoneNumber;
                        break;
                    case SOLRITOR.Communication.OBEX.ePhoneNumberType.HOME:
                        this.PhoneHome = avCard.PhoneNumbers[i].PhoneNumber; 
                        break;
                    case SOLRITOR.Communication.OBEX.ePhoneNumberType.CELL:
                        this.PhoneMobile = avCard.PhoneNumbers[i].PhoneNumber;
                        break;
                }
            }

            return res;
        }

        public Int32 LUID
        {
            get
            {
                return this.lUIDField;
            }
            set
            {
                if ((this.lUIDField.Equals(value) != true))
                {
                    this.lUIDField = value;
                    this.OnPropertyChanged("LUID");
                }
            }
        }
        
        public string FullName
        {
            get
            {
                return this.fullNameField;
            }
            set
            {
                if ((this.fullNameField != null))
                {
                    if ((fullNameField.Equals(value) != true))
                    {
                        this.fullNameField = value;
                        this.OnPropertyChanged("FullName");
                    }
                }
                else
                {
                    this.fullNameField = value;
                    this.OnPropertyChanged("FullName");
                }
            }
        }
        
        public string FirstName
        {
            get
            {
                return this.firstNameField;
            }
            set
            {
                if ((this.firstNameField != null))
                {
                    if ((firstNameField.Equals(value) != true))
                    {
                        this.firstNameField = value;
                        this.OnPropertyChanged("FirstName");
                    }
                }
                else
                {
                    this.firstNameField = value;
                    this.OnPropertyChanged("FirstName");
                }
            }
        }
        
        public string LastName
        {
            get
            {
                return this.lastNameField;
            }
            set
            {
                if ((this.lastNameField != null))
                {
                    if ((lastNameField.Equals(value) != true))
                    {
                        this.lastNameField = value;
                        this.OnPropertyChanged("LastName");
                    }
                }
                else
                {
                    this.lastNameField = value;
                    this.OnPropertyChanged("LastName");
                }
            }
        }
        
        public string PhoneBusiness
        {
            get
            {
                return this.phoneBusinessField;
            }
            set
            {
                if ((this.phoneBusinessField != null))
                {
                    if ((phoneBusinessField.Equals(value) != true))
                    {
                        this.phoneBusinessField = value;
                        this.OnPropertyChanged("PhoneBusiness");
                    }
                }
                else
                {
                    this.phoneBusinessField = value;
                    this.OnPropertyChanged("PhoneBusiness");
                }
            }
        }
        
        public string PhoneHome
        {
            get
            {
                return this.phoneHomeField;
            }
            set
            {
                if ((this.phoneHomeField != null))
                {
                    if ((phoneHomeField.Equals(value) != true))
                    {
                        this.phoneHomeField = value;
                        this.OnPropertyChanged("PhoneHome");
                    }
                }
                else
                {
                    this.phoneHomeField = value;
                    this.OnPropertyChanged("PhoneHome");
                }
            }
        }
        
        public string PhoneMobile
        {
            get
            {
                return this.phoneMobileField;
            }
            set
            {
                if ((this.phoneMobileField != null))
                {
                    if ((phoneMobileField.Equals(value) != true))
                    {
                        this.phoneMobileField = value;
                        this.OnPropertyChanged("PhoneMobile");
                    }
                }
                else
                {
                    this.phoneMobileField = value;
                    this.OnPropertyChanged("PhoneMobile");
                }
            }
        }
        
        public Int32 RingTone
        {
            get
            {
                return this.ringToneField;
            }
            set
            {
                if ((this.ringToneField.Equals(value) != true))
                {
                    this.ringToneField = value;
                    this.OnPropertyChanged("RingTone");
                }
            }
        }
        
        public int StatusFlags
        {
            get
            {
                return this.statusFlagsField;
            }
            set
            {
                if ((this.statusFlagsField.Equals(value) != true))
                {
                    this.statusFlagsField = value;
                    this.OnPropertyChanged("StatusFlags");
                }
            }
        }
        
        public int PhoneBusinessLine
        {
            get
            {
                return this.phoneBusinessLineField;
            }
            set
            {
                if ((this.phoneBusinessLineField.Equals(value) != true))
                {
                    this.phoneBusinessLineField = value;
                    this.OnPropertyChanged("PhoneBusinessLine");
                }                
            }
        }
        
        public int PhoneHomeLine
        {
            get
            {
                return this.phoneHomeLineField;
            }
            set
            {
                if ((this.phoneHomeLineField.Equals(value) != true))
                {
                    this.phoneHomeLineField = value;
                    this.OnPropertyChanged("PhoneHomeLine");
                }                
            }
        }
        
        public int PhoneMobileLine
        {
            get
            {
                return this.phoneMobileLineField;
            }
            set
            {
                if ((this.phoneMobileLineField.Equals(value) != true))
                {
                    this.phoneMobileLineField = value;
                    this.OnPropertyChanged("PhoneMobileLine");
                }                
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Contacts : EntityBase<Contacts>
    {
        
        private System.Collections.Generic.List<DemoContact> contactField;
        
        [System.Xml.Serialization.XmlElementAttribute("Contact")]
        public System.Collections.Generic.List<DemoContact> ContactList
        {
            get
            {
                if ((this.contactField == null))
                {
                    this.contactField = new System.Collections.Generic.List<DemoContact>();
                }

                return this.contactField;
            }
            set
            {
                if ((this.contactField != null))
                {
                    if ((contactField.Equals(value) != true))
                    {
                        this.contactField = value;
                        this.OnPropertyChanged("Contact");
                    }
                }
                else
                {
                    this.contactField = value;
                    this.OnPropertyChanged("Contact");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ContactsWithLine : EntityBase<ContactsWithLine>
    {
        private System.Collections.Generic.List<DemoContactWithLine> demoContactWithLineField;
        
        [System.Xml.Serialization.XmlElementAttribute("DemoContactWithLine")]
        public System.Collections.Generic.List<DemoContactWithLine> ContactWithLineList
        {
            get
            {
                if ((this.demoContactWithLineField == null))
                {
                    this.demoContactWithLineField = new System.Collections.Generic.List<DemoContactWithLine>();
                }

                return this.demoContactWithLineField;
            }
            set
            {
                if ((this.demoContactWithLineField != null))
                {
                    if ((demoContactWithLineField.Equals(value) != true))
                    {
                        this.demoContactWithLineField = value;
                        this.OnPropertyChanged("DemoContactWithLine");
                    }
                }
                else
                {
                    this.demoContactWithLineField = value;
                    this.OnPropertyChanged("DemoContactWithLine");
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SIMContacts : EntityBase<SIMContacts>
    {
        private System.Collections.Generic.List<SIMContact> sIMContactField;
        
        [System.Xml.Serialization.XmlElementAttribute("SIMContact")]
        public System.Collections.Generic.List<SIMContact> SIMContactList
        {
            get
            {
                if ((this.sIMContactField == null))
                {
                    this.sIMContactField = new System.Collections.Generic.List<SIMContact>();
                }

                return this.sIMContactField;
            }
            set
            {
                if ((this.sIMContactField != null))
                {
                    if ((sIMContactField.Equals(value) != true))
                    {
                        this.sIMContactField = value;
                        this.OnPropertyChanged("SIMContact");
                    }
                }
                else
                {
                    this.sIMContactField = value;
                    this.OnPropertyChanged("SIMContact");
                }
            }
        }
    }

    /// <summary>
    /// Helper methods for complex-structures
    /// </summary>
    public class cHelperMethods
    {
        /// <summary>
        /// Order of formated name composition
        /// </summary>
        static public System.String ComposeFormatedName(
            System.String FirstName,
            System.String LastName,
            SOLRITOR.Communication.OBEX.eFormatedNameOrder Order
            )
        {
            System.String res = "";
            try
            {
                switch (Order)
                {
                    case SOLRITOR.Communication.OBEX.eFormatedNameOrder.PreferSurnameLast:
                        res = LastName + ", " + FirstName;
                        break;
                    case SOLRITOR.Communication.OBEX.eFormatedNameOrder.Default:
                    default:
                        res = FirstName + ' ' + LastName;
                        break;
                }
                res = res.Trim();
                if (res.Length > 0)
                {
                    if (res[0].Equals(','))
                    {
                        res = res.Substring(1);
                        res = res.Trim();
                    }
                    if (res.Length > 0 && res[res.Length - 1].Equals(','))
                    {
                        System.String vs = res;
                        try
                        {
                            res = res.Substring(0, res.Length - 1);
                        }
                        catch (System.Exception)
                        {
                            res = vs;
                        }
                        res = res.Trim();
                    }
                }

            }
            catch (System.Exception Ex)
            {
                System.Diagnostics.Trace.WriteLine(res + " : " + Ex.ToString());
                res = "";
            }


            return res;
        }

    }



    public class sPhoneBookInfo
    {
        /// <summary>
        /// Total records on phonebook
        /// </summary>
        public int TotalRecords;
        /// <summary>
        /// Total records changed from a certain moment
        /// </summary>
        public int TotalChangedRecords;
        /// <summary>
        /// Maximum of records on database
        /// </summary>
        public int MaximumRecords;
        /// <summary>
        /// Current database id
        /// </summary>
        public string DatabaseID;
        /// <summary>
        /// Incomming call log is available
        /// </summary>
        public bool IncommingCallLog;
        /// <summary>
        /// Outgoing call log is available
        /// </summary>
        public bool OutgoingCallLog;
        /// <summary>
        /// Missed call log is available
        /// </summary>
        public bool MissedCallLog;
    }

    public enum eDemoContactStatusFlag
    {
        Void = 255,
        
        NoChange = 0,
        
        Change = 2,
    }
}
