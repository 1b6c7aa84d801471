/*
 * A user control row shows, for one package type, the value found on the connected unit next to
 * the value chosen for installation, with an icon telling whether they match. The constructor
 * picks the caption by package type and then calls loadValues. loadValues reads the shared data
 * store singleton (hardware identifiers, language and audio menu lists, selected packages) and
 * fills both labels and the icon. Clicking the link or its panel opens a configuration dialog for
 * the same type. On OK the row reloads, and it raises PackageChanged if the dialog reports a
 * change, so the owner can refresh dependent rows.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UpdateTool.PackageObjectLibrary;
using UpdateTool.Forms.Properties;
using SOLRITOR.Communication.OBEX;

namespace UpdateTool.Forms.EasyForms
{
    public class UC_EasyUpdate : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label L_CurrentValue;
        private System.Windows.Forms.Label L_Name;
        private System.Windows.Forms.PictureBox PB_StateIcon;
        private System.Windows.Forms.Panel P_NewValue;
        private System.Windows.Forms.LinkLabel LL_NewValue;

        /// <summary>
        /// Signature of the change notification; the argument is always this row's own package
        /// type, so one handler can serve several rows.
        /// </summary>
        public delegate void dPackageChanged(ePackageType _type);
        /// <summary>
        /// Raised only from newValueClick, after the dialog returned OK and its own PackageChanged
        /// flag is true.
        /// </summary>
        public event dPackageChanged PackageChanged;

        /// <summary>
        /// These captions are read from the resource reader once, when the instance is created, so
        /// later text changes in the reader do not reach an existing row.
        /// </summary>
        private string CURRENT_PARAMETER_VALUE = cResourceReader.Instance.GetText("UT0213");
        /// <summary>
        /// Shown when a value exists but is blank, for example an empty firmware value or an empty
        /// module version.
        /// </summary>
        private string EMPTY_PARAMETER_VALUE = cResourceReader.Instance.GetText("UT0401");
        /// <summary>
        /// Shown when an identifier is missing or a selected package carries no version; two
        /// unknown sides still compare equal and give the accept icon.
        /// </summary>
        private string UNKNOWN_PARAMETER_VALUE = cResourceReader.Instance.GetText("UT0402");

        //Settings for languages
        private int MAXIMUM_ISO_ON_LINE = 8;
        /// <summary>
        /// Checked on every click; setting it to false makes the link and panel inert without
        /// disabling or hiding them.
        /// </summary>
        public bool ConfigurationEnabled = true;
        private ePackageType packageType;
        /// <summary>
        /// InitializeComponent must run before the switch because it creates the labels the switch
        /// writes to; LANGUAGE and LANGUAGEPACK share one caption, and any other type keeps the
        /// designer text.
        /// </summary>
        public UC_EasyUpdate(ePackageType _packageType)
        {
            InitializeComponent();
            packageType = _packageType;
            switch (packageType)
            {
                case ePackageType.LANGUAGE:
                case ePackageType.LANGUAGEPACK:
                    L_Name.Text = cResourceReader.Instance.GetText("UT0418");
                    break;
                case ePackageType.FIRMWARE:
                    L_Name.Text = cResourceReader.Instance.GetText("UT0417");
                    break;
                case ePackageType.HARDWARE:
                    L_Name.Text = cResourceReader.Instance.GetText("UT0416");
                    break;
                case ePackageType.GSMNETWORKCFG:
                    L_Name.Text = cResourceReader.Instance.GetText("JT_UT_GSMCFG");
                    break;
                case ePackageType.VOICEMENU:
                    L_Name.Text = cResourceReader.Instance.GetText("JT_UT_AudioMenu");
                    break;
                case ePackageType.GSMMODULEFW:
                    L_Name.Text = cResourceReader.Instance.GetText("JT_GSM_MODULE_FIRMWARE");
                    break;
                case ePackageType.EXTERNALLIBRARY:
                    L_Name.Text = cResourceReader.Instance.GetText("JT_EXTERNAL_LIBRARY");
                    break;
            }

            // Top docking lets several rows added to one parent stack vertically without explicit
            // positions.
            this.Dock = DockStyle.Top;

            // The designer placeholder texts are cleared first, so a type that loadValues does not
            // handle shows empty labels instead of control names.
            L_CurrentValue.Text = "";
            LL_NewValue.Text = "";
            loadValues();
        }

        /// <summary>
        /// Standard designer disposal; components stays null here, so only the base class releases
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout; the panel and the link inside it both get click handlers because the
        /// link fills the panel and either one may receive the click.
        /// </summary>
        private void InitializeComponent()
        {
            this.L_CurrentValue = new System.Windows.Forms.Label();
            this.L_Name = new System.Windows.Forms.Label();
            this.PB_StateIcon = new System.Windows.Forms.PictureBox();
            this.P_NewValue = new System.Windows.Forms.Panel();
            this.LL_NewValue = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.PB_StateIcon)).BeginInit();
            this.P_NewValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // L_CurrentValue
            // 
            this.L_CurrentValue.Location = new System.Drawing.Point(138, 11);
            this.L_CurrentValue.Name = "L_CurrentValue";
            this.L_CurrentValue.Size = new System.Drawing.Size(237, 36);
            this.L_CurrentValue.TabIndex = 5;
            this.L_CurrentValue.Text = "L_CurrentValue";
            // 
            // L_Name
            // 
            this.L_Name.Location = new System.Drawing.Point(3, 11);
            this.L_Name.Name = "L_Name";
            this.L_Name.Size = new System.Drawing.Size(129, 36);
            this.L_Name.TabIndex = 3;
            this.L_Name.Text = "L_Name";
            // 
            // PB_StateIcon
            // 
            this.PB_StateIcon.Location = new System.Drawing.Point(380, 13);
            this.PB_StateIcon.Name = "PB_StateIcon";
            this.PB_StateIcon.Size = new System.Drawing.Size(16, 16);
            this.PB_StateIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_StateIcon.TabIndex = 6;
            this.PB_StateIcon.TabStop = false;
            // 
            // P_NewValue
            // 
            this.P_NewValue.Controls.Add(this.LL_NewValue);
            this.P_NewValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.P_NewValue.Location = new System.Drawing.Point(400, 13);
            this.P_NewValue.Name = "P_NewValue";
            this.P_NewValue.Size = new System.Drawing.Size(242, 34);
            this.P_NewValue.TabIndex = 7;
            this.P_NewValue.Click += new System.EventHandler(this.P_NewValue_Click);
            // 
            // LL_NewValue
            // 
            this.LL_NewValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LL_NewValue.LinkColor = System.Drawing.Color.Blue;
            this.LL_NewValue.Location = new System.Drawing.Point(0, 0);
            this.LL_NewValue.Name = "LL_NewValue";
            this.LL_NewValue.Size = new System.Drawing.Size(242, 34);
            this.LL_NewValue.TabIndex = 1;
            this.LL_NewValue.TabStop = true;
            this.LL_NewValue.Text = "LL_NewValue";
            this.LL_NewValue.VisitedLinkColor = System.Drawing.Color.Blue;
            this.LL_NewValue.Click += new System.EventHandler(this.LL_NewValue_Click);
            // 
            // UC_EasyUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.L_CurrentValue);
            this.Controls.Add(this.L_Name);
            this.Controls.Add(this.P_NewValue);
            this.Controls.Add(this.PB_StateIcon);
            this.Name = "UC_EasyUpdate";
            this.Size = new System.Drawing.Size(645, 54);
            this.Load += new System.EventHandler(this.UC_EasyUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PB_StateIcon)).EndInit();
            this.P_NewValue.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Shared click path: it opens the modal dialog and, after OK, refreshes this row before
        /// notifying listeners, so handlers see the updated labels.
        /// </summary>
        private void newValueClick()
        {
            if (!ConfigurationEnabled)
                return;

            // ShowDialog blocks until the dialog closes; the dialog is expected to write its
            // choice into the data store that loadValues reads next.
            FEasySoftwareConfiguration f = new FEasySoftwareConfiguration(packageType);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The reload runs on every OK, even when the dialog reports no package change.
                loadValues();
                // The null check skips the raise when nobody subscribed, which would otherwise
                // throw.
                if (PackageChanged != null)
                {
                    if (f.PackageChanged)
                    {
                        PackageChanged(packageType);
                    }
                }
            }
        }
        private void LL_NewValue_Click(object sender, EventArgs e)
        {
            newValueClick();
        }
        private void P_NewValue_Click(object sender, EventArgs e)
        {
            newValueClick();
        }

        /// <summary>
        /// Routes to the same dialog path as the link and the panel.
        /// </summary>
        private void SB_Select_Click(object sender, EventArgs e)
        {
            newValueClick();
        }
        /// <summary>
        /// Sorts the caller's list in place with the default comparer, then joins with commas and
        /// no spaces, e.g. ["fr","de"] gives "de,fr"; an empty list gives "".
        /// </summary>
        private string printAudioMenuList(ArrayList al)
        {
            string retVal = "";
            al.Sort();
            foreach (object o in al)
            {
                retVal += (retVal.Length == 0 ? "" : ",") + o.ToString();
            }
            return retVal;
        }
		/// <summary>
		/// For each type it builds a current string and a target string, shows them, and picks the
		/// icon from a case-insensitive equality check. The three locals swap roles between cases,
		/// so the label each one is assigned to is the reliable guide.
		/// </summary>
		private void loadValues()
		{
			string currentVal;
			string installeVal;
			string nullValue;

			switch (packageType)
			{
                case ePackageType.HARDWARE:
                    // The current value comes from the hardware identifiers; a missing identifier
                    // shows the unknown text.
                    nullValue = (cDataStore.Instance.HwIdentificators[eIdentId.JCG_VEH_ELECTRIC_OREA_CODE] == null ? UNKNOWN_PARAMETER_VALUE : cDataStore.Instance.HwIdentificators[eIdentId.JCG_VEH_ELECTRIC_OREA_CODE].Value2Show);
                    // The || short-circuit keeps index [0] from being read when nothing is
                    // selected; in that case, or when the package lacks the identifier, the target
                    // equals the current value and the icon shows accept.
                    if (cDataStore.Instance.SelectedPackages[packageType].Count == 0 || cDataStore.Instance.SelectedPackages[packageType][0].Identificators[eIdentId.JCG_VEH_ELECTRIC_OREA_CODE] == null)
                    {
                        installeVal = nullValue;
                    }
                    else
                    {
                        installeVal = cDataStore.Instance.SelectedPackages[packageType][0].Identificators[eIdentId.JCG_VEH_ELECTRIC_OREA_CODE].Value2Show;
                    }

                    L_CurrentValue.Text = nullValue;
                    LL_NewValue.Text = installeVal;

                    if (nullValue.ToUpper() == installeVal.ToUpper())
                    {
                        PB_StateIcon.Image = Resources.accept;
                    }
                    else
                    {
                        PB_StateIcon.Image = Resources.will_be_updated;
                    }

					break;

                case ePackageType.FIRMWARE:
					// A blank firmware value on the unit is replaced by the empty-value text
					// before any comparison.
					currentVal = cDataStore.Instance.HwIdentificators.GetFirmwareValue();
					if (currentVal.Length == 0)
						currentVal = EMPTY_PARAMETER_VALUE;

					installeVal = ""; 
					if (cDataStore.Instance.SelectedPackages[packageType].Count !=0)
					{
						installeVal = cDataStore.Instance.SelectedPackages[packageType][0].Identificators.GetFirmwareValue();
					}
					// With no selected package, or one without a firmware value, the target falls
					// back to the current value, so the row reports no update.
					if (installeVal.Length==0)
						installeVal = currentVal;

					L_CurrentValue.Text = currentVal;
					LL_NewValue.Text = installeVal;

                    if (currentVal.ToUpper() == installeVal.ToUpper())
                    {
                        PB_StateIcon.Image = Resources.accept;
                    }
                    else
                    {
                        PB_StateIcon.Image = Resources.will_be_updated;
                    }
					break;

                // Builds two comma lists from the unit's languages: every ISO code (the text shown
                // as current) and only those stored in FLASH. For en in FLASH and de elsewhere,
                // this gives "en,de" and "en".
                case ePackageType.LANGUAGE:
                    if (cDataStore.Instance.Languages == null)
                    {
                        installeVal = this.UNKNOWN_PARAMETER_VALUE;
                        currentVal = "";
                    }
                    else
                    {
                        installeVal = "";
                        currentVal = "";
                        foreach (cVLang item in cDataStore.Instance.Languages)
                        {
                            installeVal += (installeVal.Length == 0 ? "" : ",") + item.ISO;
                            if (item.Location == SOLRITOR.Communication.OBEX.eLangMemoryLocation.FLASH)
                            {
                                currentVal += (currentVal.Length == 0 ? "" : ",") + item.ISO;
                            }
                        }
                    }
                    
                    // The target starts from the FLASH list when no firmware is selected;
                    // otherwise it starts from the selected firmware's language identifier, or
                    // stays empty if that identifier is absent.
                    nullValue = "";
                    if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count==0)
                    {
                        nullValue = currentVal;
                    }
                    else
                    {
                        if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE][0].Identificators[eIdentId.JCG_VEH_INS_LAN_FUID] != null)
                        {
                            nullValue += cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE][0].Identificators[eIdentId.JCG_VEH_INS_LAN_FUID].Value2Show;
                        }
                    }
                    // Each selected language package that has the identifier appends its raw
                    // Value, not Value2Show, after a comma.
                    foreach(cPackageFile item in cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE])
                    {
                        if (item.Identificators[eIdentId.JCG_VEH_INS_LAN_FUID] != null)
                        {
                            nullValue += (nullValue.Length == 0 ? "" : ",") + string.Format("{0}", ((cIdent)item.Identificators[eIdentId.JCG_VEH_INS_LAN_FUID]).Value);
                        }
                    }

                    if (nullValue.Length == 0)
                        nullValue = EMPTY_PARAMETER_VALUE;
					
					L_CurrentValue.Text = installeVal;
                    LL_NewValue.Text = nullValue;
					
	                // The comparison is order-sensitive, so "en,de" against "de,en" shows
	                // will_be_updated even though the sets match.
	                if (installeVal.ToUpper() == nullValue.ToUpper() )
					{
						PB_StateIcon.Image = Resources.accept;
					}
					else
					{
						PB_StateIcon.Image = Resources.will_be_updated;
					}
					
					break;

				// The current value needs both the communication module identifier and a non-empty
				// version; only then is the version put into the resource template.
				case ePackageType.GSMNETWORKCFG:
                    if (cDataStore.Instance.HwIdentificators[eIdentId.JCG_VEH_COM_MODULE_FUID] == null)
                    {
                        nullValue = UNKNOWN_PARAMETER_VALUE;
                    }
                    else
                    {
                        string version = cDataStore.Instance.HwIdentificators.GetVersion(ePackageType.GSMNETWORKCFG); ;
                        if (version == "")
                        {
                            nullValue = UNKNOWN_PARAMETER_VALUE;
                        }
                        else
                        {
                            nullValue = string.Format(cResourceReader.Instance.GetText("JT_UT_GSMVer"), version);
                        }
                    }

                    // Starts as unknown; with nothing selected it copies the current value, so an
                    // unselected row always shows accept.
                    installeVal = UNKNOWN_PARAMETER_VALUE;

                    if (cDataStore.Instance.SelectedPackages[packageType].Count == 0)
                    {
                        installeVal = nullValue;
                    }
                    else
                    {
                        // A selected package with an empty version shows unknown, which matches
                        // only if the unit side is also unknown.
                        string version = cDataStore.Instance.SelectedPackages[ePackageType.GSMNETWORKCFG][0].Identificators.GetVersion(ePackageType.GSMNETWORKCFG); ;
                        if (version == "")
                        {
                            installeVal = UNKNOWN_PARAMETER_VALUE;
                        }
                        else
                        {
                            installeVal = string.Format(cResourceReader.Instance.GetText("JT_UT_GSMVer"), version);
                        }
                    }

                    L_CurrentValue.Text = nullValue;
                    LL_NewValue.Text = installeVal;

                    if (nullValue.ToUpper() == installeVal.ToUpper())
                    {
                        PB_StateIcon.Image = Resources.accept;
                    }
                    else
                    {
                        PB_StateIcon.Image = Resources.will_be_updated;
                    }

					break;
				// Here installeVal holds the unit's module version, shown as is without a
				// template; a missing identifier gives unknown, and an empty version gives the
				// empty text.
				case ePackageType.GSMMODULEFW:
                    if (cDataStore.Instance.HwIdentificators[eIdentId.JCG_VEH_GSM_FIRMWARE_FUID] == null)
                    {
                        installeVal = UNKNOWN_PARAMETER_VALUE;
                    }
                    else
                    {
                        int iCount = cDataStore.Instance.HwIdentificators.GetUpdateCounter(ePackageType.GSMMODULEFW);
                        string sVersion = cDataStore.Instance.HwIdentificators.GetVersion(ePackageType.GSMMODULEFW);
                        if (sVersion == "")
                        {
                            installeVal = EMPTY_PARAMETER_VALUE;
                        }
                        else
                        {
                            installeVal = string.Format(sVersion);
                        }
                    }

                    // nullValue is the target here: it copies the unit value when nothing is
                    // selected, otherwise it takes the first selected package's version.
                    nullValue = UNKNOWN_PARAMETER_VALUE;

                    if (cDataStore.Instance.SelectedPackages[packageType].Count == 0)
                    {
                        nullValue = installeVal;
                    }
                    else
                    {
                        string version = cDataStore.Instance.SelectedPackages[ePackageType.GSMMODULEFW][0].Identificators.GetVersion(ePackageType.GSMMODULEFW);
                        if (version == "")
                        {
                            nullValue = UNKNOWN_PARAMETER_VALUE;
                        }
                        else
                        {
                            nullValue = string.Format(version);
                        }
                    }

                    L_CurrentValue.Text = installeVal;
                    LL_NewValue.Text = nullValue;

                    if (installeVal.ToUpper() == nullValue.ToUpper())
                    {
                        PB_StateIcon.Image = Resources.accept;
                    }
                    else
                    {
                        PB_StateIcon.Image = Resources.will_be_updated;
                    }

					break;
				// Same pattern as the GSM module case, keyed on the external library identifier
				// and version.
				case ePackageType.EXTERNALLIBRARY:
                    if (cDataStore.Instance.HwIdentificators[eIdentId.JCG_VEH_EXTERNAL_LIBRARY_FUID] == null)
                    {
                        installeVal = UNKNOWN_PARAMETER_VALUE;
                    }
                    else
                    {
                        int iCount = cDataStore.Instance.HwIdentificators.GetUpdateCounter(ePackageType.EXTERNALLIBRARY);
                        string sVersion = cDataStore.Instance.HwIdentificators.GetVersion(ePackageType.EXTERNALLIBRARY);
                        if (sVersion == "")
                        {
                            installeVal = EMPTY_PARAMETER_VALUE;
                        }
                        else
                        {
                            installeVal = string.Format(sVersion);
                        }
                    }

                    nullValue = UNKNOWN_PARAMETER_VALUE;

                    if (cDataStore.Instance.SelectedPackages[packageType].Count == 0)
                    {
                        nullValue = installeVal;
                    }
                    else
                    {
                        string version = cDataStore.Instance.SelectedPackages[ePackageType.EXTERNALLIBRARY][0].Identificators.GetVersion(ePackageType.EXTERNALLIBRARY);
                        if (version == "")
                        {
                            nullValue = UNKNOWN_PARAMETER_VALUE;
                        }
                        else
                        {
                            nullValue = string.Format(version);
                        }
                    }

                    L_CurrentValue.Text = installeVal;
                    LL_NewValue.Text = nullValue;

                    if (installeVal.ToUpper() == nullValue.ToUpper())
                    {
                        PB_StateIcon.Image = Resources.accept;
                    }
                    else
                    {
                        PB_StateIcon.Image = Resources.will_be_updated;
                    }

					break;
				case ePackageType.VOICEMENU:
					#region AudioMenu
					// The unit list holds the ISO codes of the installed audio menus, skipping
					// entries whose ISO is exactly "XXX"; a null list yields the single unknown
					// entry.
					ArrayList audiomenu = new ArrayList();

					if (cDataStore.Instance.AudioMenuList==null)
					{
						audiomenu.Add(UNKNOWN_PARAMETER_VALUE);
					}
					else
					{
						foreach (cAudioMenu item in cDataStore.Instance.AudioMenuList)
						{
							if (item.ISO == "XXX")
								continue;
							audiomenu.Add(item.ISO);
						}
					}

					// The target list starts with the language code shown by each selected voice
					// menu package.
					ArrayList installeVals = new ArrayList();

					foreach(cPackageFile pf in cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU])
					{
						cIdent IIdent = pf.Identificators[eIdentId.JCG_VEH_ELECTRIC_AUDIOMENU_LANGUAGE_CODE];
						installeVals.Add(IIdent.Value2Show);
					}
					
					// Installed menus not already targeted (the "XXX" check here ignores case) are
					// wrapped in a temporary package and kept in the target only if the major
					// version check accepts them. ISO "en" with version "5" yields the version
					// text "3.en,5,0,0".
					if (cDataStore.Instance.AudioMenuList!=null )
					{
						foreach (cAudioMenu item in cDataStore.Instance.AudioMenuList)
						{
							if (installeVals.Contains(item.ISO))
								continue;
							if (item.ISO.ToUpper() == "XXX")
								continue;

							cPackageFile pf = new cPackageFile();
							pf.Text = item.Version;

							pf.Identificators.Add(new cIdentNew(eIdentId.JCG_VEH_ELECTRIC_AUDIOMENU_LANGUAGE_CODE,
																item.ISO,"",""));

							pf.Identificators.Add(new cIdentNew(eIdentId.JCG_VEH_ELECTRIC_AUDIOMENU_VERSION,
                                                                string.Format("3.{0},{1},0,0",item.ISO,item.Version), "", ""));

							if (cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(pf.Identificators,ePackageType.VOICEMENU)==true)
							{
								installeVals.Add(item.ISO);
							}
						}
					}

					// Both lists are sorted in place and joined, so the displayed order does not
					// depend on the order of selection.
					L_CurrentValue.Text = printAudioMenuList(audiomenu);
					LL_NewValue.Text = printAudioMenuList(installeVals);


					// Unlike the other cases, the icon depends only on whether any voice menu
					// package is selected, not on comparing the two lists.
					if (cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU].Count==0)
					{
						PB_StateIcon.Image = Resources.accept;
					}
					else
					{
						PB_StateIcon.Image = Resources.will_be_updated;
					}

					break;
					#endregion
				case ePackageType.LANGUAGEPACK:

					// Without a language list, the shown value comes from the update counter and
					// version in the hardware identifiers; a counter of zero or less, or an empty
					// version, gives the empty text. The FLASH list stays "".
					if (cDataStore.Instance.Languages == null || cDataStore.Instance.Languages.Count == 0)
					{
                        int idCnt = cDataStore.Instance.HwIdentificators.GetUpdateCounter(ePackageType.LANGUAGEPACK);
                        string sVersion = cDataStore.Instance.HwIdentificators.GetVersion(ePackageType.LANGUAGEPACK);
                        if (idCnt <= 0 || sVersion == "")
						{
							installeVal = this.EMPTY_PARAMETER_VALUE;
						}
						else
						{							
							installeVal = string.Format(cResourceReader.Instance.GetText("JT_UT_LANGVer"),sVersion);
						}
						currentVal = "";
					}
					else
					{
						installeVal = "";
						currentVal = "";
						// Same two lists as the LANGUAGE case: all ISO codes for display, and
						// FLASH-resident ones for building the target.
						foreach (cVLang item in cDataStore.Instance.Languages)
						{
							installeVal += (installeVal.Length == 0 ? "" : ",") + item.ISO;
							if (item.Location == SOLRITOR.Communication.OBEX.eLangMemoryLocation.FLASH)
							{
								currentVal += (currentVal.Length == 0 ? "" : ",") + item.ISO;
							}
						}
					}

					nullValue = "";
					// With nothing selected, the target equals the shown value, giving accept.
					if (cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGEPACK].Count==0)
					{
						nullValue = installeVal;
					}
					else
					{
                        if (cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGEPACK][0].Identificators[eIdentId.JCG_VEH_INS_LAN_FUID] != null)
                        {
                            cIdent item = cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGEPACK][0].Identificators[eIdentId.JCG_VEH_INS_LAN_FUID];
                            // The package's language value is appended after the FLASH list, e.g.
                            // FLASH "en" and package value "de,fr" give "en,de,fr"; a missing
                            // identifier gives unknown.
                            nullValue = (currentVal.Length == 0 ? "" : currentVal + ",") + item.Value2Show;
                        }
                        else
                        {
                            nullValue = UNKNOWN_PARAMETER_VALUE;
                        }
					}

					L_CurrentValue.Text = installeVal;
					LL_NewValue.Text = nullValue;

					if (installeVal.ToUpper() == nullValue.ToUpper())
					{
						PB_StateIcon.Image = Resources.accept;
					}
					else
					{
						PB_StateIcon.Image = Resources.will_be_updated;
					}
					break;
			}
		}
		/// <summary>
		/// Splits a comma list, sorts it and rejoins it, inserting the two characters "\n\r" before
		/// a code once the counter passes _maxISOonLine. The counter restarts at 1 after each
		/// break, so every line holds up to _maxISOonLine + 1 codes (nine for 8). An empty input
		/// splits into one empty entry and returns "".
		/// </summary>
		private string prepareLanguageToShow(int _maxISOonLine, string _isoCodes)
		{
			string OutPutString = "";

			string isoCodes = _isoCodes;
			
			string[] isoTable = isoCodes.Split(',');
			ArrayList languages = new ArrayList(isoTable);
			languages.Sort();
			
			int lineCounter = 0;
			foreach (string item in languages)
			{
				if (lineCounter == 0)
				{
					OutPutString +=item; 
				}
				else
				{
					// The break check runs only for codes after the first one, because a counter
					// of 0 means the line has just started.
					if (lineCounter > _maxISOonLine)
					{
						OutPutString += "\n\r" + item;
						lineCounter = 0;
					}
					else
					{
						OutPutString += "," + item;
					}
				}
				lineCounter++;
			}
			return OutPutString;
		}

		/// <summary>
		/// Registered as the Load handler in InitializeComponent; it does nothing because the
		/// values are filled in the constructor.
		/// </summary>
		private void UC_EasyUpdate_Load(object sender, EventArgs e)
		{
		
		}
    }
}
