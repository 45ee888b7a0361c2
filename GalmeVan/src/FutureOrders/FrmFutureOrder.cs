/*
 * Runs the dialog that creates, copies or displays a futures-market order held in a CFutureOrder,
 * and on confirmation submits it through CDataController. The constructor fixes the mode, and Load
 * then calls InitDataSource, InitOrder, ControlsDataBind and SetPriceDecimalAccuracy in that order
 * before setting bIsFormLoaded, which the contract, order-type, price-state and client-tab
 * handlers check first. Controls write into cOrder through OnValidation bindings. Handlers that
 * change cOrder in code push the new value back to the screen with ReadValue on the stored Binding
 * fields. The selected row of bindSrcContracts drives price precision, the option panel, the order
 * sum and the maximum-quantity calculation.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
// My Using's
using GalmeVan.IFuture;
using GalmeVan.IFutureData;
using GalmeVan.DataController;
using GalmeVan.Support;
using GalmeVan.Dict;
using UIConfig.Controls;

namespace GalmeVan.FutureOrders
{
    /// <summary>
    /// Форма заявки
    /// </summary>
    public partial class FrmFutureOrder : Form
    {
        /// <summary>
        /// Set as the last step of a successful Load and cleared in FormClosing. Binding events
        /// raised while Load wires data sources therefore reach the guarded handlers before cOrder
        /// and bndPrice are ready, and are ignored.
        /// </summary>
        private bool bIsFormLoaded = false;
        // Признак инициализации вкладки данных клиента
        private bool bIsClientTabInit = false;
        // Признак того что на форму разместить заявку
        private bool bIsCrossCloseOrder = false;
        /// <summary>
        /// Must be set before the form loads. InitOrder reads it when an existing order is passed
        /// in: true keeps the controls editable and takes the client code from the client list,
        /// false turns the form into a read-only view with the status panel.
        /// </summary>
        public bool IsCrossCloseOrder
        {
            get { return bIsCrossCloseOrder; }
            set { bIsCrossCloseOrder = value; }
        }

        //Хранитель заявки
        private CFutureOrder cOrder = null;
        // Текущее количество контрактов
        private long CURRENT_QTY = 0;
        // Идентификатор контракта
        private long nContractID = -1;
        //Признак того что форма вызвана для создания заявки копированием
        private bool bIsCopyOrder = false;

        /// <summary>
        /// These are kept as fields so handlers can call ReadValue after assigning cOrder in code,
        /// or WriteValue to pull typed text into cOrder. They are null until ControlsDataBind runs,
        /// which is why the guarded handlers wait for bIsFormLoaded.
        /// </summary>
        private Binding bndContract;
        private Binding bndClient;
        private Binding bndPrice;
        private Binding bndBonus;
        private Binding bndQty;

        /// <summary>
        /// Reset per contract by SetPriceDecimalAccuracy. PRICE_STEP is the grid that
        /// RoundPriceByPriceStep snaps prices to. PRICE_DECIMAL_PART_LEN sets the digits shown and
        /// kept for the order price. CONTRACT_PRICE_DECIMAL_PART_LEN sets the digits of the
        /// per-contract price in CalcSum.
        /// </summary>
        private double PRICE_STEP = 0.01;
        private int PRICE_DECIMAL_PART_LEN = 2;
        private int CONTRACT_PRICE_DECIMAL_PART_LEN = 2;

        public FrmFutureOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens a new order with this contract preselected. InitOrder searches bindSrcContracts
        /// for the ID, and a positive ID that is not found leaves the order without a contract.
        /// </summary>
        public FrmFutureOrder(long nContractID)
        {
            this.nContractID = nContractID;
            InitializeComponent();
        }

        /// <summary>
        /// Wraps an existing order. With a non-null order, InitOrder takes the view or cross-close
        /// branch instead of building a new CFutureOrder. A null argument falls back to new-order
        /// mode.
        /// </summary>
        public FrmFutureOrder(CFutureOrder cFutureOrder)
        {
            if (cFutureOrder != null)
            {
                nContractID = cFutureOrder.nContractID;
            }
            InitializeComponent();
            cOrder = cFutureOrder;
        }

        /// <summary>
        /// With bIsCopy true, InitOrder binds the passed order as an editable copy, and btnOk_Click
        /// marks it with the copy flags before sending.
        /// </summary>
        public FrmFutureOrder(CFutureOrder cFutureOrder,bool bIsCopy)
        {
            bIsCopyOrder = bIsCopy;
            if (cFutureOrder != null)
            {
                nContractID = cFutureOrder.nContractID;
            }
            InitializeComponent();

            cOrder = cFutureOrder;
          
        }

        /// <summary>
        /// Falls back to buy both when no direction is selected and when the selected value cannot
        /// be converted to bool, so btnCalcMaxQty_Click always has a direction to work with.
        /// </summary>
        private bool IsBuy
        {
            get
            {
                try
                {
                    return cmbBuySell.SelectedValue == null || Convert.ToBoolean(cmbBuySell.SelectedValue);
                }
                catch (Exception)
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// Returns -1 when nothing is selected or the selected value is not an integer. The -1
        /// matches neither the Limit nor the Market comparisons made elsewhere.
        /// </summary>
        private int OrderTypeID
        {
            get
            {
                if (cmbOrderType.SelectedValue == null)
                {
                    return -1;
                }
                int nOrderTypeID = -1;
                if (int.TryParse(cmbOrderType.SelectedValue.ToString(), out nOrderTypeID))
                {
                    return nOrderTypeID;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Ignored until Load has finished, because setting the combo's DataSource and binding
        /// raise this event before cOrder is bound.
        /// </summary>
        private void cmbOrderType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!bIsFormLoaded)
            {
                return;
            }
            // Type 2 shows the term panel. Either way, SetPriceReadOnlyState below settles whether
            // the price is read-only.
            if (OrderTypeID == (int)OrderType.Limit)
            {
                pnOrderTerm.Visible = true;
            }
            else
            {
                pnOrderTerm.Visible = false;
                txtPrice.ReadOnly = true;
            }
            SetPriceReadOnlyState();
        }
        
        /// <summary>
        /// Reads the kind from the typed ContractsFullRow behind the current position. Returns -1
        /// for an empty list, no current row, or a null kind, and -1 never equals the Option value.
        /// </summary>
        private int ContractKindID
        {
            get
            {
                if (bindSrcContracts.Count <= 0 || bindSrcContracts.Current == null)
                {
                    return -1;
                }
                GalmeVan.IFutureData.IFutureDataSet.ContractsFullRow cnContractRow = ((DataRowView)bindSrcContracts.Current).Row as IFutureDataSet.ContractsFullRow;
                if (!cnContractRow.IsContractKindIDNull())
                {
                    return cnContractRow.ContractKindID;
                }
                else
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// Requires bndPrice to exist, so Load calls it only after ControlsDataBind. A null
        /// PriceStep counts as 0.01 and a null PriceAccuracy as 0, which gives zero price decimals.
        /// For example, a PriceAccuracy of 0.001 gives N3 for the price text and three digits in
        /// the masked box, and a PriceStep of 0.05 gives two digits for the per-contract price.
        /// </summary>
        private void SetPriceDecimalAccuracy()
        {
            if (bindSrcContracts.Count > 0)
            {
                DataRowView row = (DataRowView)bindSrcContracts.Current;
                // A row must exist here, since the cast and the column lookups run only when the
                // list is not empty.
                double nPriceStep = Convert.IsDBNull(row["PriceStep"]) ? 0.01 : Convert.ToDouble(row["PriceStep"]);
                double nPriceAccuracy = Convert.IsDBNull(row["PriceAccuracy"]) ? 0.00 : Convert.ToDouble(row["PriceAccuracy"]);

                PRICE_STEP = nPriceStep;
                PRICE_DECIMAL_PART_LEN = GetPrecision(nPriceAccuracy);
                CONTRACT_PRICE_DECIMAL_PART_LEN = GetPrecision(nPriceStep);
                
                bndPrice.FormatString = string.Format("N{0}", PRICE_DECIMAL_PART_LEN);
                txtPrice.LengthAfterSeperator = PRICE_DECIMAL_PART_LEN;
               
            }
            else
            {
                // Without contracts the price falls back to two decimals. PRICE_STEP and the two
                // length fields keep their previous values.
                bndPrice.FormatString = "N2";
                txtPrice.LengthAfterSeperator = 2;
            }
        }
        /// <summary>
        /// Runs whenever the current contract changes, including when cmbContract's binding moves
        /// the position after cOrder.ContractID is reassigned. It first resets the precision, then
        /// adjusts option state and the sum, and finally settles whether the price is read-only.
        /// </summary>
        private void bindSrcContracts_PositionChanged(object sender, EventArgs e)
        {
            if (!bIsFormLoaded)
            {
                return;
            }
            SetPriceDecimalAccuracy();
            if (ContractKindID == (int)ContractKind.Option)
            {
                pnOption.Visible = true;
                if (bndPrice!=null)
                {
                    // For an option the order price is replaced by the contract's strike, with a
                    // null strike giving 0. ReadValue puts the new price into txtPrice, whose
                    // TextChanged then recomputes the sum.
                    DataRowView row = (DataRowView)bindSrcContracts.Current;
                    decimal nStrike = Convert.IsDBNull(row["Strike"]) ? 0m : Convert.ToDecimal(row["Strike"]);
                    
                    cOrder.Price = nStrike;
                    bndPrice.ReadValue();
                }
                // Market option orders carry no premium, so the bonus is zeroed and redisplayed.
                if (OrderTypeID == (int)OrderType.Market)
                {
                    cOrder.Bonus = 0;
                    bndBonus.ReadValue();
                }                
            }
            else
            {
                pnOption.Visible = false;
                // For a non-option contract the sum is recomputed directly, because the price text
                // may be unchanged.
                CalcSum();
            }
            SetPriceReadOnlyState();
        }

        /// <summary>
        /// An option contract always shows a read-only strike. For other contracts a market order
        /// has its price forced to 0 and locked, and any other order type unlocks the price for
        /// typing. Without a loaded form, cOrder or bndPrice, nothing changes.
        /// </summary>
        private void SetPriceReadOnlyState()
        {
            if (!bIsFormLoaded)
            {
                return;
            }
            if (ContractKindID == (int)ContractKind.Option)
            {
                lblPrice.Text = "Страйк";
                txtPrice.ReadOnly = true;
            }
            else
            {
                if (OrderTypeID == (int)OrderType.Market)
                {
                    
                    if (cOrder != null)
                    {
                        cOrder.Price = 0m;
                        if (bndPrice != null)
                        {
                            bndPrice.ReadValue();

                            txtPrice.ReadOnly = true;
                        }
                    }
                }
                else
                {
                    txtPrice.ReadOnly = false;
                }
            }
        }

        private void txtNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            CTextBoxExtensions.NumericMasked_KeyPress(e);
        }
        
        private void txtDouble_KeyPress(object sender, KeyPressEventArgs e)
        {
            CTextBoxExtensions.DoubleMasked_KeyPress(sender, e);
        }

        /// <summary>
        /// Spaces are stripped from the text before the shared validator runs, so formatted numbers
        /// containing space separators reach it as plain digits.
        /// </summary>
        private void txtDouble_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            (sender as TextBox).Text = (sender as TextBox).Text.Replace(" ", "");
            CTextBoxExtensions.TextBox_Validating(sender, e);
        }

        /// <summary>
        /// Runs at most once per form, guarded by bIsClientTabInit. It is called lazily from the
        /// client tab's Layout event or directly in copy mode. The default client is assigned to
        /// cOrder before the combo is bound, so the first SelectedValue read from the binding
        /// already names a client.
        /// </summary>
        private void InitClientTab()
        {
            if (!bIsClientTabInit)
            {
                bindSrcClients.DataSource = CGlobals.ClientsOfTraders;

                cmbClient.DataSource = bindSrcClients;
                cmbClient.DisplayMember = "NameShort";
                cmbClient.ValueMember = "ClientID";

                // An order with no client (ID zero or below) takes the client at the list's
                // current position, normally the first row, when the list is not empty.
                if (cOrder.ClientID <= 0)
                {
                    if (bindSrcClients.Count > 0 && bindSrcClients.Current != null)
                    {
                        IFutureData.IFutureDataSet.ClientsOfTradersRow cTradersRow = ((DataRowView)bindSrcClients.Current).Row as IFutureData.IFutureDataSet.ClientsOfTradersRow;
                        cOrder.ClientID = cTradersRow.ClientID;
                    }
                }

                txtClientOrderNum.DataBindings.Add("Text", bindSrcOrder, "ClientOrderNum", false, DataSourceUpdateMode.OnValidation);
                bndClient = new Binding("SelectedValue", bindSrcOrder, "ClientID", false, DataSourceUpdateMode.OnValidation);
                cmbClient.DataBindings.Add(bndClient);
                bIsClientTabInit = true;                
            }
        }

        /// <summary>
        /// Layout fires when the client tab is laid out, for example when it is first shown, so the
        /// client list is loaded only when needed. Failures are reported in a message box instead
        /// of escaping the layout pass.
        /// </summary>
        private void tbPgClientData_Layout(object sender, LayoutEventArgs e)
        {
            if (!bIsFormLoaded)
            {
                return;
            }
            if (bIsClientTabInit)
            {
                return;
            }
            try
            {
                InitClientTab();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Must run before InitOrder, which reads bindSrcContracts to pick the order's contract.
        /// Binding cmbContract to the same BindingSource keeps the combo selection and
        /// bindSrcContracts.Current in step, and the read-only contract fields depend on that.
        /// </summary>
        private void InitDataSource()
        {
            cmbOrderType.DataSource = COrderType.GetOrderTypesList();
            cmbOrderType.DisplayMember = "OrderTypeShort";
            cmbOrderType.ValueMember = "OrderTypeID";

            cmbBuySell.DataSource = CBuySell.GetBuySellList();
            cmbBuySell.DisplayMember = "BuySell";
            cmbBuySell.ValueMember = "IsBuy";

            bindSrcContracts.DataSource = CGlobals.FutureContracts;
            cmbContract.DataSource = bindSrcContracts;
            cmbContract.DisplayMember = "ContractCode";
            cmbContract.ValueMember = "ContractID";
        }

        /// <summary>
        /// Works in integers scaled by the step's decimal count and rounds to the nearest multiple
        /// of the step, with a remainder of exactly half a step going up. For example, price 10.37
        /// with step 0.05 scales to 1037 and 5; the remainder 2 is below 2.5, so the result is
        /// 1035, which is 10.35. Price 10.38 leaves 3 and becomes 1040, which is 10.40. The step
        /// must be above zero, because a step that scales to 0 makes the remainder throw
        /// DivideByZeroException.
        /// </summary>
        private decimal RoundPriceByPriceStep(decimal fPrice, double fPriceStep)
        {
            int nDecimalPlaces = GetPrecision(fPriceStep);
           
            long nPrice = (long)System.Math.Round( (double)fPrice * System.Math.Pow(10, nDecimalPlaces),0);
            long nPriceStep = (long)(fPriceStep * System.Math.Pow(10,nDecimalPlaces));

            long nMod = nPrice % nPriceStep;
            double nRound = nPriceStep / 2.0;
            if (nMod != 0)
            {
                if (nMod < nRound)
                {
                    nPrice -= nMod;
                }
                else
                {
                    nPrice += (nPriceStep - nMod);
                }
            }

            return (decimal)(nPrice / Math.Pow(10, nDecimalPlaces));
        }
        
        /// <summary>
        /// Counts the decimal places by multiplying by ten until the value is whole. For example,
        /// 0.25 becomes 2.5 and then 25, which gives 2, and a whole number gives 0.
        /// </summary>
        private int GetPrecision(double f)
        {
            int nPrecision = 0;
            while (f != Math.Floor(f))
            {
                f *= 10;
                nPrecision++;
            }
            return nPrecision;
        }

        /// <summary>
        /// The same count on decimal, where multiplication by ten is exact. For example, 12.345m
        /// gives 3.
        /// </summary>
        private int GetPrecision(decimal f)
        {
            int nPrecision = 0;
            while (f != Math.Floor(f))
            {
                f *= 10;
                nPrecision++;
            }
            return nPrecision;
        }
        /// <summary>
        /// Counts the characters after the current culture's decimal separator, so trailing zeros
        /// in the text count. For example, "1.50" with a dot separator gives 2, and text without
        /// the separator gives 0.
        /// </summary>
        private int GetPrecision(string str)
        {
            int nPrecision = str.IndexOf(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            if (nPrecision < 0)
            {
                return 0;
            }
            nPrecision = str.Length - nPrecision - 1;
            return nPrecision;
        }

        /// <summary>
        /// Formats a price with as many decimals as its own text carries, using N2 when it has
        /// none. A value that cannot be parsed leaves fprice at 0, and zero is always shown as N2.
        /// For example, 12.5 is shown with N1, and 7 is shown with N2.
        /// </summary>
        private void PriceFormat(object sender, ConvertEventArgs e)
        {

            string sFormat = "N2";
            decimal fprice;
            fprice = default(decimal);
            if (decimal.TryParse(e.Value.ToString(), out fprice))
            {
                int nLen = GetPrecision(fprice.ToString());
                if (nLen == 0)
                {
                    sFormat = "N2";
                }
                else
                {
                    sFormat = string.Format("N{0}", nLen);
                }
            }

            if (fprice == 0)
            {
                e.Value = fprice.ToString("N2");
            }
            else
            {
                e.Value = fprice.ToString(sFormat);
            }
        }

        /// <summary>
        /// Must run after InitOrder has set bindSrcOrder.DataSource to cOrder. Editable controls
        /// use OnValidation, so cOrder only receives their values when a control validates, for
        /// example on leaving it or when ValidateOrder calls Validate. Contract detail fields use
        /// Never and only follow bindSrcContracts. Quantity is formatted N0 and bonus N2, while the
        /// price format is set later by SetPriceDecimalAccuracy.
        /// </summary>
        private void ControlsDataBind()
        {
            bndContract = new Binding("SelectedValue", bindSrcOrder, "ContractID", false, DataSourceUpdateMode.OnValidation);
            cmbContract.DataBindings.Add(bndContract);

            cmbOrderType.DataBindings.Add("SelectedValue", bindSrcOrder, "OrderTypeID", false, DataSourceUpdateMode.OnValidation);

            cmbBuySell.DataBindings.Add("SelectedValue", bindSrcOrder, "IsBuy", false, DataSourceUpdateMode.OnValidation);
            
            bndQty = new Binding("Text", bindSrcOrder, "Qty", true, DataSourceUpdateMode.OnValidation, null, "N0");
            txtQty.DataBindings.Add(bndQty);
            bndPrice = new Binding("Text", bindSrcOrder, "Price", true, DataSourceUpdateMode.OnValidation);
            bndPrice.FormattingEnabled = true;
            txtPrice.DataBindings.Add(bndPrice);


            bndBonus = new Binding("Text", bindSrcOrder, "Bonus", true, DataSourceUpdateMode.OnValidation, null, "N2"); 
            txtBonus.DataBindings.Add(bndBonus);
            txtKind.DataBindings.Add("Text", bindSrcContracts, "ContractKindName", false, DataSourceUpdateMode.Never);
            txtType.DataBindings.Add("Text", bindSrcContracts, "ContractTypeName", false, DataSourceUpdateMode.Never);
            txtOptionType.DataBindings.Add("Text", bindSrcContracts, "OptionTypeName", false, DataSourceUpdateMode.Never);
            txtContractName.DataBindings.Add("Text", bindSrcContracts, "ContractName", false, DataSourceUpdateMode.Never);
            lblCurremcy.DataBindings.Add("Text", bindSrcContracts, "PriceCurrencyCode", false, DataSourceUpdateMode.Never);

            chkIsAllowPartExec.DataBindings.Add("Checked", bindSrcOrder, "IsAllowPartExec",true, DataSourceUpdateMode.OnValidation);

            chkIsFromClient.DataBindings.Add("Checked", bindSrcOrder, "IsFromClient", true, DataSourceUpdateMode.OnValidation);
            //pnOrderStatus
            if (pnOrderStatus.Visible)
            {
                int nOrderStatus = 0;
                if (cOrder.IsComplete != null)
                {
                    nOrderStatus = 1;
                }
                else if (cOrder.IsRemoval != null)
                {
                    nOrderStatus = 2;
                }
                else if (cOrder.IsRejected != null)
                {
                    nOrderStatus = 3;
                }
                else
                {
                    nOrderStatus = 0;
                }
                switch (nOrderStatus)
                {
                    case 1:
                        txtStatusDate.DataBindings.Add("Text", bindSrcOrder, "IsComplete", false, DataSourceUpdateMode.Never);
                        break;
                    case 2:
                        txtStatusDate.DataBindings.Add("Text", bindSrcOrder, "IsRemoval", false, DataSourceUpdateMode.Never);
                        break;
                    case 3:
                        txtStatusDate.DataBindings.Add("Text", bindSrcOrder, "IsRejected", false, DataSourceUpdateMode.Never);
                        break;
                }
                txtDescription.DataBindings.Add("Text", bindSrcOrder, "Description", false, DataSourceUpdateMode.Never);

            }

            txtLot.DataBindings.Add("Text",bindSrcContracts,"Lot",false,DataSourceUpdateMode.Never);
            txtBxPriceRule.DataBindings.Add("Text", bindSrcContracts, "PriceRule", false, DataSourceUpdateMode.Never);

        }

        /// <summary>
        /// Chooses between three modes. A null cOrder builds a new order. A passed order with
        /// bIsCopyOrder becomes an editable copy. Any other passed order is shown either as a
        /// read-only view or, with IsCrossCloseOrder, as editable. Any exception is reported and
        /// leaves cOrder null, and Load then stops before binding.
        /// </summary>
        private void InitOrder()
        {
            try
            {
                if (cOrder == null)
                {
                    txtPrice.ReadOnly = false;
                    cOrder = new CFutureOrder();
                    cOrder.Edrpou = Properties.Settings.Default.EDRPOU;
                    cOrder.BrokerID = CDataController.BrokerID;
                    cOrder.ArmID = CDataController.ArmID;

                    if (bindSrcContracts.Count > 0 && bindSrcContracts.Current != null)
                    {
                        int nContractPosition = -1;
                        IFutureDataSet.ContractsFullRow ContractRow = null;
                        if (nContractID > 0)
                        {
                            
                            // A positive preselected ID moves the list to that contract when Find
                            // locates it. When it is not found, the position, the order's contract
                            // and its price are left unchanged.
                            nContractPosition = bindSrcContracts.Find("ContractID", nContractID);
                            if (nContractPosition >= 0)
                            {
                                bindSrcContracts.Position = nContractPosition;
                                ContractRow = ((DataRowView)bindSrcContracts[nContractPosition]).Row as IFutureDataSet.ContractsFullRow; 
                                cOrder.ContractID = ContractRow.ContractID;
                            }
                        }
                        else if (nContractID <= 0 && nContractPosition < 0)
                        {
                            // Without a preselected ID the new order takes whatever contract is
                            // current, normally the first row.
                            ContractRow = ((DataRowView)bindSrcContracts.Current).Row as IFutureDataSet.ContractsFullRow;
                            cOrder.ContractID = ContractRow.ContractID;
                        }
                        if (ContractRow != null)
                        {
                            // A new order starts at the contract's strike, or at 0 when there is
                            // none.
                            cOrder.Price = ContractRow.IsStrikeNull() ? 0 : ContractRow.Strike; 
                        }
                       
                    }

                    if (cOrder.TermStartDate != null)
                    {
                        dtPickTermStartDate.Value = cOrder.TermStartDate.Value;
                        dtPickTermStartDate.Checked = true;
                    }
                    if (cOrder.TermEndDate != null)
                    {
                        dtPickTermEndDate.Value = cOrder.TermEndDate.Value;
                        dtPickTermEndDate.Checked = true; ;
                    }
                    
                    dtPickTermStartDate.Checked = false;
                    dtPickTermEndDate.Checked = false;
                    pnOrderStatus.Visible = false;
                    // In new and copy modes the client code follows the selected row in the client
                    // list. In the read-only view it comes from the order's own ClientCode
                    // instead.
                    txtClientCode.DataBindings.Add("Text", bindSrcClients, "EDRPOU_INN", false, DataSourceUpdateMode.Never);
                    bindSrcOrder.DataSource = cOrder;
                }
                else if (cOrder != null && bIsCopyOrder)
                {
                    bindSrcOrder.DataSource = cOrder;
                    
                    // A copied market order keeps its price locked, while other order types stay
                    // editable.
                    txtPrice.ReadOnly = cOrder.OrderTypeID == (int)OrderType.Market ? true : false;

                    if (cOrder.TermStartDate != null)
                    {
                        dtPickTermStartDate.Value = cOrder.TermStartDate.Value;
                        dtPickTermStartDate.Checked = true;
                    }

                    if (cOrder.TermEndDate != null)
                    {
                        dtPickTermEndDate.Value = cOrder.TermEndDate.Value;
                        dtPickTermEndDate.Checked = true; ;
                    }
                    txtClientCode.DataBindings.Add("Text", bindSrcClients, "EDRPOU_INN", false, DataSourceUpdateMode.Never);
                    // A copy that already has a client loads the client tab immediately, and the
                    // tab is briefly shown and hidden.
                    if (cOrder.ClientID > 0)
                    {
                        InitClientTab();
                        tabPgClientData.Show();
                        tabPgClientData.Hide();
                    }
                }
                else
                {
                    bindSrcOrder.DataSource = cOrder;
                    // Quantity calculation and currency conversion are hidden for existing orders
                    // in both the view and cross-close cases.
                    btnCalcMaxQty.Visible = btnCalcMaxQty.Enabled = false;
                    btnCurrencyConvert.Visible = btnCurrencyConvert.Enabled = false;
                    if (cOrder.TermStartDate != null)
                    {
                        dtPickTermStartDate.Value = cOrder.TermStartDate.Value;
                        dtPickTermStartDate.Checked = true;
                    }

                    if (cOrder.TermEndDate != null)
                    {
                        dtPickTermEndDate.Value = cOrder.TermEndDate.Value;
                        dtPickTermEndDate.Checked = true; ;
                    }

                    if (!bIsCrossCloseOrder)
                    {
                        txtClientCode.DataBindings.Add("Text", bindSrcOrder, "ClientCode", false, DataSourceUpdateMode.Never);

                        dtPickTermStartDate.Enabled = false;
                        dtPickTermEndDate.Enabled = false;
                        cmbBuySell.Enabled = false;
                        cmbClient.Enabled = false;
                        cmbContract.Enabled = false;
                        cmbOrderType.Enabled = false;

                        txtBonus.ReadOnly = true;
                        txtClientOrderNum.ReadOnly = true;
                        txtQty.ReadOnly = true;
                        txtPrice.ReadOnly = true;

                        btnOk.Visible = btnOk.Enabled = false;

                        btnSelectContract.Enabled = false;
                        btnSelectClient.Enabled = false;

                        chkIsAllowPartExec.Enabled = false;
                        chkIsFromClient.Enabled = false;
                        // Widens the status panel into the space the hidden OK button used, adding
                        // the button's width plus the gap before Cancel. With the designer layout
                        // this is 75 + (485 - 403 - 75) = 82, so the panel goes from 400 to 482
                        // pixels wide.
                        Size new_pnOrderStatusSize = new Size(pnOrderStatus.Size.Width + (btnOk.Size.Width + (btnCancel.Location.X - btnOk.Location.X - btnOk.Size.Width)), pnOrderStatus.Size.Height);
                        pnOrderStatus.Size = new_pnOrderStatusSize;
                        pnOrderStatus.Visible = true;
                    }
                    else
                    {
                        txtClientCode.DataBindings.Add("Text", bindSrcClients, "EDRPOU_INN", false, DataSourceUpdateMode.Never);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Clearing the order tells FrmFutureOrder_Load to stop before binding controls to
                // a half-initialized order.
                cOrder = null;
            }
        }
        /// <summary>
        /// The order of steps matters. Data sources come before the order, bindings come after the
        /// order exists, and precision comes after bndPrice exists. bIsFormLoaded is set last, so
        /// binding events raised during setup are ignored by the guarded handlers. When InitOrder
        /// fails, the flag stays false and the form remains without bindings.
        /// </summary>
        private void FrmFutureOrder_Load(object sender, EventArgs e)
        {
            try
            {
                ToolTip toolTip = new ToolTip();
                toolTip.SetToolTip(btnCalcMaxQty, "Розрахувати максисально можливу кількисть Контрактів");
                
                InitDataSource();
                InitOrder();
                if (cOrder == null)
                {
                    return;
                }
                SetClientDataVisible(cOrder.IsFromClient);
                ControlsDataBind();
                SetPriceDecimalAccuracy();
                txtQty.Focus();
                txtQty.Select();
                bIsFormLoaded = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clearing the flag makes the guarded handlers skip events raised while the form and its
        /// bindings are torn down.
        /// </summary>
        private void FrmFutureOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            bIsFormLoaded = false;
        }
        
        /// <summary>
        /// Opens the contract picker positioned on the current contract. On OK, the chosen ID is
        /// written to cOrder and ReadValue moves cmbContract, which moves bindSrcContracts and so
        /// runs bindSrcContracts_PositionChanged. The picker's price is applied afterwards, only
        /// for non-market orders and only when it is positive.
        /// </summary>
        private void btnSelectContract_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView drv = (DataRowView)bindSrcContracts.Current;
                if (drv == null)
                {
                    return;
                }
                long nContractID = Convert.IsDBNull(drv["ContractID"]) ? -1 : Convert.ToInt32(drv["ContractID"]);
                using (FrmFutureContracts frmFutureContract = new FrmFutureContracts(nContractID))
                {
                    if (frmFutureContract.ShowDialog(this) == DialogResult.OK)
                    {
                        cOrder.ContractID = frmFutureContract.ContractID;
                        bndContract.ReadValue();
                        if (cOrder.OrderTypeID != (int)OrderType.Market && frmFutureContract.Price > 0)
                        {
                            cOrder.Price = frmFutureContract.Price;
                            bndPrice.ReadValue();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the client picker on the current client, then writes the chosen ID to cOrder and
        /// redisplays it in cmbClient. It does nothing when the client list has no current row.
        /// </summary>
        private void btnSelectClient_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView drv = (DataRowView)bindSrcClients.Current;
                if (drv == null)
                {
                    return;
                }
                using (FrmtClientsOfTrader frmClient = new FrmtClientsOfTrader(Convert.IsDBNull(drv["ClientID"]) ? -1 : Convert.ToInt32(drv["ClientID"])))
                {
                    if (frmClient.ShowDialog(this) == DialogResult.OK)
                    {
                        cOrder.ClientID = frmClient.ClientID;
                        bndClient.ReadValue();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds or removes the client tab page. The Contains checks keep repeated calls from adding
        /// the page twice or removing a page that is absent.
        /// </summary>
        private void SetClientDataVisible(bool bIsVisible)
        {
            if (bIsVisible)
            {
                if (!tabCtrlOrderData.TabPages.Contains(tabPgClientData))
                {
                    tabCtrlOrderData.TabPages.Add(tabPgClientData);
                }
            }
            else
            {
                if (tabCtrlOrderData.TabPages.Contains(tabPgClientData))
                {
                    tabCtrlOrderData.TabPages.Remove(tabPgClientData);
                }
            }
        }
        private void chkIsFromClient_CheckedChanged(object sender, EventArgs e)
        {
            SetClientDataVisible(chkIsFromClient.Checked);
        }

        /// <summary>
        /// Returns false and leaves the price untouched when no contract is selected. Otherwise it
        /// snaps the price to PRICE_STEP and then trims it to PRICE_DECIMAL_PART_LEN digits by
        /// formatting and re-parsing.
        /// </summary>
        private bool CheckPriceStepAndPriceAccuracy()
        {
            if (!(cmbContract.SelectedValue == null || bindSrcContracts.Count <= 0 || bindSrcContracts.Current == null))
            {
                string sErr = string.Empty;

                cOrder.Price = RoundPriceByPriceStep(cOrder.Price, PRICE_STEP);
                cOrder.Price = decimal.Parse(cOrder.Price.ToString(string.Format("N{0}", PRICE_DECIMAL_PART_LEN)));

                return true;
            }
            return false;
        }

        /// <summary>
        /// Derives the multiplier as Lot divided by PriceRule in integer arithmetic. A null or zero
        /// Lot counts as 1, and a null or zero PriceRule counts as Lot, which gives a multiplier of
        /// 1. For example, price 1250.5, quantity 3, Lot 100 and PriceRule 10 give a multiplier of
        /// 10, a sum of 37515.00, a per-contract price of 12505 and a base-asset price of 12505 /
        /// 100 = 125.05. Unparsable price or quantity text blanks the sum and the per-contract
        /// price to zeros.
        /// </summary>
        private void CalcSum()
        {
            int nLot = 1;
            int nPriceRules = 1;
            
            if (bindSrcContracts.Count > 0)
            {
                DataRowView row = (DataRowView)bindSrcContracts.Current;
                nLot = Convert.IsDBNull(row["Lot"]) ? 1 : Convert.ToInt32(row["Lot"]);
                if (nLot == 0)
                {
                    nLot = 1;
                }
                int nPriceRulesTemp = Convert.IsDBNull(row["PriceRule"]) ? nLot : Convert.ToInt32(row["PriceRule"]);
                if (nPriceRulesTemp == 0)
                {
                    nPriceRulesTemp = nLot;
                }
                nPriceRules = nLot / nPriceRulesTemp;
            }

            long nQty = 0;
            double fQty = 0;
            double fPrice = 0;
            double fSum = 0;
            double fPriceByLot = 0;

            int nLotPrecision = 0;
            decimal m_fPriceForBaseActive = 0;

            if (!double.TryParse(txtPrice.Text, out fPrice))
            {
                txtSum.Text = "0,00";
                txtPriceByLot.Text = fPriceByLot.ToString(string.Format("N{0}", CONTRACT_PRICE_DECIMAL_PART_LEN));
                return;
            }
            if (!double.TryParse(txtQty.Text, out fQty))
            {
                txtSum.Text = "0,00";
                txtPriceByLot.Text = fPriceByLot.ToString(string.Format("N{0}", CONTRACT_PRICE_DECIMAL_PART_LEN));
                return;
            }

            nQty = Convert.ToInt64(fQty);
            // Keeps the last quantity that parsed, so ShowQtyToolTipError can restore it when the
            // next input is rejected.
            CURRENT_QTY = nQty;
            fSum = fPrice * nQty * nPriceRules;
            fPriceByLot = fPrice * nPriceRules;
            txtSum.Text = fSum.ToString("N2");
            txtPriceByLot.Text = fPriceByLot.ToString(string.Format("N{0}", CONTRACT_PRICE_DECIMAL_PART_LEN));

            m_fPriceForBaseActive = (decimal)fPriceByLot / nLot;
            nLotPrecision = GetPrecision(m_fPriceForBaseActive);
            txtBxBaseAssetPrice.Text = m_fPriceForBaseActive.ToString(string.Format("N{0}", nLotPrecision));
        }

        /// <summary>
        /// Shows a balloon above the quantity box for 2.5 seconds and puts back the last good
        /// quantity. Setting Text raises txtQty_TextChanged again, which then parses the restored
        /// value and recalculates.
        /// </summary>
        private void ShowQtyToolTipError()
        {
            ToolTip toolTip = new ToolTip();

            toolTip.IsBalloon = true;
            toolTip.UseFading = true;
            toolTip.ToolTipIcon = ToolTipIcon.Error;
            toolTip.ToolTipTitle = string.Format("Максимальна кількість дорівнює: {0}", long.MaxValue);
            toolTip.Show("Число поза межами діапазону", this.txtQty, new System.Drawing.Point(0, -80), 2500);

            this.txtQty.Text = CURRENT_QTY.ToString("N0");
        }
        
        /// <summary>
        /// NumberStyles.Any accepts group separators and signs, so N0-formatted text from the
        /// binding parses back. Text that is not a valid long, including overflow, is rejected
        /// through the tooltip. An empty box skips the checks and goes straight to CalcSum, which
        /// shows zeros.
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            if (txtBox.Text.Length > 0)
            {
                long nQty = 0;
                try
                {
                    nQty = long.Parse(txtBox.Text, NumberStyles.Any);
                }
                catch (Exception)
                {
                    ShowQtyToolTipError();
                    return;
                }
                if (nQty < 0 || nQty > long.MaxValue)
                {
                    ShowQtyToolTipError();
                    return;
                }
            }
            CalcSum();
        }

        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            CalcSum();
        }

        private void cmbBuySell_SelectedValueChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs in this order: refuses in the read-only view (the OK button hidden), calls Validate
        /// to push the bound control values into cOrder, requires a selected contract, copies the
        /// screen-only values and term dates into cOrder, and lets CFutureOrder.CheckFutureOrder
        /// check the order before the option and price rules run. Every failure shows its own
        /// message and returns false, and an exception is reported and also returns false.
        /// </summary>
        private bool ValidateOrder()
        {
            try
            {
                if (!btnOk.Visible)
                {
                    MessageBox.Show(this, "Операція неможлива !", Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;                    
                }
                if (cOrder == null)
                {
                    MessageBox.Show(this, "Помилка иніціалізації заявки !", Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                string sErr = string.Empty;
                if (!Validate())
                {
                    MessageBox.Show(this, "Перевірте дані !", Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                bndPrice.FormatString = string.Format("N{0}", PRICE_DECIMAL_PART_LEN);

                if (cmbContract.SelectedValue == null || bindSrcContracts.Count <= 0 || bindSrcContracts.Current == null)
                {
                    MessageBox.Show(this, "Оберіть Строковий контракт !", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                
                cOrder.ContractCode = cmbContract.Text;
                if (cOrder.IsFromClient)
                {
                    cOrder.ClientCode = txtClientCode.Text;
                }

                // An unchecked term picker means no date limit, so the order gets null rather than
                // the picker's default value.
                if (dtPickTermStartDate.Checked == false)
                {
                    cOrder.TermStartDate = null;
                }
                else
                {
                    cOrder.TermStartDate = dtPickTermStartDate.Value;
                }

                if (dtPickTermEndDate.Checked == false)
                {
                    cOrder.TermEndDate = null;
                }
                else
                {
                    cOrder.TermEndDate = dtPickTermEndDate.Value;
                }
                if (!cOrder.CheckFutureOrder(out sErr))
                {
                    MessageBox.Show(this, sErr, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // Option limit orders need a positive premium, and option market orders have their
                // premium forced to 0.
                if (ContractKindID == (int)ContractKind.Option)
                {
                    if (cOrder.OrderTypeID == (int)OrderType.Limit)
                    {
                        if (cOrder.Bonus <= 0)
                        {
                            MessageBox.Show(this, "Премія опціону !", Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                    }
                    else
                    {
                        cOrder.Bonus = 0;
                    }
                }
                else
                {
                    // For other contracts the price is cut to PRICE_DECIMAL_PART_LEN digits
                    // through formatting. For example, with two digits 12.3449 becomes 12.34.
                    cOrder.Price = decimal.Parse(cOrder.Price.ToString(string.Format("N{0}", PRICE_DECIMAL_PART_LEN)));
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// The OK button has no DialogResult of its own, so this handler sets one itself.
        /// DialogResult.None keeps the dialog open after a failed check, a declined confirmation or
        /// a submission error. Only a send that returns an empty error closes the dialog with OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateOrder())
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                else if (MessageBox.Show(this, "Ви дійсно бажаєте підписати та надіслати Заявку ?", Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                string sErr = string.Empty;
                // The creation time is stamped only after both the checks and the confirmation
                // pass, just before the order is converted and sent.
                cOrder.dtCreateDate = DateTime.Now;
                if (bIsCopyOrder)
                {
                    cOrder.bIsQtyFromNewOrder = true;
                    cOrder.bIsReinstallClient = false;

                }
                FutureOrder order = cOrder.GetFutureOrder();
                CDataController.Instance.AddFutureOrder(order, out sErr);
                if (sErr.Length > 0)
                {
                    MessageBox.Show(sErr);
                    DialogResult = DialogResult.None;
                    return;
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DialogResult = DialogResult.None;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shows the current contract's description as HTML from CDataController in a print-preview
        /// dialog. It does nothing without contracts or when the ID is null or not positive.
        /// </summary>
        private void btnViewContract_Click(object sender, EventArgs e)
        {
            try
            {
                if (bindSrcContracts.Count <= 0)
                {
                    return;
                }
                DataRowView drvCurrent = (DataRowView)bindSrcContracts.Current;
                long nContractID = Convert.IsDBNull(drvCurrent["ContractID"]) ? -1 : Convert.ToInt64(drvCurrent["ContractID"]);
                if (nContractID <= 0)
                {
                    return;
                }

                using (FrmPrint frmPrint = new FrmPrint(CDataController.Instance.GetContractHtml(nContractID)))
                {
                    frmPrint.Text = "Перегляд даних Контракту";
                    frmPrint.ShowDialog(this);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the converter only when it has loaded its currencies, pre-filled with the current
        /// order price and the contract's price currency. On OK, the converted sum becomes the
        /// order price, and ReadValue shows it, which also triggers the sum recalculation.
        /// </summary>
        private void btnCurrencyConvert_Click(object sender, EventArgs e)
        {
            using (FrmCurrencyConvert frmCurrencyConvert = new FrmCurrencyConvert())
            {
                if (!frmCurrencyConvert.IsCurrensiesLoad)
                {
                    return;
                }
                string sCurrency = string.Empty;
                if (bindSrcContracts.Count > 0)
                {
                    sCurrency = ((DataRowView)bindSrcContracts.Current)["PriceCurrencyCode"].ToString();
                }
                frmCurrencyConvert.SumFrom = (double)cOrder.Price;
                frmCurrencyConvert.ConvertTo = sCurrency;
                if (frmCurrencyConvert.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                cOrder.Price = (decimal)frmCurrencyConvert.SumTo;
                bndPrice.ReadValue();
            }
        }

        /// <summary>
        /// Picks the client-order help topic when the client tab is present and selected, and the
        /// general order topic otherwise.
        /// </summary>
        private void FrmFutureOrderShowHelp()
        {
            if (tabCtrlOrderData.Contains(tabPgClientData) && tabCtrlOrderData.SelectedTab.Equals(tabPgClientData) )
            {
                CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradingNewClientOrder); 
            }
            else
            {
                CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradingNewOrder); 
            }
        }

        private void FrmFutureOrder_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FrmFutureOrderShowHelp();
        }

        /// <summary>
        /// KeyPreview is on for this form, so F1 reaches this handler even while a child control
        /// has focus.
        /// </summary>
        private void FrmFutureOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                FrmFutureOrderShowHelp();
            }
        }

        /// <summary>
        /// Estimates how many contracts the available money covers. It reads the available sum from
        /// the last money-limit response, or requests one when none is held. It takes the open
        /// price and initial margin rate from the selected contract's row, and works out the
        /// per-contract price. It then adds any adverse variation margin to the initial margin and
        /// divides the money by that total. When the user confirms, the result becomes the order
        /// quantity.
        /// </summary>
        private void btnCalcMaxQty_Click(object sender, EventArgs e)
        {

            decimal m_fLotPrice = 0;

            decimal m_fLotOpenPrice = new decimal(0.0);
            decimal m_fVariationMargin = new decimal(0.0);
            decimal m_fInitialMargin = new decimal(0.0);
            long m_nSelectedContractID = new long();

            decimal nCurrentAmt = new decimal(0.0);

            try
            {
                if (bindSrcContracts.Count <= 0)
                {
                    return;
                }
                DataRowView drvCurrent = (DataRowView)bindSrcContracts.Current;
                m_nSelectedContractID = Convert.IsDBNull(drvCurrent["ContractID"]) ? -1 : Convert.ToInt64(drvCurrent["ContractID"]);

                // Same multiplier rule as CalcSum: Lot divided by PriceRule, with null or zero
                // values replaced so the division never has a zero divisor.
                int nContractLot = Convert.IsDBNull(drvCurrent["Lot"]) ? 1 : Convert.ToInt32(drvCurrent["Lot"]);
                if (nContractLot == 0)
                {
                    nContractLot = 1;
                }
                int nContractPriceRules = Convert.IsDBNull(drvCurrent["PriceRule"]) ? nContractLot : Convert.ToInt32(drvCurrent["PriceRule"]);
                if (nContractPriceRules == 0)
                {
                    nContractPriceRules = nContractLot;
                }
                int nPriceRules = nContractLot / nContractPriceRules;
                DataTransferRequest dataTransferRequest;
                DataTransferResponce oLastResponce = CDataController.Instance.AsyncController.CurrentResponce;

                // Without a held response that carries the short money limit, a one-off request
                // subscribed only to that limit is sent. When that request also returns no limit,
                // the calculation stops with an error message.
                if (oLastResponce == null || oLastResponce.tblLimitShort == null)
                {
                    RequestsHolder requestLimit = new RequestsHolder();
                    requestLimit.SubscribeForMoneyLimitShort();

                    dataTransferRequest = requestLimit.GetRequestForServer(CDataController.ArmID, CDataController.BrokerID, -1);
                    dataTransferRequest.nTradeStepNum = -1;

                    DataTransferResponce oTmpResponce = CDataController.Instance.GetPeriodData(dataTransferRequest);
                    if (oTmpResponce == null || oTmpResponce.tblLimitShort == null)
                    {
                        MessageBox.Show(this, "Помилка отримання ліміту Грошових коштів.");
                        return;
                    }
                    oLastResponce = oTmpResponce;
                }
                    
                // Takes the available sum from the first limit row while holding the rows'
                // SyncRoot. No rows, or a null sum, give 0.
                lock (oLastResponce.tblLimitShort.Rows.SyncRoot)
                    {

                        if (oLastResponce.tblLimitShort.Rows.Count > 0)
                        {
                            IFutureData.IFutureDataSet.MoneyLimitShortRow cMoneyLimit = oLastResponce.tblLimitShort.Rows[0] as IFutureData.IFutureDataSet.MoneyLimitShortRow;
                            nCurrentAmt = cMoneyLimit.IsAvailableSumNull() ? 0 : cMoneyLimit.AvailableSum;
                        }
                        else
                        {
                            nCurrentAmt = decimal.Zero;
                        }
                }


                IFutureDataSet.ContractsFullDataTable cDataTable = null;
                if (CGlobals.FutureContracts != null)
                {
                    cDataTable = CGlobals.FutureContracts;

                }
                if (cDataTable == null || cDataTable.Rows.Count <= 0)
                {
                    MessageBox.Show(this, "Помилка отримання довідника Строкових Контрактів.");
                    return;
                }


                // Only the first row whose ID matches the selected contract is used. Without a
                // match, the open price and margin stay 0.
                var rows = from r in cDataTable.AsEnumerable()
                                where ((IFutureDataSet.ContractsFullRow)r).ContractID == m_nSelectedContractID                                // Выбранный контракт
                           select new { OpenPrice = ((IFutureDataSet.ContractsFullRow)r).OpenPriceCurrent, StartMargin = ((IFutureDataSet.ContractsFullRow)r).StartMarginRate };
 
           	    foreach (var r in rows.ToArray())
                {
                    m_fLotOpenPrice = Convert.IsDBNull(r.OpenPrice) ? 0 : Convert.ToDecimal(r.OpenPrice);
                    m_fInitialMargin = Convert.IsDBNull(r.StartMargin) ? 0 : Convert.ToDecimal(r.StartMargin);
                    break;
                }

                // Pushes the typed price into cOrder first, because its OnValidation binding may
                // not have written it yet.
                bndPrice.WriteValue();

                // With no price entered, the open price becomes the per-contract price, and the
                // order price is that divided by the multiplier. For example, an open price of
                // 12505 with multiplier 10 gives an order price of 1250.5. The per-contract box
                // shows the value with its own decimals, or N2 when it has none.
                if (cOrder.Price <= 0)
                {
                    m_fLotPrice = m_fLotOpenPrice;      // Цена по контракту
                    cOrder.Price = m_fLotOpenPrice / nPriceRules;

                    // Количество знаков после десичтачной точки
                    int nDecimalPlaces = GetPrecision(m_fLotPrice.ToString());
                    if (nDecimalPlaces == 0)
                    {
                        txtPriceByLot.Text = m_fLotPrice.ToString("N2");
                    }
                    else
                    {
                        txtPriceByLot.Text = m_fLotPrice.ToString(string.Format("N{0}", nDecimalPlaces));
                    }
                    bndPrice.ReadValue();
                }
                else
                {
                    m_fLotPrice = cOrder.Price * nPriceRules;
                }

                // For example, a buy with open price 1000 and a per-contract price of 1050 gives
                // -50, so 50 is added to the initial margin. A sell at the same prices, or any
                // price on the favourable side, requires only the initial margin.
                m_fVariationMargin = m_fLotOpenPrice - m_fLotPrice;
                decimal nRequiredAmount = decimal.Zero;
                if ((m_fVariationMargin < 0 && IsBuy) || (m_fVariationMargin > 0 && !IsBuy))
                {
                    m_fVariationMargin = Math.Abs(m_fVariationMargin);
                    nRequiredAmount = m_fVariationMargin + m_fInitialMargin;
                }
                else
                {
                    m_fVariationMargin = 0;
                    nRequiredAmount = m_fInitialMargin;
                }

                // Worked example: available 5000 and 170 required per contract give floor(5000 /
                // 170) = 29 contracts and 29 * 170 = 4930 to block. Nothing required per contract
                // gives no count (0).
                long nMaxQty = nRequiredAmount > 0 ? Convert.ToInt64(Math.Floor(nCurrentAmt / nRequiredAmount)) : 0;
                if (nMaxQty < 0)
                {
                    nMaxQty = 0;
                }

                StringBuilder str = new StringBuilder();
                str.AppendLine(string.Format("Доступний залишок: {0:N2}", nCurrentAmt));
                str.AppendLine(string.Format("Ціна відкриття: {0:N2}", m_fLotOpenPrice));
                str.AppendLine(string.Format("Ціна за один контракт {0:N2}", m_fLotPrice));
                str.AppendLine(string.Format("Варіаційної маржа {0:N2}", m_fVariationMargin));
                str.AppendLine(string.Format("Початкова маржа {0:N2}", m_fInitialMargin));
                str.AppendLine(string.Format("Макс.можлива кількість контрактів {0}", nMaxQty));
                str.AppendLine(string.Format("Сума на блокування {0:N2}", nMaxQty * nRequiredAmount));
                str.AppendLine("Продовжити виконання операції ?");

                if (MessageBox.Show(this, str.ToString(), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
                // Writes the count into the order and redisplays it, which triggers the sum
                // recalculation through txtQty_TextChanged.
                cOrder.Qty = nMaxQty;
                bndQty.ReadValue();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Returns one less than the number of decimal digits of the absolute value. For example,
        /// 12345 gives 4, and 0 or any single digit gives 0.
        /// </summary>
        private int GetNumberOfDecimal(long nNumber)
        {
            nNumber =System.Math.Abs(nNumber);
            int nRet = 0;

            while(nNumber > 0)
            {
                nNumber /= 10;
                if (nNumber > 0)
                {
                    nRet++;
                }
            }
            return nRet;
        }

        /// <summary>
        /// Pushes the bound values into cOrder, applies GetNumberOfDecimal to the integer part of
        /// the price, shows the count, and then uses it as the price's N format.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            Validate();
            int nDecimals = GetNumberOfDecimal((long)cOrder.Price);
            MessageBox.Show(this, nDecimals.ToString());

            bndPrice.FormatString = string.Format("N{0}", nDecimals);            
        }

        /// <summary>
        /// Leave comes before Validating, so the rounded text written here is what the OnValidation
        /// binding then stores in cOrder. For example, 10.38 with step 0.05 is rewritten as 10.40
        /// and the user is told the price changed. Text that does not parse as decimal is left for
        /// validation to handle.
        /// </summary>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            decimal fPrice = new decimal(0.0);
            decimal fPriceR = new decimal(0.0);

            if (decimal.TryParse(txtPrice.Text, out fPrice))
            {
                fPriceR = RoundPriceByPriceStep(fPrice, PRICE_STEP);
                
                if (fPriceR != fPrice)
                {
                    txtPrice.Text = fPriceR.ToString(bndPrice.FormatString);
                    MessageBox.Show(this, string.Format("Увага ! Ціну змінено !{0}Ціна: {1} - Точність завдання ціни {2}.", Environment.NewLine, fPriceR, PRICE_STEP), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
    }
}
