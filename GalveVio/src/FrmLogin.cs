/*
 * Implements a Windows Forms login dialog. It lists token devices, loads certificates from the
 * selected device, checks the PIN and hands the chosen certificate, PIN, login and password to a
 * host-supplied delegate. The host wires its behaviour in through the public delegate fields,
 * either directly or through LoginEventsInit, and this has to happen before the form is shown,
 * because Load reads them. Load fills the device and certificate binding sources, and each change
 * of the current device reloads the certificate list. A non-null demo certificate puts the form
 * into stub mode: one fake device and that certificate are shown, and no hardware or PIN check is
 * used. Pressing OK sets DialogResult from the validation and delegate outcomes and records the
 * selected token and certificate indices; closing the form saves the login name to settings.
 */
using System;
using System.Windows.Forms;
using BITx509Service;
using BITx509Service.Token318;
using BITx509Service.Token337;
using DsLib;
using System.Collections.Generic;

namespace GalveVio
{
    /// <summary>
    /// Every evt field is optional. Without evtLogin, however, OK only reports an error and keeps
    /// the dialog open.
    /// </summary>
    public class FrmLogin : Form
    {
        /// <summary>
        /// Starts as "ru-RU". Setting FormLanguage to "ru-RU" from the parameterless constructor is
        /// therefore a no-op, and ChangeLanguage does not run there.
        /// </summary>
        private string strFormLanguage = "ru-RU";
        /// <summary>
        /// Only "ru-RU" and "uk-UA" are accepted. Any other code leaves the current language in
        /// place with no message.
        /// </summary>
        private string FormLanguage
        {
            get { return strFormLanguage; }
            set
            {
                // Reassigning the current language returns here, so resources are reapplied only
                // on a real switch; for example, "ru-RU" followed by "uk-UA" calls ChangeLanguage
                // once.
                if (value.Equals(strFormLanguage)) return;
                switch (value)
                {
                    case "ru-RU":
                    case "uk-UA":
                        strFormLanguage = value;
                        ChangeLanguage(value);
                        break;
                    default:
                        //не поддерживается
                        break;
                }
            }
        }

        /// <summary>
        /// Демонстрационный сертификат
        /// </summary>
        private Certificate crtDemo = null;
        
        /// <summary>
        /// Filled with the login text only after evtLogin returns true, so it stays empty on cancel
        /// or failure.
        /// </summary>
        public string strLoginName = String.Empty;
        private bool _bIsCheckConnection = true;
        
        /// <summary>
        /// Load binds chBxCheckConnection.Checked to this property by name through a string, so
        /// renaming the property breaks that binding.
        /// </summary>
        public bool bIsCheckConnection
        {
            get { return _bIsCheckConnection; }
            set { _bIsCheckConnection = value; }
        }
        /// <summary>
        /// Used as the initial certificate position when it is in range, and overwritten from
        /// bindSrcCertificates.Position at the end of btnOK_Click, so a caller can read it after
        /// the dialog and pass it to the next one.
        /// </summary>
        public int CertIndex = 0;
        /// <summary>
        /// The token counterpart of CertIndex: applied in SetTokenDevicesDataSource and updated
        /// from bindSrcTokenDevices.Position in btnOK_Click.
        /// </summary>
        public int TokenIndex = 0;
        private string strBrokerName = String.Empty;

        private string strArm = String.Empty;
        /// <summary>
        /// Список токенов
        /// </summary>
        private List<CDevice> lstTokenDevices = null;
        /// <summary>
        /// Список сертификатов
        /// </summary>
        private List<CertificateWithAttribute> lstSertificates = null;
        /// <summary>
        /// Имя смарт-карты
        /// </summary>
        private string strCardName = String.Empty;
        /// <summary>
        /// Пин-код
        /// </summary>
        private string strCardPin = String.Empty;

        /// <summary>
        /// True whenever crtDemo is set. btnOption_Click can switch it on or off while the form is
        /// open.
        /// </summary>
        private bool bIsStub
        {
            get
            {
                return (crtDemo != null);
            }
        }

        /// <summary>
        /// Заголовок окна 
        /// <para>выставляется процедурой запуска</para>
        /// </summary>
        public string FormTitle
        {
            // Write-only. It replaces the title that the constructors take from
            // TranslateAuthMsg.FormTitle, so assign it after construction.
            set { Text = value; }
        }

        /// <summary>
        /// Наименование брокера, заполняется процедурой получения расширенного отказа
        /// </summary>
        public string BrokerName
        {
            // Set only after a successful evtLogin, as a space plus the delegate's message; a
            // message "X" gives " X".
            get { return this.strBrokerName; }
        }

        /// <summary>
        /// Делегат вызова окна настройки на форме Login.cs из библиотеки
        /// </summary>
        /// <returns>
        /// true - вызов окна настроек из библиотеки 
        /// </returns>
        public ShowSettingDialogDelegate evtShowSetting = null;

        /// <summary>
        /// Делегат проверки связи с брокером службы регистрации на форме Login.cs из библиотеки
        /// </summary>
        /// <returns>
        /// true - делегат в библиотеки сделал вызов события проверки связи с брокером
        /// </returns>
        public TestConnectionDelegate evtTestConnection = null;

        /// <summary>
        /// Делегат на определение параметров проксирования
        /// </summary>
        public FindProxyDelegate evtFindProxy = null;
        /// <summary>
        /// Делегат определения идентификатора по сертификату и сохранения его в базе данных на форме Login.cs из библиотеки
        /// </summary>
        /// <param name="strIdentRM">
        /// идентификатор подразделения/роли
        /// </param>
        /// <returns>
        /// true - делегат в библиотеке сделал вызов события передачи идентификатора подразделения,
        /// по сертификату, авторизовавшегося корпоративного пользователя
        /// </returns>
        public SetCertificateIdentDelegate evtSetCertificateIdent = null;

        /// <summary>
        /// Делегат входа в систему регистрации корпоративных пользователей на форме Login.cs из библиотеки
        /// </summary>
        /// <param name="nSlot">
        /// индекс слота токена
        /// </param>
        /// <param name="devType">
        /// тип токена
        /// </param>
        /// <param name="crtAuth">
        /// сертификат авторизовавшегося корпоративного пользователя
        /// </param>
        /// <param name="strCounterName">
        /// имя считывателя токена авторизовавшегося корпоративного пользователя
        /// </param>
        /// <param name="strCardPin">
        /// PIN-код токена авторизовавшегося корпоративного пользователя
        /// </param>
        /// <param name="strUserPassword">
        /// пароль авторизовавшегося корпоративного пользователя
        /// </param>
        /// <returns>
        /// true - делегат в библиотеке сделал вызов события входа в систему,
        /// по сертификату, авторизовавшегося корпоративного пользователя
        /// </returns>
        public LoginDelegate evtLogin = null;

        /// <summary>
        /// Делегат записи сообщений в лог на форме Login.cs из библиотеки
        /// </summary>
        /// <param name="strMsg">
        /// сообщение
        /// </param>
        public WriteToLogDelegate evtWriteToLog = null;

        /// <summary>
        /// Read once in Load. When it is non-null there, the title-bar help button and F1 both call
        /// it with this form; assigning it after Load enables neither.
        /// </summary>
        public ShowHelpDelegate evtShowHelp = null;

        /// <summary>
        /// Builds the controls first, because ChangeLanguage and the title both need them.
        /// </summary>
        public FrmLogin()
        {
            try
            {
                InitializeComponent();
                FormLanguage = "ru-RU";
                // Read after the language is set, so TranslateAuthMsg reports the title in
                // whatever language ChangeLanguage last configured.
                Text = TranslateAuthMsg.FormTitle;
            }
            catch (Exception ex)
            {
                if (evtWriteToLog != null) evtWriteToLog(ex.Message);
            }
        }

        public FrmLogin(string strLanguage)
        {
            try
            {
                InitializeComponent();
                // Must come before the Text assignment: ChangeLanguage sets
                // TranslateAuthMsg.FormLanguage, which the FormTitle lookup on the next line
                // depends on.
                FormLanguage = strLanguage;
                Text = TranslateAuthMsg.FormTitle;
            }
            catch (Exception ex)
            {
                if (evtWriteToLog != null) evtWriteToLog(ex.Message);
            }
        }
        public FrmLogin(string strLanguage, string LoginName)
            : this(strLanguage)
        {
            // A null or empty LoginName keeps the text from the resources. Load then falls back to
            // the saved settings value if that text is empty.
            txtLogin.Text = (String.IsNullOrEmpty(LoginName)) ? txtLogin.Text : LoginName;
        }
        public FrmLogin(string strLanguage, string LoginName, Certificate certDemo)
            : this(strLanguage, LoginName)
        {
            // A non-null certificate here makes bIsStub true, so Load shows the demo device
            // instead of querying hardware.
            crtDemo = certDemo;
        }
        public FrmLogin(string strLanguage, Certificate certDemo)
            : this(strLanguage)
        {
            crtDemo = certDemo;
        }

        /// <summary>
        /// Same as the other demo constructors, but keeps the default Russian language.
        /// </summary>
        public FrmLogin(Certificate certDemo)
            : this()
        {
            crtDemo = certDemo;
        }

        /// <summary>
        /// Смена языка интерфейса
        /// </summary>
        /// <param name="strLang">
        /// код языка
        /// </param>
        private void ChangeLanguage(string strLang)
        {
            try
            {
                // Only the form's direct child controls are visited. ApplyResources sets each one
                // from its Name under the given culture, and the form's own "$this" resources are
                // not reapplied.
                foreach (Control ctrl in this.Controls)
                {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
                    resources.ApplyResources(ctrl, ctrl.Name, new System.Globalization.CultureInfo(strLang));
                    // Repeated on every iteration with the same value. TranslateAuthMsg ends up
                    // holding the new language for later message lookups.
                    TranslateAuthMsg.FormLanguage = strLang;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Заполняет выпадающий список типов (устройств) USB-токенов
        /// </summary>
        private void SetTokenDevicesDataSource()
        {
            // A null list leaves the combo box unbound. InitializeFromConfiguration avoids that
            // case by returning before this call when device loading fails.
            if (lstTokenDevices == null) return;

            // Rebinding can move the current position, which raises PositionChanged and reloads
            // certificates for the new current device.
            bindSrcTokenDevices.DataSource = lstTokenDevices;
            cmbNKICards.DataSource = bindSrcTokenDevices;
            cmbNKICards.DisplayMember = "DeviceName";
            cmbNKICards.ValueMember = "UsbSlot";
            // TokenIndex is used only when 0 <= TokenIndex < Count. For example, with Count 2 and
            // TokenIndex 2, 2 < 3 holds, so the first device is selected instead.
            if ((TokenIndex >= 0) && !(bindSrcTokenDevices.Count < TokenIndex + 1))
                bindSrcTokenDevices.Position = TokenIndex;
            else
            {
                if (bindSrcTokenDevices.Count > 0) bindSrcTokenDevices.Position = 0;
            }
        }

        /// <summary>
        /// Заполняет выпадающий список сертификатов
        /// </summary>
        private void SetCertificatesDataSource()
        {
            if (bindSrcCertificates == null) return;

            bindSrcCertificates.DataSource = lstSertificates;
            cmbCert.DataSource = bindSrcCertificates;
            // "CN" and "Cert" are property names of CertificateWithAttribute looked up by
            // reflection, so they must match that type exactly.
            cmbCert.DisplayMember = "CN";
            cmbCert.ValueMember = "Cert";
            // Same range rule as for tokens. With three certificates and CertIndex 5, position 0
            // is selected.
            if ((CertIndex >= 0) && !(bindSrcCertificates.Count < CertIndex + 1)) 
                bindSrcCertificates.Position = CertIndex;
            else
            {
                if (bindSrcCertificates.Count > 0) bindSrcCertificates.Position = 0;
            }
            // Mono's ComboBox drops its selection when the bound list is replaced.
            cmbCert.SelectedIndex = bindSrcCertificates.Position;
        }


        /// <summary>
        /// Устанавливает начальные коллекции
        /// </summary>
        private void InitializeFromConfiguration(bool bIsDemo)
        {
            // Both lists are discarded so that each call, from Load or after the options dialog,
            // rebuilds them from scratch.
            if (lstTokenDevices != null)
            {
                lstTokenDevices.Clear();
                lstTokenDevices = null;
            }

            if (lstSertificates != null)
            {
                lstSertificates.Clear();
                lstSertificates = null;
            }

            if (!bIsDemo)
            {
                // With no usable device the dialog closes with Abort, so the caller can tell this
                // outcome apart from a user cancel.
                if (!LoadDeviceList())
                {
                    this.DialogResult = DialogResult.Abort;
                    this.Close();
                    return;
                }

                // Order matters: the device list must be bound first, because LoadCertificatesList
                // reads the current device, and SetCertificatesDataSource then reapplies
                // CertIndex.
                SetTokenDevicesDataSource();
                LoadCertificatesList();
                SetCertificatesDataSource();
            }
            else
            {
                //Обман: Показываем демо сертификат
                CDevice TokenDevice = new CDevice(0, TokenCommon.TokenMediaType.MEDIA_REMOVABLE,
                    "Demo Token 1");
                // Demo path: a single removable device at slot 0 and a single certificate wrapping
                // crtDemo, with no hardware access.
                lstTokenDevices = new List<CDevice>();
                lstTokenDevices.Add(TokenDevice);
                SetTokenDevicesDataSource();

                lstSertificates = new List<CertificateWithAttribute>();
                CertificateWithAttribute certwa = new CertificateWithAttribute(crtDemo);
                lstSertificates.Add(certwa);
                SetCertificatesDataSource();
            }

        }

        /// <summary>
        /// Registered only in Load, and only when evtShowHelp is set.
        /// </summary>
        private void FrmLogin_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (evtShowHelp != null) evtShowHelp(this);
        }

        private void FrmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled in InitializeComponent, so F1 reaches the form even while a
            // text box has focus.
            if ((e.KeyCode == Keys.F1))
            {
                if (evtShowHelp != null) evtShowHelp(this);
            }

        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            try
            {
                //Для запуска connection-check, а также Login в обязательном порядке нужно установить делегаты
                //evtTestConnection,  evtLogin соответственно
                if (evtShowHelp != null)
                {
                    HelpButton = true;
                    HelpButtonClicked += new System.ComponentModel.CancelEventHandler(FrmLogin_HelpButtonClicked);
                    KeyDown += new KeyEventHandler(FrmLogin_KeyDown);
                }

                //Подстановка имени загрузившегося комплекта
                strArm = Properties.Settings.Default.LoginName;

                // Populates both binding sources before the OU binding below, which binds to
                // bindSrcCertificates.
                InitializeFromConfiguration(bIsStub);
                try
                {
                    //Выбор конкретного сертификата будет затем отображено
                    //в текстбоксе идентификации подразделения
                    txtBxRM.DataBindings.Add("Text", bindSrcCertificates, "OU");
                }
                catch (Exception ex)
                {
                    if (evtWriteToLog != null) evtWriteToLog("RM DataBinding: " + ex.Message);
                }
                // The check box now mirrors bIsCheckConnection, whose initial value is true.
                chBxCheckConnection.DataBindings.Add("Checked", this, "bIsCheckConnection");
                // Without a connection-test delegate, the option is disabled and unchecked, so
                // btnOK_Click skips the test.
                if ((evtTestConnection == null))
                {
                    chBxCheckConnection.Enabled = lblIsCheckConnection.Enabled = false;
                    chBxCheckConnection.Checked = false;
                }

                // Falls back to the saved login name. FormClosing writes it back, so the last
                // typed login is offered the next time the form opens.
                txtLogin.Text = String.IsNullOrEmpty(txtLogin.Text) ? Properties.Settings.Default.LoginName : txtLogin.Text;
                // Moves focus to the next tab stop after the login box, wrapping around if needed.
                this.SelectNextControl(txtLogin, true, true, false, true);

            }
            catch (Exception ex)
            {
                if (evtWriteToLog != null) evtWriteToLog("FrmLogin_Load: " + ex.Message);
                MessageBox.Show(this, ex.Message );
            }
        }
        /// <summary>
        /// Запрашивает список устройств на USB портах
        /// </summary>
        /// <returns>
        /// </returns>
        private bool LoadDeviceList()
        {
            try
            {
                string strMsg = String.Empty;
                if (lstTokenDevices != null)
                    lstTokenDevices.Clear();

                // The library reports its reason through strMsg. An empty or null result shows
                // that reason, or the default text when the reason is empty, and returns false.
                lstTokenDevices = CDevice.GetDevicesList(out strMsg);

                if ((lstTokenDevices == null) || !(lstTokenDevices.Count > 0))
                {
                    //У пользователя нет средств КЗИ
                    if (strMsg.Length <= 0) strMsg = "Засоби КЗІ відсутні.";
                    MessageBox.Show(this, strMsg);
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ignored in stub mode. Otherwise the device list is rebound without applying TokenIndex
        /// and certificates are reloaded; the certificate binding happens inside the Init methods.
        /// </summary>
        private void btnRefreshDeviceList_Click(object sender, EventArgs e)
        {
            if (bIsStub) return;
            //Обновление списка устройств на USB портах
            if (!LoadDeviceList()) return;
            
            bindSrcTokenDevices.DataSource = lstTokenDevices;
            cmbNKICards.DataSource = bindSrcTokenDevices;
            cmbNKICards.DisplayMember = "DeviceName";
            cmbNKICards.ValueMember = "UsbSlot";

            LoadCertificatesList();
        }

        private void FrmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whatever the DialogResult, so even a cancelled dialog keeps the
            // typed login.
            Properties.Settings.Default.LoginName = txtLogin.Text;

            Properties.Settings.Default.Save();
        }
        

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives btnCancel DialogResult.Cancel; either way the dialog closes
            // as cancelled.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Вызывает окно настроек
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {
            // The delegate's result chooses the mode. True loads a demo certificate and the stub
            // lists; false clears the demo and reloads real devices, which can close the form with
            // Abort if none are found.
            if (evtShowSetting != null)
            {
                if (evtShowSetting(this))
                {
                    //Обман: Включен режим показа демо сертификата
                    crtDemo = X509Client.CryptoService.GetDemoCert();
                    InitializeFromConfiguration(true);
                }
                else
                {
                    crtDemo = null;
                    InitializeFromConfiguration(false);
                }

            }
        }

        /// <summary>
        /// Fires whenever the current token changes, including during rebinding. In stub mode it
        /// rebuilds the one-item demo certificate list instead of reading hardware.
        /// </summary>
        private void bindSrcTokenDevices_PositionChanged(object sender, EventArgs e)
        {
            if (!bIsStub)
            {

                LoadCertificatesList();
            }
            else
            {
                //Обман: Показываем демо сертификат
                lstSertificates = new List<CertificateWithAttribute>();
                lstSertificates.Clear();
                CertificateWithAttribute certwa = new CertificateWithAttribute(crtDemo);
                lstSertificates.Add(certwa);
                SetCertificatesDataSource();
            }
        }

        /// <summary>
        /// Загружает коллекции сертификатов
        /// </summary>
        private void LoadCertificatesList()
        {
            // The previous cursor is restored in finally, so early returns and exceptions also
            // reset the wait cursor.
            Cursor CurrentCur = this.Cursor;
            try
            {
                Cursor = Cursors.WaitCursor;

                // Each reader below returns -1 on an empty list or an error. A dialog appears only
                // when strMsg is non-empty, so an empty token with no message fails silently.
                string strMsg = String.Empty;
                // Nothing is loaded until a token list is bound and a token is current (Mono raises
                // PositionChanged at position -1 while binding, where Current throws).
                if ((lstTokenDevices == null) || !(lstTokenDevices.Count > 0) || (bindSrcTokenDevices.Position < 0) ||
                        (bindSrcTokenDevices.DataSource == null) || (bindSrcTokenDevices.Current == null))
                {
                    return;
                }
                
                CDevice TokenDevice = (CDevice)bindSrcTokenDevices.Current;
                if (TokenDevice == null) return;
                int nResult = -1;
                // Dispatches by media type. Fixed-code and removable devices are read by USB slot,
                // smart cards by device name, and any other type clears the certificate list and
                // reports an unknown device.
                switch (TokenDevice.DeviceType)
                {
                    case TokenCommon.TokenMediaType.MEDIA_FIXED_CODE:
                        nResult = InitCertListFromDeviceToken_337((uint)TokenDevice.UsbSlot, out strMsg);
                        if (nResult < 0 && strMsg.Length > 0)
                            MessageBox.Show(this, strMsg, Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case TokenCommon.TokenMediaType.MEDIA_REMOVABLE:
                        nResult = InitCertListFromFileToken_337((uint)TokenDevice.UsbSlot, out strMsg);
                        if (nResult < 0 && strMsg.Length > 0)
                            MessageBox.Show(this, strMsg, Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case TokenCommon.TokenMediaType.MEDIA_SMART_12:
                        nResult = InitCertListFromToken_318(TokenDevice.DeviceName, out strMsg);
                        if (nResult < 0 && strMsg.Length > 0)
                            MessageBox.Show(this, strMsg, Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        if (lstSertificates != null) lstSertificates.Clear();
                        // Makes the certificate combo re-read the now empty list.
                        bindSrcCertificates.ResetBindings(false);
                        strMsg = TranslateAuthMsg.DeviceUnknown;
                        MessageBox.Show(this, strMsg, Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }//switch (TokenDevice.DeviceType)
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = CurrentCur;
            }
        }

        /// <summary>
        /// Формирует список сертификатов с карты
        /// </summary>
        /// <param name="strCardName">
        /// имя карты
        /// </param>
        /// <param name="strError">
        /// текст сообщения об ошибке вичитывания карты
        /// </param>
        /// <returns>
        /// -1 - исключительная ситуация или пустой список сертификатов
        /// иначе - количество сертификатов в сформированном списке
        /// </returns>
        private int InitCertListFromToken_318(string strCardName, out string strError)
        {
            // Returns the number of certificates bound, which here is at most one, or -1 with
            // strError describing the failure.
            strError = String.Empty;
            try
            {
                string strErr = string.Empty;
                List<Certificate> lstCert = new List<Certificate>();
                strErr = String.Empty;

                //Read cert from smart-card
                var certBytes = NKICard.Instance.GetSertRawFromNKI(strCardName, 1, out strErr);
                // Any non-empty error text from the card discards the bytes, even if some were
                // returned.
                if (certBytes != null && strErr.Length <= 0)
                {
                    Certificate cert = new Certificate(certBytes);
                    if (cert != null) lstCert.Add(cert);
                }
                else strError = string.Format("{0}{1}{2}", strError, Environment.NewLine, strErr);
                
                if ((lstCert == null) || !(lstCert.Count > 0))
                {
                    return -1;
                }
                // Wraps the raw certificates and replaces the field, and the new list is then
                // bound through SetCertificatesDataSource.
                lstSertificates = CertificateWithAttribute.GetCertWithAttribList(lstCert);

                if ((lstSertificates == null) || !(lstSertificates.Count > 0))
                    return -1;

                SetCertificatesDataSource();
                return lstSertificates.Count;
            }
            catch (DsException dsex)
            {
                // For example, a DsException with message "M" and code 5 gives "M 5".
                strError = String.Format("{0} {1}", dsex.Message, dsex.getErrorCode());
                return -1;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Returns the certificate count or -1. strError carries the token library's text, which
        /// may be empty on failure.
        /// </summary>
        private int InitCertListFromDeviceToken_337(uint nSlot, out string strError)
        {
            strError = String.Empty;
            try
            {
                // The previous list is emptied first, so on an early -1 return the field holds an
                // empty or cleared list.
                if (lstSertificates != null)
                    lstSertificates.Clear();
                else
                    lstSertificates = new List<CertificateWithAttribute>();

                List<Certificate> lstCert = 
                    Av337Token.Instance.GetCertificateListFromDeviceToken(nSlot, out strError);
                if ((lstCert == null) || !(lstCert.Count > 0))
                {
                    return -1;
                }
                lstSertificates = CertificateWithAttribute.GetCertWithAttribList(lstCert);

                if ((lstSertificates == null) || !(lstSertificates.Count > 0))
                    return -1;

                SetCertificatesDataSource();
                return lstSertificates.Count;
            }
            catch (DsException dsex)
            {
                strError = String.Format("{0} {1}", dsex.Message, dsex.getErrorCode());
                return -1;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Same contract as the device-token reader, but for a file token in the given slot.
        /// </summary>
        private int InitCertListFromFileToken_337(uint nSlot, out string strError)
        {
            strError = String.Empty;
            try
            {
                if (lstSertificates != null)
                    lstSertificates.Clear();
                else
                    lstSertificates = new List<CertificateWithAttribute>();

                List<Certificate> lstCert =
                    Av337Token.Instance.GetCertificateListFromFileToken(nSlot, out strError);

                if ((lstCert == null) || !(lstCert.Count > 0))
                {
                    return -1;
                }
                lstSertificates = CertificateWithAttribute.GetCertWithAttribList(lstCert);

                if ((lstSertificates == null) || !(lstSertificates.Count > 0))
                    return -1;


                // Bound directly at position 0 rather than through SetCertificatesDataSource, so
                // CertIndex is not applied for file tokens and the first certificate is always
                // selected.
                bindSrcCertificates.DataSource = lstSertificates;
                cmbCert.DataSource = bindSrcCertificates;
                cmbCert.DisplayMember = "CN";
                cmbCert.ValueMember = "Cert";
                bindSrcCertificates.Position = 0;
                cmbCert.SelectedIndex = 0;

                return lstSertificates.Count;
            }
            catch (DsException dsex)
            {
                strError = String.Format("{0} {1}", dsex.Message, dsex.getErrorCode());
                return -1;
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return -1;
            }
        }

        private void btnX509_Click(object sender, EventArgs e)
        {
            try
            {
                var cert = GetCurrentCertificate();
                if (cert == null) return;
                // Shows the platform certificate viewer, owned by this window.
                System.Security.Cryptography.X509Certificates.X509Certificate2UI.DisplayCertificate(cert, Handle);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds an X509Certificate2 from the encoded bytes of the selected certificate. It
        /// returns null when the list is empty or nothing is current.
        /// </summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate2 GetCurrentCertificate()
        {
            if (bindSrcCertificates.Count <= 0 || bindSrcCertificates.Current == null)
                return null;
            
            var certificateWithAttribute = (CertificateWithAttribute)bindSrcCertificates.Current;
            if (certificateWithAttribute == null) return null;
            return new System.Security.Cryptography.X509Certificates.X509Certificate2(
                certificateWithAttribute.Cert.getEncoded());
        }

        /// <summary>
        /// Requires a current certificate with a non-empty OU, then passes that OU to
        /// evtSetCertificateIdent.
        /// </summary>
        private void btnRM_Click(object sender, EventArgs e)
        {
            string strMsg = TranslateAuthMsg.OperationNotPossible;
            if (bindSrcCertificates.Count <= 0 || bindSrcCertificates.Current == null)
            {
                MessageBox.Show(this, strMsg, Text, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CertificateWithAttribute CertWA = (CertificateWithAttribute)bindSrcCertificates.Current;

            // An empty OU produces the generic error followed on a new line by the
            // missing-identifier text.
            if ((CertWA == null) || !(CertWA.OU.Length > 0))
            {
                MessageBox.Show(this,
                    String.Format("{0}{1}{2}", strMsg, Environment.NewLine, TranslateAuthMsg.NotCertIdent),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //идентификатор подразделения, по которой из настроек можно получить параметры
            //для дальнейшего отображения главной формы пользователю
            if (evtSetCertificateIdent != null) evtSetCertificateIdent(CertWA.OU);
        }

            /// <summary>
            /// Попытка регистрации в системе идентификации и аутентификации на брокере службы регистации
            /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK is the AcceptButton but has no DialogResult of its own: None keeps the dialog
            // open, while OK or Cancel close it. The checks run in this order: token, certificate,
            // connection test, proxy lookup, PIN, login delegate.
            try
            {
                if (bindSrcTokenDevices.Count <= 0)
                {
                    MessageBox.Show(this, TranslateAuthMsg.NotToken, String.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                CDevice TokenDevice = (CDevice)bindSrcTokenDevices.Current;
                if (TokenDevice == null)
                {
                    MessageBox.Show(this, TranslateAuthMsg.NotToken, String.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                if (bindSrcCertificates.Count <= 0)
                {
                    MessageBox.Show(this, TranslateAuthMsg.NotCertificate, String.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                //Сертификат должен быть выбран
                Certificate CertAuth = null;
                CertificateWithAttribute CertWA = (CertificateWithAttribute)bindSrcCertificates.Current;
                if (CertWA != null)
                    CertAuth = CertWA.Cert;

                if (CertAuth == null)
                {
                    MessageBox.Show(this, TranslateAuthMsg.NotCertificate, String.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                string strMsg, strCounterName, strCardPin;

                if (chBxCheckConnection.Checked && evtTestConnection != null)
                {
                    // A failed connection test closes the dialog with Cancel rather than leaving
                    // it open for another attempt.
                    if (!evtTestConnection(this))
                    {
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }
                }

                // Called with no arguments before the PIN check and login, and any result is
                // ignored.
                if (evtFindProxy != null)
                    evtFindProxy();

                strMsg = String.Empty;
                

                strCounterName = TokenDevice.DeviceName;

                strCardPin = txtPin.Text;
                // The PIN check is skipped in stub mode. A failed check shows the library's
                // message and keeps the dialog open.
                if (!bIsStub && 
                    !CryptoService.CheckPin(TokenDevice.DeviceType, strCardPin, TokenDevice.UsbSlot, out strMsg))
                {
                    MessageBox.Show(strMsg, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                if (evtLogin != null)
                {
                    // Passes the slot, media type, certificate, device name as the reader name,
                    // PIN, login and password. The delegate returns its text through strMsg
                    // whether it succeeds or fails.
                    if (evtLogin(TokenDevice.UsbSlot, TokenDevice.DeviceType, CertAuth, strCounterName, strCardPin,
                        txtLogin.Text, txtPwd.Text,
                        out strMsg))
                    {
                        
                        //Заголовок маршрутной квитанции - расширенный ответ
                        //или отказ, но для незащищенных членов сессии

                        if (strMsg.Length > 0)
                            MessageBox.Show(this, strMsg, Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // BrokerName is derived from the delegate's message even when that message
                        // is empty, in which case it becomes a single space.
                        strBrokerName = String.Format(" {0}", strMsg);
                        strLoginName = txtLogin.Text;

                        this.DialogResult = DialogResult.OK;
                        
                    }
                    else
                    {
                        //Если произошли ошибки, то окно входа должно остаться так, чтобы можно было
                        //ввести пользователю необходимые данные или закрыть систему

                        if (strMsg.Length > 0)
                        {
                            
                            // Matches only when "407" appears after the first character. Such
                            // messages are replaced with the localized data-error and
                            // proxy-authentication text; 407 is the HTTP status for a required
                            // proxy authentication.
                            if (strMsg.IndexOf("407") > 0)
                            {
                                strMsg = String.Format("{0}: {1}", TranslateAuthMsg.DataError, TranslateAuthMsg.ProxyAuthNeeded);
                            }
                            
                            MessageBox.Show(this, strMsg, Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Marks the info label red and moves focus to the password box so the
                            // user can retry without reopening.
                            lbInfo.ForeColor = System.Drawing.Color.Red;
                            //затем отмена закрытия окна ввода аутентификации
                            txtPwd.Focus();
                            this.DialogResult = DialogResult.None;
                        }
                        else
                        {
                            // A failure with no message closes the dialog as cancelled.
                            this.DialogResult = DialogResult.Cancel;
                        }
                    }//evtLogin()
                }//if (evtLogin != null)
                else
                {
                    // Without a login delegate OK can never succeed; the dialog reports this and
                    // stays open.
                    MessageBox.Show(this, "LoginDelegate IS NULL", Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                }

                //Запоминаем выделенный номер сертификата, соответственно токена
                //(выбранные компоненты ComboBox) при закрывании окна с результатом OK для
                //использования в дальнейшем при автоматическом соединении (без окна входа)
                if ((bindSrcCertificates.Position >= 0) && (CertIndex != bindSrcCertificates.Position))
                {
                    CertIndex = bindSrcCertificates.Position;
                }
                if ((bindSrcTokenDevices.Position >= 0) && !(TokenIndex == bindSrcTokenDevices.Position))
                {
                    TokenIndex = bindSrcTokenDevices.Position;
                }
            
            }
            catch (Exception ex)
            {
                //Здесь нужно показать сообщение об ошибке
                string strMsg = String.Format("{0}{1}{2}{1}Inner Exception:{1}{3}",
                    TranslateAuthMsg.NotConnection, Environment.NewLine, ex.Message, 
                    (ex.InnerException != null) ? ex.InnerException.Message : "");

                MessageBox.Show(this, strMsg, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.DialogResult = DialogResult.Cancel;
            }

        }

        /// <summary>
        /// Инициализация событий для призыва выполнения их из библиотеки
        /// </summary>
        /// <returns>
        /// true - делегаты заполнены, и события привязаны к ним
        /// </returns>
        public bool LoginEventsInit(ShowSettingDialogDelegate dltShowSetting, TestConnectionDelegate dltTestConnection, 
            FindProxyDelegate dltFindProxy, SetCertificateIdentDelegate dltSetCertificateIdent,
            LoginDelegate dltLogin, WriteToLogDelegate dltWriteToLog)
        {
            // Uses += so the new delegates combine with any already assigned. Passing the same
            // delegate twice makes it run twice, and for bool-returning delegates only the last
            // handler's result is used. A null argument leaves its field unchanged.
            try
            {
                if (dltShowSetting != null)
                    evtShowSetting += dltShowSetting;
                if (dltTestConnection != null)
                    evtTestConnection += dltTestConnection;
                if (dltFindProxy != null)
                    evtFindProxy += dltFindProxy;
                if (dltSetCertificateIdent != null)
                    evtSetCertificateIdent += dltSetCertificateIdent;
                if (dltLogin != null)
                    evtLogin += dltLogin;
                if (dltWriteToLog != null)
                    evtWriteToLog += dltWriteToLog;

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
                if (evtWriteToLog != null) evtWriteToLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// ChangeLanguage reapplies resources to these controls by their Name values, so renaming a
        /// control also requires renaming its resource keys.
        /// </summary>
        private TextBox txtLogin;
        private TextBox txtPwd;
        private Button btnOK;
        private Button btnCancel;
        private Label lbInfo;
        private ComboBox cmbNKICards;
        private TextBox txtPin;
        private Button btnOption;
        private Button btnX509;
        private Button btnRM;
        private TextBox txtBxRM;
        private Label label6;
        private Label lblIsCheckConnection;
        private CheckBox chBxCheckConnection;
        private Button btnWithoutAuth;
        private BindingSource bindSrcTokenDevices;
        private Label label7;
        private ComboBox cmbCert;
        private BindingSource bindSrcCertificates;
        private Button btnRefreshDeviceList;
        private Label lblDeviceList;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container that owns both binding sources before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies resources for the current UI culture. It wires the
        /// click, load, closing and PositionChanged handlers, so device position changes are
        /// handled even before Load. btnWithoutAuth has DialogResult OK and no handler, so it
        /// closes the dialog with OK without calling evtLogin.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Label label1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.lblDeviceList = new Label();
            this.txtLogin = new TextBox();
            this.txtPwd = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lbInfo = new Label();
            this.cmbNKICards = new ComboBox();
            this.txtPin = new TextBox();
            this.btnOption = new Button();
            this.btnX509 = new Button();
            this.btnRM = new Button();
            this.txtBxRM = new TextBox();
            this.label6 = new Label();
            this.lblIsCheckConnection = new Label();
            this.chBxCheckConnection = new CheckBox();
            this.btnWithoutAuth = new Button();
            this.bindSrcTokenDevices = new BindingSource(this.components);
            this.label7 = new Label();
            this.cmbCert = new ComboBox();
            this.bindSrcCertificates = new BindingSource(this.components);
            this.btnRefreshDeviceList = new Button();
            label1 = new Label();
            Label label2 = new Label();
            Label label4 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTokenDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcCertificates)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.BorderStyle = BorderStyle.Fixed3D;
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.BorderStyle = BorderStyle.Fixed3D;
            label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.BorderStyle = BorderStyle.Fixed3D;
            label4.Name = "label4";
            // 
            // lblDeviceList
            // 
            resources.ApplyResources(this.lblDeviceList, "lblDeviceList");
            this.lblDeviceList.BorderStyle = BorderStyle.Fixed3D;
            this.lblDeviceList.Name = "lblDeviceList";
            // 
            // txtLogin
            // 
            resources.ApplyResources(this.txtLogin, "txtLogin");
            this.txtLogin.Name = "txtLogin";
            // 
            // txtPwd
            // 
            resources.ApplyResources(this.txtPwd, "txtPwd");
            this.txtPwd.Name = "txtPwd";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lbInfo
            // 
            resources.ApplyResources(this.lbInfo, "lbInfo");
            this.lbInfo.BorderStyle = BorderStyle.Fixed3D;
            this.lbInfo.Name = "lbInfo";
            // 
            // cmbNKICards
            // 
            resources.ApplyResources(this.cmbNKICards, "cmbNKICards");
            this.cmbNKICards.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNKICards.FormattingEnabled = true;
            this.cmbNKICards.Name = "cmbNKICards";
            // 
            // txtPin
            // 
            resources.ApplyResources(this.txtPin, "txtPin");
            this.txtPin.Name = "txtPin";
            // 
            // btnOption
            // 
            resources.ApplyResources(this.btnOption, "btnOption");
            this.btnOption.Name = "btnOption";
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new EventHandler(this.btnOption_Click);
            // 
            // btnX509
            // 
            resources.ApplyResources(this.btnX509, "btnX509");
            this.btnX509.Name = "btnX509";
            this.btnX509.UseVisualStyleBackColor = true;
            this.btnX509.Click += new EventHandler(this.btnX509_Click);
            // 
            // btnRM
            // 
            resources.ApplyResources(this.btnRM, "btnRM");
            this.btnRM.Name = "btnRM";
            this.btnRM.UseVisualStyleBackColor = true;
            this.btnRM.Click += new EventHandler(this.btnRM_Click);
            // 
            // txtBxRM
            // 
            resources.ApplyResources(this.txtBxRM, "txtBxRM");
            this.txtBxRM.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtBxRM.Name = "txtBxRM";
            this.txtBxRM.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BorderStyle = BorderStyle.Fixed3D;
            this.label6.Name = "label6";
            // 
            // lblIsCheckConnection
            // 
            resources.ApplyResources(this.lblIsCheckConnection, "lblIsCheckConnection");
            this.lblIsCheckConnection.BorderStyle = BorderStyle.Fixed3D;
            this.lblIsCheckConnection.Name = "lblIsCheckConnection";
            // 
            // chBxCheckConnection
            // 
            resources.ApplyResources(this.chBxCheckConnection, "chBxCheckConnection");
            this.chBxCheckConnection.Checked = true;
            this.chBxCheckConnection.CheckState = CheckState.Checked;
            this.chBxCheckConnection.Name = "chBxCheckConnection";
            this.chBxCheckConnection.UseVisualStyleBackColor = true;
            // 
            // btnWithoutAuth
            // 
            resources.ApplyResources(this.btnWithoutAuth, "btnWithoutAuth");
            this.btnWithoutAuth.DialogResult = DialogResult.OK;
            this.btnWithoutAuth.Name = "btnWithoutAuth";
            this.btnWithoutAuth.UseVisualStyleBackColor = true;
            // 
            // bindSrcTokenDevices
            // 
            this.bindSrcTokenDevices.PositionChanged += new EventHandler(this.bindSrcTokenDevices_PositionChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmbCert
            // 
            resources.ApplyResources(this.cmbCert, "cmbCert");
            this.cmbCert.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCert.FormattingEnabled = true;
            this.cmbCert.Name = "cmbCert";
            // 
            // btnRefreshDeviceList
            // 
            resources.ApplyResources(this.btnRefreshDeviceList, "btnRefreshDeviceList");
            this.btnRefreshDeviceList.Name = "btnRefreshDeviceList";
            this.btnRefreshDeviceList.UseVisualStyleBackColor = true;
            this.btnRefreshDeviceList.Click += new EventHandler(this.btnRefreshDeviceList_Click);
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnRefreshDeviceList);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbCert);
            this.Controls.Add(this.btnWithoutAuth);
            this.Controls.Add(this.btnX509);
            this.Controls.Add(this.btnRM);
            this.Controls.Add(this.txtBxRM);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblIsCheckConnection);
            this.Controls.Add(this.chBxCheckConnection);
            this.Controls.Add(label4);
            this.Controls.Add(this.txtPin);
            this.Controls.Add(this.lblDeviceList);
            this.Controls.Add(this.cmbNKICards);
            this.Controls.Add(this.btnOption);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.txtLogin);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.FormClosing += new FormClosingEventHandler(this.FrmLogin_FormClosing);
            this.Load += new EventHandler(this.FrmLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTokenDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcCertificates)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
