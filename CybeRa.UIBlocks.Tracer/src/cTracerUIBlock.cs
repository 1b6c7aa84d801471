using System;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using System.Windows.Forms;
using CybeRa.UIBlocks.Tracer.Properties;
using System.Drawing;
using CybeRa.UIBlocks.Tracer.Forms;
using SOLRITOR.Communication.Interfaces;

namespace CybeRa.UIBlocks.Tracer
{
    /// <summary>
    /// UIBlock pro zobrazovani trace zprav rozharaniho zarizeni
    /// </summary>
    public class cTracerUIBlock : cUIWindowDevice
    {
        /// <summary>
        /// Created lazily by showForm and recreated after the window is disposed; Stop closes
        /// whatever instance is held here.
        /// </summary>
        FTracer tForm;

        /// <summary>
        /// Menu polozky
        /// </summary>
        cMenuItemList menuItemList;
        /// <summary>
        /// Interface na aplikacni okno
        /// </summary>
        iApplicationFrameInterface appFrameInterface;

        /// <summary>
        /// Konfigurace pro ukladani parametru
        /// </summary>
        iConfigurationAPP configuration;

        /// <summary>
        /// Rozhrani, ktera je potreba k chodu block
        /// </summary>
        private readonly string[] REQUIRED_INTERFACE_NAMES = new string[]{"iApplicationFrameInterface",  
                                                                          "iConfigurationAPP"}; 
        /// <summary>
        /// Konstruktor UI bloku
        /// </summary>
        public cTracerUIBlock()
        {
        }



        /// <summary>
        /// Pole s nazvama rozhrani, ktera potrebuje UIBLock pro sve fuknce
        /// </summary>
        public override string[] RequiredInterfaceNames
        {
            // The host supplies each named interface through SetRequestedInterface before the
            // block is used.
            get { return REQUIRED_INTERFACE_NAMES; }
        }



        /// <summary>
        /// Je block pricipraven pro inicializaci(rozhrani a zarizeni nastaveno)
        /// </summary>
        public override bool Ready
        {
            get
            {
                // Both conditions are required: the menu needs the frame interface, and the form
                // reads traces only from a library that implements iTrace.
                return appFrameInterface != null &&
                       device.CommunicationLibrary is iTrace;
            }
        }



        /// <summary>
        /// Nazev UIBloku
        /// </summary>
        public override string Name
        {
            get { return "Tracer"; }
        }




        /// <summary>
        /// Nastav rhani pozadovane UIBlockem
        /// </summary>
        /// <param name="_interface">Null abo objekt s pozadovanym rozhranim</param>
        public override void SetRequestedInterface(object _interface)
        {
            //Kontrola parametru
            if (_interface == null)
            {
                // A null argument is rejected outright instead of being silently ignored.
                throw new ArgumentNullException();
            }

            //Rozhrani na aplikacni okno
            if (_interface is iApplicationFrameInterface)
            {
                // One object may implement both interfaces, so both checks below run independently
                // rather than as else-if.
                appFrameInterface = _interface as iApplicationFrameInterface;
                // The menu is built only once the frame is known, because its initial visibility
                // comes from appFrameInterface.ShowTracer.
                appFrameInterface.ParamsChanged += new EventHandler(appFrameInterface_ParamsChanged);

                //Menu
                menuItemList = new cMenuItemList();
                menuItemList.Add(new cMenuItem(
                    null, eMenuType.MAINFORM_DEVICE, eMenuItemPriority.TOP, Icon.FromHandle(Resources.bug1.GetHicon()),
                    "Tracer", new dMenuItemClick(this.showForm), this));

                // Index 0 is the single item added just above.
                menuItemList[0].Visible = appFrameInterface.ShowTracer;
            }

            //Rozhrani na konfiguraci aplikace
            if (_interface is iConfigurationAPP)
            {
                configuration = _interface as iConfigurationAPP;
            }
        }


        /// <summary>
        /// Nastaveni viditle menu polozky od frame aplikace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void appFrameInterface_ParamsChanged(object sender, EventArgs e)
        {
            // Relies on menuItemList existing, which holds because the handler is attached in the
            // same block that creates the list.
            foreach (cMenuItem menuItem in menuItemList)
            {
                menuItem.Visible = appFrameInterface.ShowTracer;
            }
        }



        /// <summary>
        /// Tato metoda se zavola, pokud chce nadrazeny objekt spustit submodul
        /// </summary>
        public override void Start()
        {
            // Registers the tracer file path parameter, defaulting to the application start
            // folder; configuration must already be set, or this throws.
            configuration.RegisterInvisibleParameter("TRACER", "FILE", 1, eParameterType.String, Application.StartupPath);      
        }


        /// <summary>
        /// Tato metoda se zavola, pokud chce nadrazeny objekt zastavit submodul
        /// </summary>
        public override void Stop()
        {
            // tForm may be null or already disposed if the window was never opened or was closed
            // by the user.
            appFrameInterface.CloseForm(tForm);
        }



        /// <summary>
        /// Pole menu polozek, ktere UIBlock pozaduje
        /// </summary>
        public override cMenuItemList MenuItemList
        {
            get { return menuItemList; }
        }


        /// <summary>
        /// Zobraz okno traceru
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_e"></param>
        protected override void showForm(object _sender, cMenuItemClickEventArgs _e)
        {
            //Zobraz nebo vytvor okno traceru
            if (tForm == null ||
                tForm.IsDisposed)
            {
                // The frame calls back into createForm, which also assigns tForm; the cast result
                // is assigned again here.
                tForm = appFrameInterface.CreateForm(createForm) as FTracer;
            }
            //Zobraz okno
            appFrameInterface.ShowForm(tForm);
        }



        /// <summary>
        /// Vytvor okno
        /// </summary>
        /// <returns></returns>
        private Form createForm()
        {
            // Log files go to a Tracer subfolder of the device data store directory.
            return tForm = new FTracer(device, configuration, device.DataStoreDirectory + "\\Tracer");
        }



        /// <summary>
        /// Vytvori usercontrol jehoz tovarna je tato trida
        /// spolecně se s ni startuje UserContorl z tohoto metoda nepredpokladana, protoze puvodne
        /// je urcen pro vice oken jdoen usercontrol.
        /// </summary>
        /// <returns>null</returns>
        protected override cCybeRaUserControl createUserControl()
        {
            // This block works through its own window only, so no user control is created.
            return null;
        }     
    }
}
