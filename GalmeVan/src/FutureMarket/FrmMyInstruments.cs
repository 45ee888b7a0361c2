using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GalmeVan.IFutureData;

namespace GalmeVan.FutureMarket
{
    /// <summary>
    /// "Мої інструменти": вибір контрактів для фільтра ринку, зберігається у %APPDATA%\MyInstruments.xml
    /// </summary>
    public class FrmMyInstruments : Form
    {
        private const string strXmlFile = "MyInstruments.xml";
        private readonly CheckedListBox chkLstContracts = new CheckedListBox();
        private readonly IFutureDataSet.MyContractsDataTable tblMyContracts = new IFutureDataSet.MyContractsDataTable();
        private bool bHasChanges = false;

        public bool HasChanges
        {
            get { return bHasChanges; }
        }

        private string XmlPath
        {
            // The path is per user and recomputed on each access.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), strXmlFile); }
        }

        public FrmMyInstruments()
        {
            Text = "Мої інструменти";
            ClientSize = new System.Drawing.Size(320, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            chkLstContracts.Dock = DockStyle.Fill;
            chkLstContracts.CheckOnClick = true;
            chkLstContracts.DisplayMember = "ContractCode";
            Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            Button btnSave = new Button { Text = "Зберегти", Left = 140, Top = 6, Width = 80 };
            Button btnCancel = new Button { Text = "Відміна", Left = 230, Top = 6, Width = 80, DialogResult = DialogResult.Cancel };
            btnSave.Click += btnSave_Click;
            pnlButtons.Controls.AddRange(new Control[] { btnSave, btnCancel });
            Controls.Add(chkLstContracts);
            Controls.Add(pnlButtons);
            CancelButton = btnCancel;
            Load += FrmMyInstruments_Load;
        }

        private void FrmMyInstruments_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing file means nothing is pre-checked. ReadXml relies on the schema
                // written with WriteSchema at save.
                if (File.Exists(XmlPath))
                    tblMyContracts.ReadXml(XmlPath);
                // With no contracts loaded the list stays empty. Saving then writes a file with no
                // rows.
                if (CGlobals.FutureContracts == null)
                    return;
                foreach (IFutureDataSet.ContractsFullRow row in CGlobals.FutureContracts)
                {
                    // ContractID is numeric, so it is concatenated into the filter without quotes.
                    bool bIsMy = tblMyContracts.Select("ContractID = " + row.ContractID).Length > 0;
                    chkLstContracts.Items.Add(new CItem { ContractID = row.ContractID, ContractCode = row.ContractCode }, bIsMy);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The table is rebuilt from checked items only. Contracts not listed in
                // CGlobals.FutureContracts are dropped from the file.
                tblMyContracts.Clear();
                foreach (CItem item in chkLstContracts.CheckedItems)
                    tblMyContracts.AddMyContractsRow(item.ContractID, item.ContractCode);
                tblMyContracts.WriteXml(XmlPath, XmlWriteMode.WriteSchema);
                // Set only after the write succeeds. A failed write leaves the dialog open and
                // HasChanges false.
                bHasChanges = true;
                // Setting DialogResult closes the modal dialog.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private class CItem
        {
            public long ContractID { get; set; }
            public string ContractCode { get; set; }
            public override string ToString() { return ContractCode; }
        }
    }
}
