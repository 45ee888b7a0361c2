using System;
using System.Data;
using System.Windows.Forms;

namespace GalmeVan.Dict
{
    /// <summary>
    /// Довідник "Клієнти торговця": список у MDI (без аргументів) або вибір клієнта (з ID).
    /// </summary>
    public class FrmtClientsOfTrader : UIConfig.Forms.UIForm
    {
        private readonly bool bIsDialog;
        private readonly BindingSource bindSrcClients = new BindingSource();
        private readonly DataGridView dgvClients = new DataGridView();

        /// <summary>
        /// -1 and empty strings until a client is chosen; in dialog mode ClientID starts as the
        /// given ID.
        /// </summary>
        public int ClientID { get; private set; } = -1;
        public string ClientCode { get; private set; } = string.Empty;
        public string ClientName { get; private set; } = string.Empty;
        public string ClientAccount { get; private set; } = string.Empty;

        public FrmtClientsOfTrader() : this(-1, false) { }

        public FrmtClientsOfTrader(int nClientID) : this(nClientID, true) { }

        private FrmtClientsOfTrader(int nClientID, bool bDialog)
        {
            bIsDialog = bDialog;
            ClientID = nClientID;
            Text = "Клієнти торговця";
            Width = 560; Height = 360;
            StartPosition = FormStartPosition.CenterParent;

            dgvClients.Dock = DockStyle.Fill;
            dgvClients.ReadOnly = true;
            dgvClients.AllowUserToAddRows = false;
            dgvClients.AllowUserToDeleteRows = false;
            dgvClients.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvClients.MultiSelect = false;
            dgvClients.AutoGenerateColumns = false;
            AddColumn("ClientID", "ID");
            AddColumn("NameShort", "Клієнт");
            AddColumn("EDRPOU_INN", "ЄДРПОУ/ІПН");
            AddColumn("Account", "Рахунок");
            // Header double-clicks (RowIndex -1) and list mode do not choose.
            dgvClients.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && bIsDialog) Choose(); };
            Controls.Add(dgvClients);
            if (bIsDialog)
            {
                Button btnOk = new Button { Text = "Вибрати", Dock = DockStyle.Bottom };
                btnOk.Click += (s, e) => Choose();
                Controls.Add(btnOk);
            }
            // Lets Enter and Escape work while the grid has focus; Handled stops the grid from
            // moving to the next row.
            KeyPreview = true;
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && bIsDialog) { Choose(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape && bIsDialog) DialogResult = DialogResult.Cancel;
            };
            Load += FrmtClientsOfTrader_Load;
        }

        private void AddColumn(string strProperty, string strHeader)
        {
            int n = dgvClients.Columns.Add(strProperty, strHeader);
            dgvClients.Columns[n].DataPropertyName = strProperty;
        }

        private void FrmtClientsOfTrader_Load(object sender, EventArgs e)
        {
            bindSrcClients.DataSource = CGlobals.ClientsOfTraders;
            dgvClients.DataSource = bindSrcClients;
            // A client not in the list leaves the first row current.
            int nPos = bindSrcClients.Find("ClientID", ClientID);
            if (nPos >= 0)
                bindSrcClients.Position = nPos;
        }

        private void Choose()
        {
            DataRowView drv = bindSrcClients.Current as DataRowView;
            if (drv == null) return;
            ClientID = Convert.ToInt32(drv["ClientID"]);
            // ClientCode is the EDRPOU/INN number, not a separate code column.
            ClientCode = Convert.ToString(drv["EDRPOU_INN"]);
            ClientName = Convert.ToString(drv["NameShort"]);
            ClientAccount = Convert.ToString(drv["Account"]);
            DialogResult = DialogResult.OK;
        }
    }
}
