/*
 * Shows the day's open positions in a virtual grid bound to the DepoOsv table. The constructor
 * restores saved form and grid settings. Load maps grid columns to table fields and subscribes to
 * the controller's future-data event and to the open-positions feed; closing undoes both
 * subscriptions. Each incoming response is marshalled to the UI thread, filtered by this window's
 * handle, merged into DepoOsv and turned into a new RowCount for the grid. Toolbar actions read
 * the current grid row to show contract or specification HTML or to prefill a closing order. The
 * header is drawn in two rows: CellPainting puts column captions in the lower half, and Paint
 * draws group captions above two column pairs.
 */
#region usings

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalmeVan.FutureOrders;
using GalmeVan.IFutureData;
using GalmeVan.Properties;
using GalmeVan.Support;
using UIConfig;
using UIConfig.Forms;

#endregion

namespace GalmeVan.FutureOpPos {
	/// <summary> Форма вивода відкритих позицій по контрактам. </summary>
	public partial class FrmFutureOpPos : UIForm {
		#region членвари_класу та конструктор

		/// <summary>
		/// Hold the expression columns that AddServiceColumns adds to OrdersFull.
		/// </summary>
		private DataColumn dtColDirection;
		private DataColumn dtColOrderType;
		private DataColumn dtColOptionType;
		private DataColumn dtColContractKind;
		private DataColumn dtColContractType;

		/// <summary> Конструктор форми. </summary>
		public FrmFutureOpPos() {
			try {
				//
				InitializeComponent();
				// Doubles the header height (plus 5 pixels) so each header has an upper band for
				// the group captions drawn in dtgViewOpPos_Paint and a lower band for the column
				// caption placed by dtgViewOpPos_CellPainting.
				dtgViewOpPos.ColumnHeadersHeight = dtgViewOpPos.ColumnHeadersHeight*2 + 5;
				dtgViewOpPos.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
				// Appends today's date, formatted as dd.MM.yyyy, to the label text set by the
				// designer.
				tsLblInfo.Text = string.Format("{0}{1:dd.MM.yyyy} р.", tsLblInfo.Text, DateTime.Now.Date);
				// загрузка властивостей форми
				FormStartPosition oldFormStartPosition = StartPosition;
				// Manual start position lets a saved location take effect; when
				// GetFrmConfiguration reports false, the designer's start position is restored.
				StartPosition = FormStartPosition.Manual;
				if (!UserConfiguration.Configuration.GetFrmConfiguration(this)) {
					StartPosition = oldFormStartPosition;
				}
				// загрузка властивостей списку
				UserConfiguration.Configuration.GetDgvConfiguration(Name + "." + dtgViewOpPos.Name, dtgViewOpPos);
				// Set after the saved grid settings are applied, so the grid reads its rows from
				// bindSrcOpPos (DepoOsv) from here on.
				dtgViewOpPos.VirtualBindingSource = bindSrcOpPos;
			} catch (Exception exc) {
				MessageBox.Show(exc.Message);
			}
		}

		/// <summary>
		/// Requests open positions synchronously and feeds the reply through UpdatePeriodData, the
		/// same path used by the asynchronous event. The recipient code is this window's handle, so
		/// UpdatePeriodData can pick out the matching part of the reply.
		/// </summary>
		private void StartLoadData() {
			try {
				var srvRequest = new DataTransferRequest
				                 	{
				                 		strArmID = CDataController.ArmID,
				                 		strBrokerID = CDataController.BrokerID,
				                 		IsGetLimit = false,
				                 		IsGetLimitShort = false,
				                 		lstOpPosDataRequests = new List<FutureOpPosRequest>()
				                 	};
				var opRequest = new FutureOpPosRequest();
				srvRequest.nTradeStepNum = opRequest.nTradeStepNum = -1;
				opRequest.nRecipientCode = (int) Handle;
				opRequest.nContractKindID = -1; // по всих контрактах
				srvRequest.lstOpPosDataRequests.Add(opRequest);
				DataTransferResponce srvResponce = CDataController.Instance.GetPeriodData(srvRequest);
				UpdatePeriodData(srvResponce);
			} catch (Exception exc) {
				MessageBox.Show(this, exc.Message);
			}
		}

		/// <summary>
		/// InitDataGrid runs first because CellFormatting and Paint pick columns by
		/// DataPropertyName, which it assigns.
		/// </summary>
		private void FrmFutureOpPos_Load(object sender, EventArgs e) {
			try {
				InitDataGrid();
				// подписка на получение данных по открытым позициям
				CDataController.Instance.AsyncController.evtHasNewFutureData += UpdatePeriodData;
				// подписка за фьючерсними данними
				CDataController.Instance.SubscribeForFutureOpPos(this, -1);
			} catch (Exception exc) {
				MessageBox.Show(exc.Message);
			}
		}

		/// <summary>
		/// Detaches the handler and the feed subscription made in Load, so responses stop arriving
		/// for a window that is going away.
		/// </summary>
		private void FrmFutureOpPos_FormClosing(object sender, FormClosingEventArgs e) {
			try {
				// отписка обработчика получения данных по открытым позициям
				CDataController.Instance.AsyncController.evtHasNewFutureData -= UpdatePeriodData;
				// отписка за фьючерсними данними
				CDataController.Instance.UnsubscribeForFutureOpPos(this);
			} catch (Exception exc) {
				MessageBox.Show(exc.Message);
			}
		}

		/// <summary>
		/// Adds computed text columns to OrdersFull, each built from an ID field by a DataColumn
		/// expression. A null value is replaced by the default given to IsNull: for example, a null
		/// IsBuy counts as true and gives 'Купівля', and a null OrderTypeID counts as 1 and gives
		/// 'MKT'.
		/// </summary>
		private void AddServiceColumns() {
			dtColDirection = new DataColumn("Direction", typeof (string),
			                                "IIF(IsNull(IsBuy, true), 'Купівля', 'Продаж')");
			dsIFuture.OrdersFull.Columns.Add(dtColDirection);

			dtColOrderType = new DataColumn("OrderType", typeof (string), "IIF(IsNull(OrderTypeID, 1)=1, 'MKT', 'LMT')");
			dsIFuture.OrdersFull.Columns.Add(dtColOrderType);

			// Null or 0 gives 'Ф', 1 gives 'Пут', and any other value gives 'Кол'.
			dtColOptionType = new DataColumn("OptionType", typeof (string),
			                                 "IIF(IsNull(OptionTypeID, 0)=0, 'Ф', IIF(OptionTypeID=1, 'Пут', 'Кол'))");
			dsIFuture.OrdersFull.Columns.Add(dtColOptionType);

			// The doubled quote is how a single apostrophe is written inside a DataColumn
			// expression string literal.
			dtColContractKind = new DataColumn("ContractKind", typeof (string),
			                                   "IIF(IsNull(ContractKindID, 1)=1, 'Ф''ючерс', 'Опціон')");
			dsIFuture.OrdersFull.Columns.Add(dtColContractKind);

			dtColContractType = new DataColumn("ContractType", typeof (string),
			                                   "IIF(IsNull(ContractTypeID, 1)=1, 'розрах.', 'постав.')");
			dsIFuture.OrdersFull.Columns.Add(dtColContractType);
		}

		/// <summary> Инициализация грида данными. </summary>
		private void InitDataGrid() {
			// колонка номера маркет-мейкера
			dtgColTxtBrokerID.DataPropertyName = "BrokerID";
			// колонка номера торговой позиции
			dtgColTxtContractCode.DataPropertyName = "ContractCode";
			// колонка "базовый актив"
			dtgColTicker.DataPropertyName = "Ticker";
			// колонка "Дата: последний торговый день"
			dtgColTxtLastTradeDate.DataPropertyName = "LastTradeDate";
			// колонка "Счет"
			dtgColTxtAcc.DataPropertyName = "Acc";
			// колонка "Входящий баланс на покупку"
			dtgColTxtA_Before.DataPropertyName = "A_Before";
			// колонка "Входящий баланс на продажу"
			dtgColTxtP_Before.DataPropertyName = "P_Before";
			// колонка "Оборот по дебету"
			dtgColTxtDt.DataPropertyName = "Dt";
			// колонка "Оборот по кредиту"
			dtgColTxtCt.DataPropertyName = "Ct";
			// колонка "на покупку. Остаток на конец дня"
			dtgColTxtA_After.DataPropertyName = "A_After";
			// колонка "на продажу: Остаток на конец дня"
			dtgColTxtP_After.DataPropertyName = "P_After";
			// колонка "страйк для опционов"
			dtgColTxtStrike.DataPropertyName = "Strike";
			// колонка для вывода средневзвешенной цены позиции
			dtgColTxtAvgPrice.DataPropertyName = "AvgPrice";
			// размер вар.маржи
			dtgColVarMargin.DataPropertyName = "VarMrg";
			// код клиента
			dtgColTxtClientEdrpouInn.DataPropertyName = "EDRPOU_INN";
			// наименование сокращенное
			dtgColTxtClientNameShort.DataPropertyName = "NameShort";
			// ID клиента
			dtgColTxtClientID.DataPropertyName = "ClientID";
		}

		/// <summary>
		/// Colours cells by row content. The row index is checked against bindSrcOpPos because in
		/// virtual mode the grid's RowCount is set separately and can differ from the source count
		/// between updates.
		/// </summary>
		private void dtgViewOpPos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			if (e.RowIndex < 0 || bindSrcOpPos.Count <= 0 || e.RowIndex >= bindSrcOpPos.Count) return;
			var dRowView = bindSrcOpPos[e.RowIndex] as DataRowView;
			if (dRowView == null) return;
			// A null VarMrg counts as 0, which falls into the red branch below, the same as a
			// negative margin.
			var nVarMrg = Convert.IsDBNull(dRowView["VarMrg"]) ? 0 : System.Convert.ToDouble(dRowView["VarMrg"]);

			// покраска фона для позиций по клиентам
			if (e.ColumnIndex < (sender as DataGridView).Columns.Count) {
				// проверка наличия привязки к клиенту
				int nClientID = Convert.IsDBNull(dRowView["ClientID"]) ? -1 : Convert.ToInt32(dRowView["ClientID"]);
				// Cases are matched on the bound field name rather than the column name, so a cell
				// keeps its colour when columns are reordered.
				var strColName = (sender as DataGridView).Columns[e.ColumnIndex].DataPropertyName;
				switch (strColName) {
					case "Acc":
						// A null ClientID becomes -1, so only rows tied to a client are
						// highlighted.
						if (nClientID > 0) {
							// для определенности по Клиенту - выделяем счет, дважды (мабуть) выоделення
							e.CellStyle.BackColor = Color.PaleTurquoise;
							e.CellStyle.ForeColor = Color.DarkGreen;
						}
						break;
					case "EDRPOU_INN":
					case "NameShort":
					case "ClientID":
						if (nClientID > 0)
							// для определенности по Клиенту - выделяем ЄДРПОУ
							e.CellStyle.BackColor = Color.PaleTurquoise;
						break;
					case "VarMrg":
						if (nVarMrg > 0) {
							// зелёным выделяем положительную вар.марж
							e.CellStyle.ForeColor = Color.Green;
						} else {
							// отрицательную вар.марж выделяем краснве цифры
							e.CellStyle.ForeColor = Color.FromArgb(192, 0, 0);
						}
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Returns null when the response has no open-position list or the list is empty; otherwise
		/// returns the first entry whose recipient code matches, or null when none does.
		/// </summary>
		public FutureOpPosResponce GetFutureOpPosRequest(DataTransferResponce сSrvResponse, int nRecipientCode) {
			if (null == сSrvResponse.lstOpPosDataResponces || (сSrvResponse.lstOpPosDataResponces.Count <= 0)) {
				return null;
			}
			return сSrvResponse.lstOpPosDataResponces.Find(opResponce => opResponce.nRecipientCode == nRecipientCode);
		}

		public void UpdatePeriodData(DataTransferResponce сSrvResponse) {
			// Raised on the controller's thread: the table is merged on the UI thread, where the
			// grid reads it.
			if (InvokeRequired) {
				BeginInvoke(new HasNewFutureDataDelegate(UpdatePeriodData), сSrvResponse);
				return;
			}
			if (null == сSrvResponse) {
				return;
			}
			// Only the response addressed to this window (its handle) is taken.
			FutureOpPosResponce opResponce = GetFutureOpPosRequest(сSrvResponse, (int) Handle);
			if (null == opResponce) {
				return;
			}
			// With a null table nCount is 0, so the grid shows no rows although rows merged
			// earlier stay in DepoOsv. With an empty table nothing is merged and the count stays
			// at the current source size.
			int nCount = 0;
			IFutureDataSet.DepoOsvDataTable dtTbl = opResponce.tblDepoOsv;
			// Merging and reading the count happen under one lock on the rows' SyncRoot, so the
			// count matches the merged table.
			lock (dsIFuture.DepoOsv.Rows.SyncRoot) {
				if (null != dtTbl) {
					if (dtTbl.Rows.Count > 0) {
						dsIFuture.DepoOsv.Merge(dtTbl);
					}
					nCount = bindSrcOpPos.Count;
				} else {
					nCount = 0;
				}
			}
			// RowCount must be set on the thread that owns the grid, where this method runs once
			// it has been marshalled above.
			if (dtgViewOpPos.InvokeRequired) {
				dtgViewOpPos.Invoke(new UpdateDataGridDelegate(UpdateDataGrid), nCount);
			} else {
				UpdateDataGrid(nCount);
			}
		}

		/// <summary>
		/// Обновление списка с данными об открытыйх позициях.
		/// </summary>
		/// <param name="nCount"> Количество строк для показа. </param>
		private void UpdateDataGrid(int nCount) {
			dtgViewOpPos.RowCount = nCount;
			// VirtualInvalidate грида
			dtgViewOpPos.VirtualInvalidate();
		}

		#endregion //- членвари_класу та конструктор

		#region Обработчики событий элементов управления формы
		/// <summary>
		/// Lets UpdatePeriodData call UpdateDataGrid through Invoke.
		/// </summary>
		private delegate void UpdateDataGridDelegate(int nCount);

		/// <summary>
		/// Opens the grid settings dialog under the same form-name plus grid-name key that the
		/// constructor uses to load them.
		/// </summary>
		private void tsBtnDtgSettungs_Click(object sender, EventArgs e) {
			UserConfiguration.Configuration.SetDgvConfiguration(Name + "." + dtgViewOpPos.Name, dtgViewOpPos,
			                                                    CHelpTopics.ShowHelpDataGridConfig);
		}

		/// <summary>
		/// Returns -1 when there are no rows, no current row or a null ContractID; callers treat
		/// any value at or below 0 as "nothing selected".
		/// </summary>
		private long GetCurrentContractID() {
			if (bindSrcOpPos.Count <= 0 || dtgViewOpPos.DataRowViewCurrent == null) {return -1;}
			//
			var dRowView = dtgViewOpPos.DataRowViewCurrent;
			return (Convert.IsDBNull(dRowView["ContractID"]) ? -1 : Convert.ToInt64(dRowView["ContractID"]));
		}

		private void tsmiViewContract_Click(object sender, EventArgs e) {
			try {
				long nContractID = GetCurrentContractID();
				if (nContractID <= 0) {return;}
				// The contract's HTML is shown in a modal FrmPrint, which the using block disposes
				// when the dialog closes.
				var strHtmlContract = CDataController.Instance.GetContractHtml(nContractID);
				//
				using (var frmPrint = new FrmPrint(strHtmlContract)) {
					frmPrint.Text = "Перегляд даних Контракту";
					frmPrint.ShowDialog(this);
				}
			} catch (Exception exc) {
				MessageBox.Show(exc.Message);
			}
		}

		private void tsmiViewSpcf_Click(object sender, EventArgs e) {
			try {
				long nContractID = GetCurrentContractID();
				if (nContractID <= 0) {return;}
				var strHtmlContract = CDataController.Instance.GetSpecificationHtml(nContractID);
				//
				using (var frmPrint = new FrmPrint(strHtmlContract)) {
					frmPrint.Text = "Перегляд даних Специфікації";
					frmPrint.ShowDialog(this);
				}
			} catch (Exception exc) {
				MessageBox.Show(exc.Message);
			}
		}

		/// <summary>
		/// Builds a market order that closes the current row's position, or returns null when there
		/// is no current row, no positive ContractID, or no matching row in
		/// CGlobals.FutureContracts. The first matching contract row must be a ContractsFullRow for
		/// the cast to succeed.
		/// </summary>
		private CFutureOrder MakeCloseCrossOrder() {
			long nContractID = -1;
			if (bindSrcOpPos.Count <= 0 || dtgViewOpPos.DataRowViewCurrent == null) {return null;}
			//
			var dRowView = dtgViewOpPos.DataRowViewCurrent;
			nContractID = Convert.IsDBNull(dRowView["ContractID"]) ? -1 : Convert.ToInt64(dRowView["ContractID"]);
			if (nContractID <= 0) {return null;}
			DataRow[] dRowsContrs = CGlobals.FutureContracts.Select(string.Format("ContractID={0}", nContractID));
			if (null == dRowsContrs || dRowsContrs.Length == 0) {return null;}
			var srvOrder = new CFutureOrder
			               	{
			               		Edrpou = Settings.Default.EDRPOU,
			               		BrokerID = CDataController.BrokerID,
			               		ArmID = CDataController.ArmID,
			               		ContractID = (dRowsContrs[0] as IFutureDataSet.ContractsFullRow).ContractID,
			               		OrderTypeID = (int)OrderType.Market,
			               	};
			// заголовок заявки
			long nQty = 0;
			decimal nPrice = 0.0M;
			bool bIsBuy = false;
			// A null ContractKindID is treated as a futures contract, which leaves the price at 0.
			int nContractKindID = Convert.IsDBNull(dRowView["ContractKindID"])
			                      	? (int)ContractKind.Futures
			                      	: Convert.ToInt32(dRowView["ContractKindID"]);
			// Quantity is A_After when above zero, else P_After when above zero, else 0.
			long nAAfter = Convert.IsDBNull(dRowView["A_After"]) ? 0 : Convert.ToInt64(dRowView["A_After"]);
			long nPAfter = Convert.IsDBNull(dRowView["P_After"]) ? 0 : Convert.ToInt64(dRowView["P_After"]);
			// When both balances are 0 or below, Qty is 0 and the order stays a sale.
			nQty = nAAfter > 0 ? nAAfter : (nPAfter > 0 ? nPAfter : 0);
			// Closing reverses the position: a long position (A_After>0) is sold, a short one
			// (P_After>0) is bought. For example, A_After=5 gives Qty 5 as a sale, and A_After=0
			// with P_After=3 gives Qty 3 as a purchase.
			bIsBuy = nAAfter <= 0 && nPAfter > 0;
			//
			if (nContractKindID != (int)ContractKind.Futures) {
				// цена позиции
				nPrice = Convert.IsDBNull(dRowView["Price"]) ? 0 : Convert.ToDecimal(dRowView["Price"]);
			}
			srvOrder.IsBuy = bIsBuy;
			srvOrder.Qty = nQty;
			srvOrder.Price = nPrice;
			// заполняем Клиента
			int nClientID = Convert.IsDBNull(dRowView["ClientID"]) ? -1 : Convert.ToInt32(dRowView["ClientID"]);
			// Client fields are filled only for rows tied to a client (ClientID above 0); the
			// client code comes from EDRPOU_INN.
			if (nClientID > 0) {
				srvOrder.nClientID = nClientID;
				srvOrder.strClientCode = dRowView["EDRPOU_INN"].ToString();
				srvOrder.IsFromClient = true;
			}
			srvOrder.dtTermStartDate = null;
			srvOrder.dtTermEndDate = null;
			//
			return srvOrder;
		}

		/// <summary>
		/// Opens the order editor prefilled with the closing order and flagged as a cross-close
		/// order; nothing opens when MakeCloseCrossOrder returns null.
		/// </summary>
		private void tsBtnAddOrder_Click(object sender, EventArgs e) {
			try {
				CFutureOrder srvCrossOrder = MakeCloseCrossOrder();
				if (null == srvCrossOrder) {return;}
				using (var frmEditOrder = new FrmFutureOrder(srvCrossOrder) {IsCrossCloseOrder = true}) {
					frmEditOrder.ShowDialog(this);
				}
			} catch (Exception exc) {
				MessageBox.Show(this, exc.Message);
			}
		}

		private void FrmFutureOpPos_KeyDown(object sender, KeyEventArgs e) {
			// KeyPreview is on for this form, so F1 reaches this handler even while the grid has
			// focus.
			if (e.KeyCode == Keys.F1) {
				CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradeSessionReport);
			}
		}

		private void tsBtnHelp_Click(object sender, EventArgs e) {
			CHelpTopics.ShowHelpTopic(this, CHelpTopics.TradeSessionReport);
		}

		/// <summary>
		/// For header cells (row -1, real columns) the whole background is painted but the caption
		/// is drawn only in the lower half. For example, a 50-pixel header cell gets its caption in
		/// the band from Y+25 to Y+50, leaving the top band for dtgViewOpPos_Paint.
		/// </summary>
		private void dtgViewOpPos_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
			if (e.RowIndex == -1 && e.ColumnIndex > -1) {
				e.PaintBackground(e.CellBounds, false);
				Rectangle r2 = e.CellBounds;
				r2.Y += e.CellBounds.Height / 2;
				r2.Height = e.CellBounds.Height / 2;
				e.PaintContent(r2);
				e.Handled = true;
			}
		}

		/// <summary>
		/// After the grid paints, draws one group caption across the top band of each pair that
		/// starts at A_Before or A_After. The pair's second column is whichever column has the next
		/// DisplayIndex, so the two columns must stay next to each other in display order.
		/// </summary>
		private void dtgViewOpPos_Paint(object sender, PaintEventArgs e) {
			foreach (DataGridViewColumn cl in dtgViewOpPos.Columns) {
				switch (cl.DataPropertyName) {
					case "A_Before":
					case "A_After":
						Rectangle r1 = dtgViewOpPos.GetCellDisplayRectangle(cl.Index, -1, true);
						Rectangle r2 = dtgViewOpPos.GetCellDisplayRectangle(dtgViewOpPos.Columns.Cast<DataGridViewColumn>().First(c => c.DisplayIndex == cl.DisplayIndex + 1).Index, -1, true);
						r1.X += 1;
						r1.Y += 1;
						// Spans both header cells minus a 1-pixel inset on each side; for example,
						// two 50-pixel columns give a 98-pixel caption box.
						r1.Width = r1.Width + r2.Width - 2;
						r1.Height = r1.Height/2 - 4;
						using (var brBack = new SolidBrush(dtgViewOpPos.ColumnHeadersDefaultCellStyle.BackColor))
							e.Graphics.FillRectangle(brBack, r1);
						using (var format = new StringFormat())
						using (var brFore = new SolidBrush(dtgViewOpPos.ColumnHeadersDefaultCellStyle.ForeColor)) {
							format.Alignment = StringAlignment.Center;
							format.LineAlignment = StringAlignment.Center;
							e.Graphics.DrawString(cl.DataPropertyName.Equals("A_Before", StringComparison.OrdinalIgnoreCase)
							                      	? "На початок ТС"
							                      	: "На кінець ТС", dtgViewOpPos.ColumnHeadersDefaultCellStyle.Font,
							                      brFore, r1, format);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Invalidates the top half of the header so the group captions drawn in Paint are redrawn
		/// to match the new column widths.
		/// </summary>
		private void dtgViewOpPos_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
			Rectangle rtHeader = dtgViewOpPos.DisplayRectangle;
			rtHeader.Height = dtgViewOpPos.ColumnHeadersHeight/2;
			dtgViewOpPos.Invalidate(rtHeader);
		}

		/// <summary>
		/// Horizontal scrolling moves the columns, so the caption band is invalidated to redraw the
		/// group captions at the new positions.
		/// </summary>
		private void dtgViewOpPos_Scroll(object sender, ScrollEventArgs e) {
			Rectangle rtHeader = dtgViewOpPos.DisplayRectangle;
			rtHeader.Height = dtgViewOpPos.ColumnHeadersHeight/2;
			dtgViewOpPos.Invalidate(rtHeader);
		}

		#endregion //- Обработчики событий элементов управления формы
	}
}
