/*
 * Dialog that lets the user choose which columns of another DataGridView are shown and in what
 * order. On Load the source grid's non-frozen columns are copied into a list of DTGColumn rows
 * sorted by display index and bound through a BindingSource to an inner grid. The Up and Down
 * buttons swap adjacent rows together with their display indices, and the Visible cell toggles
 * visibility. Only OK writes visibility, display index and width back to the source grid by
 * matching column names; Cancel closes without touching it. Both constructors try to restore the
 * saved window placement first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using UIConfig.Classes.Support;
using UIConfig.Properties;

namespace UIConfig.Forms
{
	/// <summary>
	/// Форма выбора колонок и индексов DataGridView
	/// </summary>
	public class FrmDtgColumns : UIForm
	{
		#region Private Data
		
		//список колонок для DataGridView
		SortableList<Classes.DTGColumn> listColumns = new SortableList<Classes.DTGColumn>(); 
        /// <summary>
        /// Invoked with this form when the help button or F1 is used; if it is still null when the
        /// form loads, no help button or F1 handling is wired up.
        /// </summary>
        public ShowHelpDelegate evtShowHelp = null;
		#endregion
		
        #region Construction and Destruction
        
        public FrmDtgColumns()
        {
            try
            {
                //
                // The InitializeComponent() call is required for Windows Forms designer support.
                //
                this.InitializeComponent();
                FormStartPosition fsp = this.StartPosition;
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                // StartPosition is switched to Manual first so a restored location is not
                // overridden by centering; if nothing was restored, the designer's CenterParent is
                // put back.
                if(!UserConfiguration.Configuration.GetFrmConfiguration(this))
                    this.StartPosition = fsp;
            }
            catch { }
        }

        public FrmDtgColumns(DataGridView dtg)
        {
            try
            {
                //
                // The InitializeComponent() call is required for Windows Forms designer support.
                //
                this.InitializeComponent();
                // Only this constructor sets the source grid; with the parameterless one, Load
                // skips Fill and the list stays empty.
                dtgViewFrom = dtg;
                FormStartPosition fsp = this.StartPosition;
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                if (!UserConfiguration.Configuration.GetFrmConfiguration(this))
                    this.StartPosition = fsp;
            }
            catch { }
        }

        #endregion

        #region Public methods
        
        /// <summary>
        /// Returns the same list instance the dialog edits, so it reflects reorderings made here
        /// whether or not OK was pressed.
        /// </summary>
        public SortableList<Classes.DTGColumn> Config
        {
            get
            {
                return listColumns;
            }
        }

        private void FrmDtgColumns_HelpButtonClicked(System.Object sender,System.ComponentModel.CancelEventArgs e)
        {
            if (evtShowHelp != null)
                evtShowHelp(this);
        }
        private void FrmDtgColumns_KeyDown(object sender,System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && evtShowHelp != null)
                evtShowHelp(this);
        }
        
        /// <summary>
		/// Загружает исходные данные для DataGridView в форму
		/// </summary>
		/// <param name="dtg"></param>
		void Fill(DataGridView dtg)
		{
			//обходим список DataGridView и заносим данные в свой список в формат DGTColumn	
			foreach(DataGridViewColumn clmn in dtgViewFrom.Columns)
			{
				// Frozen columns are left out, so the dialog never moves or hides them and OK
				// leaves them as they were.
				if(!clmn.Frozen)
				{
					//parameters: visible, name, header text, display index, width)
					listColumns.Add(new Classes.DTGColumn(clmn.Visible, clmn.Name, clmn.HeaderText, clmn.DisplayIndex, clmn.Width));
				}
			}

			//сортируем список по DisplayIndex чтобы заполнить dtgViewColumns уже в правильном порядке 
			listColumns.Sort("DisplayIndex", true);
			
			//заполняем форму данными для изменения конфигурации
			dtgViewColumns.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// The inner grid's columns are generated from DTGColumn's properties, which is why
			// they can be looked up below by the names Visible, HeaderText and DisplayIndex.
			dtgViewColumns.AutoGenerateColumns = true;
			//источник данных - односвязный список
			bndSrcColumns.DataSource = listColumns;
			dtgViewColumns.DataSource = bndSrcColumns;
			
			//конфигурируем отображение колонок в dtgViewColumns
			//колонка visible доступна для редактирования
			dtgViewColumns.Columns["Visible"].DisplayIndex = 0;
			dtgViewColumns.Columns["Visible"].HeaderText = "Відобразити";
			dtgViewColumns.Columns["Visible"].Width = 80;
			//колонка DTGColumn.HeaderText не доступна для редактирования (readonly)
			dtgViewColumns.Columns["HeaderText"].DisplayIndex = 1;
			dtgViewColumns.Columns["HeaderText"].HeaderText = "Колонка";
			dtgViewColumns.Columns["HeaderText"].Width = 250;
			dtgViewColumns.Columns["HeaderText"].ReadOnly = true;
			//колонку индекс можно спрятать, поскольку порядок определяется порядком строк в таблице
			dtgViewColumns.Columns["DisplayIndex"].DisplayIndex = 2;
			dtgViewColumns.Columns["DisplayIndex"].HeaderText = "Індекс";
			dtgViewColumns.Columns["DisplayIndex"].Width = 40;
			dtgViewColumns.Columns["DisplayIndex"].Visible = false;
		}
		
		#endregion

		#region UI Event Handlers

        private void DTGColumns_Load(object sender, System.EventArgs e)
        {
            if (evtShowHelp != null)
            {
                // Setting KeyPreview lets the form's KeyDown see F1 even while the inner grid has
                // focus; the help button can show because MaximizeBox and MinimizeBox are both
                // off.
                HelpButton = true;
                KeyPreview = true;
                HelpButtonClicked += new CancelEventHandler(this.FrmDtgColumns_HelpButtonClicked);
                KeyDown += new KeyEventHandler(this.FrmDtgColumns_KeyDown);
            }

            if (dtgViewFrom == null) return;
            Fill(dtgViewFrom);
        }

		/// <summary>
		/// Перемещает выбранную строку вверх
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			// The Count check also guards against Position being -1 on an empty list.
			if(bndSrcColumns.Count <= 0)
				return;
			
			//получаем текущую позицию
			int nCurrPos = bndSrcColumns.Position;
			//если перемещение вверх невозможно - выходим
			if(nCurrPos <= 0)
				return;

			//данные в списке перед текущей позицией
			Classes.DTGColumn currCol  =  (Classes.DTGColumn)bndSrcColumns[nCurrPos];
			Classes.DTGColumn prevCol = (Classes.DTGColumn)bndSrcColumns[nCurrPos-1];
			
			//обмениваем индексами
			int tmpIndex = currCol.m_nDisplayIndex;
			// Swapping both the display indices and the list slots keeps indices ascending down
			// the rows: if row 2 holds index 5 and row 3 holds index 7, after Up the moved item
			// sits in row 2 with index 5 and the other in row 3 with 7.
			currCol.m_nDisplayIndex = prevCol.m_nDisplayIndex;
			prevCol.m_nDisplayIndex = tmpIndex;

			//обмениваем в списке
			listColumns[nCurrPos] = prevCol;
			listColumns[nCurrPos-1] = currCol;	

			//перерисовываем измененные строки в таблице
			dtgViewColumns.InvalidateRow(nCurrPos);
			dtgViewColumns.InvalidateRow(nCurrPos-1);

			//переходим к перемещенной записи
			bndSrcColumns.Position = nCurrPos - 1;
		}

		/// <summary>
		/// Перемещает выбранную строку вниз
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
			if(bndSrcColumns.Count <= 0)
				return;

			// With 5 rows, positions 0 to 3 can move down; position 4 exceeds cnt-2 and returns.
			int cnt = bndSrcColumns.Count;
			//получаем текущую позицию
			int currPos = bndSrcColumns.Position;
			//если перемещение вниз невозможно - выходим
			if(currPos > cnt-2)
				return;
			
			//данные в списке после текущей позиции
			Classes.DTGColumn nextCol =  (Classes.DTGColumn)bndSrcColumns[currPos+1];
			Classes.DTGColumn currCol = (Classes.DTGColumn)bndSrcColumns[currPos];
			
			//обмениваем индексами
			int tmpIndex = nextCol.m_nDisplayIndex;
			// Mirror of the Up swap: indices and list slots are exchanged together so row order
			// and index order stay the same.
			nextCol.m_nDisplayIndex = currCol.m_nDisplayIndex;
			currCol.m_nDisplayIndex = tmpIndex;
			
			//обмениваем в списке
			listColumns[currPos+1] = currCol;
			listColumns[currPos] = nextCol;	

			//перерисовываем измененные строки в таблице
			dtgViewColumns.InvalidateRow(currPos);
			dtgViewColumns.InvalidateRow(currPos+1);

			//переходим к перемещенной записи
			bndSrcColumns.Position = currPos+1;

		}

		/// <summary>
		/// Обработчик нажатия кнопки OK: записываем изменения на родительскую форму
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			//обходим список и редактируем DataGrid-view загруженный классу Form
			for( int nRow = 0;  nRow < listColumns.Count; nRow++)
			{
				// Each list entry is matched to source columns by Name, so any column sharing that
				// name gets the same visibility, index and width.
				Classes.DTGColumn col = listColumns[nRow];

				for(int i = 0; i < dtgViewFrom.Columns.Count; i++)
				{
                    if (dtgViewFrom.Columns[i].Name == col.m_strName)
					{
						dtgViewFrom.Columns[i].Visible = col.Visible;
						dtgViewFrom.Columns[i].DisplayIndex = col.m_nDisplayIndex;
						dtgViewFrom.Columns[i].Width = col.m_nWidth;
					}
				}
			}
			//диалоговый результат OK
			this.DialogResult = DialogResult.OK;
		}
		#endregion
		
		#region FormDesigner
    private IContainer components;
    /// <summary>
    /// The grid being configured; it is not created by InitializeComponent and is only read by Fill
    /// and written by OK.
    /// </summary>
    private DataGridView dtgViewFrom;
    private BindingSource bndSrcColumns;
    private DataGridView dtgViewColumns;
    private Button btnDown;
    private Button btnUp;
    private Button btnOk;
    private Button btnCancel;
    private Panel panel1;
    
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null) 
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: OK is the AcceptButton and Cancel the CancelButton with
    /// DialogResult.Cancel, so Enter saves and Escape exits without applying changes.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.dtgViewColumns = new System.Windows.Forms.DataGridView();
      this.btnDown = new System.Windows.Forms.Button();
      this.btnUp = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.bndSrcColumns = new System.Windows.Forms.BindingSource(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.dtgViewColumns)).BeginInit();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bndSrcColumns)).BeginInit();
      this.SuspendLayout();
      //// 
      //// dtgViewColumns
      //// 
      this.dtgViewColumns.AllowUserToResizeRows = false;
      this.dtgViewColumns.BackgroundColor = System.Drawing.Color.White;
      this.dtgViewColumns.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.dtgViewColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dtgViewColumns.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dtgViewColumns.Location = new System.Drawing.Point(5, 5);
      this.dtgViewColumns.MultiSelect = false;
      this.dtgViewColumns.Name = "dtgViewColumns";
      this.dtgViewColumns.RowHeadersVisible = false;
      this.dtgViewColumns.RowHeadersWidth = 37;
      this.dtgViewColumns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dtgViewColumns.Size = new System.Drawing.Size(361, 300);
      this.dtgViewColumns.TabIndex = 0;
      //// 
      //// btnDown
      //// 
      this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnDown.Image = Resources.ArrowDown;
      this.btnDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnDown.Location = new System.Drawing.Point(84, 4);
      this.btnDown.Name = "btnDown";
      this.btnDown.Size = new System.Drawing.Size(75, 23);
      this.btnDown.TabIndex = 3;
      this.btnDown.Text = "Вниз";
      this.btnDown.UseVisualStyleBackColor = true;
      this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
      //// 
      //// btnUp
      //// 
      this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnUp.Image = Resources.ArrowUp;
      this.btnUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnUp.Location = new System.Drawing.Point(3, 4);
      this.btnUp.Name = "btnUp";
      this.btnUp.Size = new System.Drawing.Size(75, 23);
      this.btnUp.TabIndex = 2;
      this.btnUp.Text = "Вгору";
      this.btnUp.UseVisualStyleBackColor = true;
      this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
      //// 
      //// btnOk
      //// 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.Location = new System.Drawing.Point(200, 4);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 0;
      this.btnOk.Text = "Зберегти";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      //// 
      //// btnCancel
      //// 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(281, 4);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "Вихід";
      this.btnCancel.UseVisualStyleBackColor = true;
      //// 
      //// panel1
      //// 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Controls.Add(this.btnOk);
      this.panel1.Controls.Add(this.btnDown);
      this.panel1.Controls.Add(this.btnCancel);
      this.panel1.Controls.Add(this.btnUp);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(5, 305);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(361, 33);
      this.panel1.TabIndex = 1;
      //// 
      //// DTGColumns
      //// 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(371, 343);
      this.Controls.Add(this.dtgViewColumns);
      this.Controls.Add(this.panel1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmDtgColumns";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Конфигурація колонок";
      this.Load += new System.EventHandler(this.DTGColumns_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dtgViewColumns)).EndInit();
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.bndSrcColumns)).EndInit();
      this.ResumeLayout(false);

    }
		#endregion
	}//class
}//namespace
