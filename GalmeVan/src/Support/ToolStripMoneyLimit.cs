/*
 * Shows a strip of read-only money-limit figures and keeps them current from a data feed. The
 * constructor subscribes UpdatePeriodData to the data controller's future-data event, and Dispose
 * removes that subscription. Each response is moved to the UI thread, and the first row of
 * tblLimitShort is copied into the decimal properties. UpdateLimit then renders those properties
 * as N2 text coloured by sign. SaveConfig and RestoreConfig store and reload the strip's dock,
 * stretch, location and visibility as a Base64 binary record, so both must read and write the
 * fields in the same order.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GalmeVan.DataController;
using GalmeVan.IFutureData;

namespace GalmeVan.Support
{
	/// <summary>
	/// Атрибуты элемента ToolStrip: "Лимиты"
	/// </summary>
	public class ToolStripMoneyLimit : ToolStrip
	{
		#region Members
		/// <summary>
		/// SaveConfig writes this value first and RestoreConfig compares against it. A stored
		/// string that does not begin with it is ignored instead of being parsed, so changing the
		/// value makes earlier saved layouts unreadable.
		/// </summary>
		private const int ConfigFormatMarker = 0x54534346;
		CheckBox chkStretch = new CheckBox();
		ToolStripLabel tsLblCurrency = new ToolStripLabel();
		ToolStripLabel tsLblSaldo = new ToolStripLabel();
		ToolStripTextBox tsTxtBxSaldo = new ToolStripTextBox();
		ToolStripLabel tsLblReserveLmt = new ToolStripLabel();
		ToolStripTextBox tsTxtBxReserveLmt = new ToolStripTextBox();
		ToolStripLabel tsLblStartMargin = new ToolStripLabel();
		ToolStripTextBox tsTxtBxStartMargin = new ToolStripTextBox();
		ToolStripLabel tsLblAvailableSum = new ToolStripLabel();		// Текущий свободный остаток
		ToolStripTextBox tsTxtBxAvailableSum = new ToolStripTextBox();	// Текущий свободный остаток
		ToolStripLabel tsLblMrgResult = new ToolStripLabel();		// Вар.маржа
		ToolStripTextBox tsTxtBxMrgResult = new ToolStripTextBox();	// Вар.маржа
		ToolStripButton tsBtnClose = new ToolStripButton();
		/// <summary>
		/// Holds the last saved or restored layout. The catch in RestoreConfig reads its dock
		/// style, which is why both config methods create it when it is null.
		/// </summary>
		private CToolStripSerializeProp ctsProp;
		private System.Drawing.Font fntBold;
		public CToolStripSerializeProp TSProp
		{
			get { return ctsProp; }
		}

		private delegate void ShowMessageDelegate(string strMessage);
		private delegate void UpdateDataGridDelegate(int nCount);
		#endregion

		#region C-tors
		/// <summary>
		/// С-тор сообщений с сервера.
		/// </summary>
		public ToolStripMoneyLimit()
		{
			// This must run before anything else, because it builds the items and the bold font
			// that the rest of the constructor relies on.
			InitializeComponent();

			ctsProp = new CToolStripSerializeProp();
			ctsProp.TSStretch	= this.Stretch;
			ctsProp.TSLocation	= this.Location;
			ctsProp.TSDockStyle	= DockStyle.Top;
			ctsProp.Visible		= this.Visible;

			// Paired with the removal in Dispose, so each instance built here adds exactly one
			// handler.
			CDataController.Instance.AsyncController.evtHasNewFutureData += new HasNewFutureDataDelegate(UpdatePeriodData);

			// Zero values are shown until the first response arrives. The currency here has no
			// trailing colon, unlike the text that UpdatePeriodData sets.
			this.CurrencyCode = "UAH";
			this.Saldo = 0;
			this.AvailableSum = 0;
			this.ReserveLmt = 0;
			this.StartMargin = 0;
			this.MrgResult = 0;

			this.tsLblCurrency.Text				= this.CurrencyCode;
			this.tsTxtBxSaldo.TextBox.Text		= this.Saldo.ToString("N2");
			this.tsTxtBxStartMargin.TextBox.Text = this.StartMargin.ToString("N2");
			this.tsTxtBxAvailableSum.TextBox.Text = this.AvailableSum.ToString("N2");
			this.tsTxtBxReserveLmt.TextBox.Text  = this.ReserveLmt.ToString("N2");
			this.tsTxtBxMrgResult.TextBox.Text	= this.MrgResult.ToString("N2");
		}

		/// <summary>
		/// С-тор с набором элементов.
		/// </summary>
		public ToolStripMoneyLimit(ToolStripItem[] items) : base(items)
		{
			// This overload neither subscribes to data nor creates ctsProp, so TSProp stays null
			// until SaveConfig or RestoreConfig runs.
			InitializeComponent();
		}
		#endregion

		#region Properties

		public string CurrencyCode
		{
			set; get;
		}

		public decimal Saldo
		{
			set; get;
		}

		public decimal ReserveLmt
		{
			set; get;
		}

		public decimal StartMargin
		{
			set; get;
		}

		public decimal AvailableSum
		{
			set; get;
		}

		public decimal MrgResult
		{
			set; get;
		}
		#endregion

		#region Implementation
		/// <summary>
		/// Получаем лимит по деньгам.
		/// </summary>
		public void UpdatePeriodData(DataTransferResponce сSrvResponse)
		{
			// Raised on the data thread: the values are set and shown on the UI thread, one
			// response after another.
			if (InvokeRequired)
			{
				BeginInvoke(new HasNewFutureDataDelegate(UpdatePeriodData), сSrvResponse);
				return;
			}
			// A null response or a missing table leaves the displayed values untouched.
			if (сSrvResponse == null || сSrvResponse.tblLimitShort == null)
				return;

			// An empty table resets every figure to zero, which UpdateLimit then shows as 0.00 in
			// dark red.
			if (сSrvResponse.tblLimitShort.Rows.Count <= 0)
			{
				this.CurrencyCode	= "UAH:";
				this.Saldo			= 0;
				this.AvailableSum	= 0;
				this.ReserveLmt		= 0;
				this.StartMargin	= 0;
				this.MrgResult		= 0;

				// InvokeRequired is false here: a call from the data thread was marshalled above.
				CrossThreadUpdateLimit(InvokeRequired);
				return;
			}

			lock (сSrvResponse.tblLimitShort.Rows.SyncRoot)
			{
				// Only the first row is read. For example, a currency code of "USD" becomes
				// "USD:", and a null AccSaldo is shown as 0.00.
				IFutureDataSet.MoneyLimitShortRow Lmt = сSrvResponse.tblLimitShort.Rows[0] as IFutureDataSet.MoneyLimitShortRow;

				this.CurrencyCode	= ((Lmt.IsCurrencyCodeNull()) ? "UAH" : Lmt.CurrencyCode) + ":";
				this.Saldo			= (Lmt.IsAccSaldoNull()) ? 0 : Lmt.AccSaldo;
				this.AvailableSum	= (Lmt.IsAvailableSumNull()) ? 0 : Lmt.AvailableSum;
				this.ReserveLmt		= (Lmt.IsBlockLmtSumNull()) ? 0 : Lmt.BlockLmtSum;
				this.StartMargin	= (Lmt.IsBlockSaldoNull()) ? 0 : Lmt.BlockSaldo;
				this.MrgResult		= (Lmt.IsMrgResultNull()) ? 0 : Lmt.MrgResult;
				
				// At this point InvokeRequired is false, so UpdateLimit runs synchronously while
				// the row lock is still held.
				CrossThreadUpdateLimit(InvokeRequired);
			}
		}

		// Обновить данные на панели (из любой нити)
		private void CrossThreadUpdateLimit(bool bIsCrossThread)
		{
			// BeginInvoke queues the update and returns at once.
			if (bIsCrossThread)
				this.BeginInvoke((MethodInvoker)(() => { UpdateLimit(); }));
			else
				UpdateLimit();
		}

		/// <summary>
		/// Обновление отображаемых значений лимита.
		/// </summary>
		private void UpdateLimit()
		{
			// A strictly positive value is shown green, and zero or a negative value is shown dark
			// red. N2 follows the current culture, so 1234.5 shows as "1,234.50" under en-US.
			this.tsLblCurrency.Text = this.CurrencyCode;
			this.tsTxtBxSaldo.TextBox.Text = this.Saldo.ToString("N2");
			if (this.Saldo > 0)
				this.tsTxtBxSaldo.ForeColor = Color.Green;
			else
				this.tsTxtBxSaldo.ForeColor = Color.FromArgb(192, 0, 0);
			
			this.tsTxtBxAvailableSum.TextBox.Text = this.AvailableSum.ToString("N2");
			if (this.AvailableSum > 0)
				this.tsTxtBxAvailableSum.ForeColor = Color.Green;
			else
				this.tsTxtBxAvailableSum.ForeColor = Color.FromArgb(192, 0, 0);

			this.tsTxtBxReserveLmt.TextBox.Text = this.ReserveLmt.ToString("N2");
			if (this.ReserveLmt> 0)
				this.tsTxtBxReserveLmt.ForeColor = Color.Green;
			else
				this.tsTxtBxReserveLmt.ForeColor = Color.FromArgb(192, 0, 0);
			
			this.tsTxtBxStartMargin.TextBox.Text = this.StartMargin.ToString("N2");
			if (this.StartMargin > 0)
				this.tsTxtBxStartMargin.ForeColor = Color.Green;
			else
				this.tsTxtBxStartMargin.ForeColor = Color.FromArgb(192, 0, 0);

			this.tsTxtBxMrgResult.TextBox.Text = this.MrgResult.ToString("N2");
			if (this.MrgResult > 0)
				this.tsTxtBxMrgResult.ForeColor = Color.Green;
			else
				this.tsTxtBxMrgResult.ForeColor = Color.FromArgb(192, 0, 0);
		}

		/// <summary>
		/// The panel stops listening to the data controller, which outlives it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only an explicit dispose detaches the handler; the finalizer path skips it.
			if (disposing)
				CDataController.Instance.AsyncController.evtHasNewFutureData -= new HasNewFutureDataDelegate(UpdatePeriodData);
			base.Dispose(disposing);
		}
		#endregion

		#region Implementation visual component
		#region Visual Component
		/// <summary>
		/// The bold font copies the strip's current font name, size and character set. It is
		/// applied only to the balance, available-sum and margin-result boxes.
		/// </summary>
		private void InitializeComponent()
		{
			this.fntBold = new System.Drawing.Font(this.Font.Name, this.Font.Size,
				System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(this.Font.GdiCharSet)));

			this.Text		= "Ліміт ГК";
			this.AutoSize	= true;

			this.tsLblCurrency.Name				= "tsTxtBxCurrency";
            this.tsLblCurrency.AutoSize			= true;
			this.tsLblCurrency.Text				= "UAH:"; 
			this.tsLblCurrency.TextAlign		= ContentAlignment.MiddleLeft;

			this.tsLblSaldo.Name				= "tsLblSaldo";
			this.tsLblSaldo.Size				= new System.Drawing.Size(47, 22);
			this.tsLblSaldo.Text				= "Сальдо:";
			this.tsLblSaldo.TextAlign			= ContentAlignment.MiddleLeft;

			this.tsTxtBxSaldo.Name					= "tsTxtBxSaldo";
			this.tsTxtBxSaldo.Size					= new System.Drawing.Size(100, 25);
			this.tsTxtBxSaldo.ReadOnly				= true;
			this.tsTxtBxSaldo.TextBox.TextAlign		= System.Windows.Forms.HorizontalAlignment.Right;
			this.tsTxtBxSaldo.Font					= this.fntBold;
			this.tsTxtBxSaldo.TextBox.BackColor		= Color.LightGray;
			this.tsTxtBxSaldo.TextBox.ForeColor		= Color.FromArgb(192, 0, 0);

			this.tsLblReserveLmt.Name				= "tsLblReserveLmt";
			this.tsLblReserveLmt.Size				= new System.Drawing.Size(120, 22);
			this.tsLblReserveLmt.Text				= "Резерв (ЛМТ заявки):";
			this.tsLblReserveLmt.TextAlign			= ContentAlignment.MiddleLeft;

			this.tsTxtBxReserveLmt.Name				= "tsTxtBxReserveLmt";
			this.tsTxtBxReserveLmt.Size				= new System.Drawing.Size(100, 25);
			this.tsTxtBxReserveLmt.ReadOnly			= true;
			this.tsTxtBxReserveLmt.TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tsTxtBxReserveLmt.TextBox.BackColor = Color.LightGray;
			this.tsTxtBxReserveLmt.TextBox.ForeColor = Color.FromArgb(192, 0, 0);

			this.tsLblStartMargin.Name			= "tsLblStartMargin";
			this.tsLblStartMargin.Size			= new System.Drawing.Size(87, 22);
			this.tsLblStartMargin.Text			= "Гарант.забесп.:";
			this.tsLblStartMargin.TextAlign		= ContentAlignment.MiddleLeft;

			this.tsTxtBxStartMargin.Name			= "tsTxtBxStartMargin";
			this.tsTxtBxStartMargin.Size			= new System.Drawing.Size(100, 25);
			this.tsTxtBxStartMargin.ReadOnly		= true;
			this.tsTxtBxStartMargin.TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tsTxtBxStartMargin.TextBox.BackColor= Color.LightGray;
			this.tsTxtBxStartMargin.TextBox.ForeColor= Color.FromArgb(192, 0, 0);

			this.tsLblAvailableSum.Name					= "tsLblAvailableSum";
			this.tsLblAvailableSum.Size					= new System.Drawing.Size(119, 22);
			this.tsLblAvailableSum.Text					= "Доступний залишок:";
			this.tsLblAvailableSum.TextAlign			= ContentAlignment.MiddleLeft;

			this.tsTxtBxAvailableSum.Name				= "tsTxtBxAvailableSum";
			this.tsTxtBxAvailableSum.Size				= new System.Drawing.Size(100, 25);
			this.tsTxtBxAvailableSum.TextBox.TextAlign	= HorizontalAlignment.Right;
			this.tsTxtBxAvailableSum.ReadOnly			= true;
			this.tsTxtBxAvailableSum.Font				= this.fntBold;
			this.tsTxtBxAvailableSum.TextBox.BackColor	= Color.LightGray;
			this.tsTxtBxAvailableSum.TextBox.ForeColor	= Color.FromArgb(192, 0, 0);

			this.tsLblMrgResult.Name				= "tsLblMrgResult";
			this.tsLblMrgResult.Size				= new System.Drawing.Size(119, 22);
			this.tsLblMrgResult.Text				= "Вар.маржа:";
			this.tsLblMrgResult.TextAlign			= ContentAlignment.MiddleLeft;

			this.tsTxtBxMrgResult.Name				= "tsTxtBxMrgResult";
			this.tsTxtBxMrgResult.Size				= new System.Drawing.Size(100, 25);
			this.tsTxtBxMrgResult.TextBox.TextAlign	= HorizontalAlignment.Right;
			this.tsTxtBxMrgResult.ReadOnly			= true;
			this.tsTxtBxMrgResult.Font				= this.fntBold;
			this.tsTxtBxMrgResult.TextBox.BackColor = Color.LightGray;
			this.tsTxtBxMrgResult.TextBox.ForeColor = Color.FromArgb(192, 0, 0);


			// Кнопка закрыть
			this.tsBtnClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;			
			this.tsBtnClose.Image = global::GalmeVan.Properties.Resources.delete;
			this.tsBtnClose.ImageTransparentColor = System.Drawing.Color.Magenta;			
			this.tsBtnClose.Name = "tsBtnClose";
			this.tsBtnClose.Size = new System.Drawing.Size(23, 22);
            this.tsBtnClose.Text = "Відмова";
			this.tsBtnClose.ImageAlign = ContentAlignment.MiddleLeft;
			this.tsBtnClose.Alignment = ToolStripItemAlignment.Right;
			this.tsBtnClose.Click += new EventHandler(tsBtnClose_Click);

			// Флажок: растянуть панель
			this.chkStretch.Checked = this.Stretch;
			this.chkStretch.Text	= string.Empty;
			this.chkStretch.CheckedChanged += new EventHandler(chkStretch_CheckedChanged);
			ToolStripControlHost toolStripControlHost2 = new ToolStripControlHost(this.chkStretch, "chkStretch)");
			Items.Insert(0, toolStripControlHost2);
			Items[0].Alignment = ToolStripItemAlignment.Right;

			this.Items.AddRange(new ToolStripItem[] {
			this.tsLblCurrency, this.tsLblSaldo, this.tsTxtBxSaldo, this.tsLblReserveLmt, this.tsTxtBxReserveLmt,
			this.tsLblStartMargin, this.tsTxtBxStartMargin, this.tsLblAvailableSum, this.tsTxtBxAvailableSum,
			this.tsLblMrgResult, this.tsTxtBxMrgResult, this.tsBtnClose});
		}

		/// <summary>
		/// Обработчик кнопки: закрыть.
		/// </summary>
		private void tsBtnClose_Click(object sender, EventArgs e)
		{
			// This only hides the strip, so the event handler stays attached and SaveConfig later
			// records Visible as false.
			CDataController.Instance.UnsubscribeForMoneyLimitShort();
			this.Visible = false;
		}

		private void chkStretch_CheckedChanged(object sender, EventArgs e)
		{
			// OnResize is called so the strip lays itself out again after Stretch changes.
			this.Stretch = this.chkStretch.Checked;
			this.OnResize(new EventArgs());
		}
		#endregion Visual Component

		#region Serialize, Deserialize
		/// <summary>
		/// The current state is copied into ctsProp, then written as marker, dock, stretch, X, Y
		/// and visible. That is 18 bytes, which encode to 24 Base64 characters. Any exception shows
		/// a message box and returns an empty string.
		/// </summary>
		public string SaveConfig(DockStyle tsDock)
		{
			if (ctsProp == null)
				ctsProp = new CToolStripSerializeProp();

			try
			{
				ctsProp.TSDockStyle = tsDock;
				ctsProp.TSStretch = this.Stretch;
				ctsProp.TSLocation = this.Location;
				ctsProp.Visible	= this.Visible;

				byte[] arSerializeData = null;
				using (MemoryStream ms = new MemoryStream())
				using (BinaryWriter writer = new BinaryWriter(ms))
				{
					writer.Write(ConfigFormatMarker);
					writer.Write((int)ctsProp.TSDockStyle);
					writer.Write(ctsProp.TSStretch);
					writer.Write(ctsProp.TSLocation.X);
					writer.Write(ctsProp.TSLocation.Y);
					writer.Write(ctsProp.Visible);
					writer.Flush();
					arSerializeData = ms.ToArray();
				}

				if (arSerializeData != null && arSerializeData.Length > 0)
					return Convert.ToBase64String(arSerializeData);

				return string.Empty;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message);
				return string.Empty;
			}			
		}

		/// <summary>
		/// An empty string returns the current location and DockStyle.Top, and leaves both ctsProp
		/// and Visible unchanged.
		/// </summary>
		public DockStyle RestoreConfig(string strBase64Config, out System.Drawing.Point ptLocation)
		{
			if (ctsProp == null)
				ctsProp = new CToolStripSerializeProp();

			try
			{
				if (string.IsNullOrEmpty(strBase64Config))
				{
					ptLocation = this.Location;
					return DockStyle.Top;
				}

				object config = null;
				byte[] arSerializeData = Convert.FromBase64String(strBase64Config);
				using (MemoryStream ms = new MemoryStream(arSerializeData))
				using (BinaryReader reader = new BinaryReader(ms))
				{
					// The length check stops the marker read from running on arrays shorter than
					// four bytes. Data that is truncated after the marker throws
					// EndOfStreamException, which the catch below handles.
					if (arSerializeData.Length >= sizeof(int) && reader.ReadInt32() == ConfigFormatMarker)
					{
						CToolStripSerializeProp prop = new CToolStripSerializeProp();
						prop.TSDockStyle = (DockStyle)reader.ReadInt32();
						prop.TSStretch = reader.ReadBoolean();
						int x = reader.ReadInt32();
						int y = reader.ReadInt32();
						prop.TSLocation = new System.Drawing.Point(x, y);
						prop.Visible = reader.ReadBoolean();
						config = prop;
					}
				}

				// When the marker does not match, config stays null and the existing ctsProp
				// supplies the location, visibility and dock returned.
				if (config != null && config is CToolStripSerializeProp)
				{
					ctsProp = config as CToolStripSerializeProp;
					// Setting Checked raises CheckedChanged only when its value changes, and that
					// handler sets Stretch again and re-lays out the strip. A stored location is
					// applied only when the strip is not stretched.
					this.Stretch = this.chkStretch.Checked = ctsProp.TSStretch;
					if (!this.Stretch)
					{
						this.Location		= ctsProp.TSLocation;
					}
				}

				ptLocation = ctsProp.TSLocation;
				this.Visible = ctsProp.Visible;
				return ctsProp.TSDockStyle;
			}
			catch (Exception ex)
			{
				// Malformed Base64 lands here as well, returning the current location and the dock
				// style of the unchanged ctsProp.
				MessageBox.Show(ex.Message);
				ptLocation = this.Location;
				return ctsProp.TSDockStyle;
			}
		}
		#endregion Serialize, Deserialize
		#endregion
	}
}
