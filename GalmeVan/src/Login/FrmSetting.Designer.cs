using System.Collections.Generic;
using System.Windows.Forms;
using UIConfig.Forms;
namespace GalmeVan.Login
{
    partial class FrmSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSave = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnLogPath = new System.Windows.Forms.Button();
            this.dlgFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.tpServer = new System.Windows.Forms.TabPage();
            this.btnDeleteIP = new System.Windows.Forms.Button();
            this.txtServer = new System.Windows.Forms.ComboBox();
            this.txtEdrpou = new System.Windows.Forms.TextBox();
            this.lblEdrpou = new System.Windows.Forms.Label();
            this.chkBoxIsCardCompare = new System.Windows.Forms.CheckBox();
            this.txtArmID = new System.Windows.Forms.TextBox();
            this.lblArmID = new System.Windows.Forms.Label();
            this.btnChangeData = new System.Windows.Forms.Button();
            this.txtClientID = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnTestConnect = new System.Windows.Forms.Button();
            this.tbcOption = new System.Windows.Forms.TabControl();
            this.tpProxy = new System.Windows.Forms.TabPage();
            this.chkBxAutnProxy = new System.Windows.Forms.CheckBox();
            this.txtBxProxyPwd = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBxProxyName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            this.tpServer.SuspendLayout();
            this.tbcOption.SuspendLayout();
            this.tpProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label5.Location = new System.Drawing.Point(5, 6);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(170, 20);
            label5.TabIndex = 4;
            label5.Text = "IP адреса Сервера РФС";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label6.Location = new System.Drawing.Point(5, 32);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(170, 20);
            label6.TabIndex = 6;
            label6.Text = "Порт:";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(293, 229);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Так";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLogPath
            // 
            this.btnLogPath.Location = new System.Drawing.Point(9, 229);
            this.btnLogPath.Name = "btnLogPath";
            this.btnLogPath.Size = new System.Drawing.Size(103, 23);
            this.btnLogPath.TabIndex = 1;
            this.btnLogPath.Text = "Файл протоколу";
            this.btnLogPath.UseVisualStyleBackColor = true;
            this.btnLogPath.Click += new System.EventHandler(this.btnLogPath_Click);
            // 
            // tpServer
            // 
            this.tpServer.Controls.Add(this.btnDeleteIP);
            this.tpServer.Controls.Add(this.txtServer);
            this.tpServer.Controls.Add(this.txtEdrpou);
            this.tpServer.Controls.Add(this.lblEdrpou);
            this.tpServer.Controls.Add(this.chkBoxIsCardCompare);
            this.tpServer.Controls.Add(this.txtArmID);
            this.tpServer.Controls.Add(this.lblArmID);
            this.tpServer.Controls.Add(this.btnChangeData);
            this.tpServer.Controls.Add(this.txtClientID);
            this.tpServer.Controls.Add(this.txtPort);
            this.tpServer.Controls.Add(this.label1);
            this.tpServer.Controls.Add(label6);
            this.tpServer.Controls.Add(label5);
            this.tpServer.Controls.Add(this.btnTestConnect);
            this.tpServer.Location = new System.Drawing.Point(4, 22);
            this.tpServer.Name = "tpServer";
            this.tpServer.Padding = new System.Windows.Forms.Padding(3);
            this.tpServer.Size = new System.Drawing.Size(373, 197);
            this.tpServer.TabIndex = 0;
            this.tpServer.Text = "З\'єднання";
            this.tpServer.UseVisualStyleBackColor = true;
            // 
            // btnDeleteIP
            // 
            this.btnDeleteIP.Location = new System.Drawing.Point(343, 3);
            this.btnDeleteIP.Name = "btnDeleteIP";
            this.btnDeleteIP.Size = new System.Drawing.Size(22, 23);
            this.btnDeleteIP.TabIndex = 16;
            this.btnDeleteIP.Text = "X";
            this.btnDeleteIP.UseVisualStyleBackColor = true;
            this.btnDeleteIP.Click += new System.EventHandler(this.btnDeleteIP_Click);
            // 
            // txtServer
            // 
            this.txtServer.FormattingEnabled = true;
            this.txtServer.Location = new System.Drawing.Point(181, 5);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(159, 21);
            this.txtServer.TabIndex = 15;
            // 
            // txtEdrpou
            // 
            this.txtEdrpou.Location = new System.Drawing.Point(181, 110);
            this.txtEdrpou.Name = "txtEdrpou";
            this.txtEdrpou.Size = new System.Drawing.Size(184, 20);
            this.txtEdrpou.TabIndex = 14;
            // 
            // lblEdrpou
            // 
            this.lblEdrpou.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblEdrpou.Location = new System.Drawing.Point(6, 110);
            this.lblEdrpou.Name = "lblEdrpou";
            this.lblEdrpou.Size = new System.Drawing.Size(169, 20);
            this.lblEdrpou.TabIndex = 13;
            this.lblEdrpou.Text = "ЄДРПОУ організації";
            this.lblEdrpou.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkBoxIsCardCompare
            // 
            this.chkBoxIsCardCompare.AutoSize = true;
            this.chkBoxIsCardCompare.Location = new System.Drawing.Point(6, 145);
            this.chkBoxIsCardCompare.Name = "chkBoxIsCardCompare";
            this.chkBoxIsCardCompare.Size = new System.Drawing.Size(224, 17);
            this.chkBoxIsCardCompare.TabIndex = 12;
            this.chkBoxIsCardCompare.Text = "Перевіряти на відповідність засобу КЗІ";
            this.chkBoxIsCardCompare.UseVisualStyleBackColor = true;
            // 
            // txtArmID
            // 
            this.txtArmID.Location = new System.Drawing.Point(180, 84);
            this.txtArmID.Name = "txtArmID";
            this.txtArmID.Size = new System.Drawing.Size(184, 20);
            this.txtArmID.TabIndex = 11;
            // 
            // lblArmID
            // 
            this.lblArmID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblArmID.Location = new System.Drawing.Point(5, 84);
            this.lblArmID.Name = "lblArmID";
            this.lblArmID.Size = new System.Drawing.Size(169, 20);
            this.lblArmID.TabIndex = 10;
            this.lblArmID.Text = "Ідентифікатор роб. місця";
            this.lblArmID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnChangeData
            // 
            this.btnChangeData.Enabled = false;
            this.btnChangeData.Location = new System.Drawing.Point(4, 168);
            this.btnChangeData.Name = "btnChangeData";
            this.btnChangeData.Size = new System.Drawing.Size(169, 23);
            this.btnChangeData.TabIndex = 9;
            this.btnChangeData.Text = "Змінити облікові дані";
            this.btnChangeData.UseVisualStyleBackColor = true;
            this.btnChangeData.Visible = false;
            // 
            // txtClientID
            // 
            this.txtClientID.Location = new System.Drawing.Point(181, 58);
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.ReadOnly = true;
            this.txtClientID.Size = new System.Drawing.Size(184, 20);
            this.txtClientID.TabIndex = 8;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(181, 32);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(184, 20);
            this.txtPort.TabIndex = 1;
            this.txtPort.Text = "9000";
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericMasked_KeyPress);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(6, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 20);
            this.label1.TabIndex = 7;
            this.label1.Text = "Ідентифікатор Брокера";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTestConnect
            // 
            this.btnTestConnect.Location = new System.Drawing.Point(204, 168);
            this.btnTestConnect.Name = "btnTestConnect";
            this.btnTestConnect.Size = new System.Drawing.Size(160, 23);
            this.btnTestConnect.TabIndex = 4;
            this.btnTestConnect.Text = "Перевірити з\'єднання";
            this.btnTestConnect.UseVisualStyleBackColor = true;
            this.btnTestConnect.Click += new System.EventHandler(this.btnTestConnect_Click);
            // 
            // tbcOption
            // 
            this.tbcOption.Controls.Add(this.tpServer);
            this.tbcOption.Controls.Add(this.tpProxy);
            this.tbcOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbcOption.Location = new System.Drawing.Point(0, 0);
            this.tbcOption.Name = "tbcOption";
            this.tbcOption.SelectedIndex = 0;
            this.tbcOption.Size = new System.Drawing.Size(381, 223);
            this.tbcOption.TabIndex = 0;
            // 
            // tpProxy
            // 
            this.tpProxy.Controls.Add(this.chkBxAutnProxy);
            this.tpProxy.Controls.Add(this.txtBxProxyPwd);
            this.tpProxy.Controls.Add(this.label9);
            this.tpProxy.Controls.Add(this.txtBxProxyName);
            this.tpProxy.Controls.Add(this.label8);
            this.tpProxy.Location = new System.Drawing.Point(4, 22);
            this.tpProxy.Name = "tpProxy";
            this.tpProxy.Size = new System.Drawing.Size(373, 197);
            this.tpProxy.TabIndex = 1;
            this.tpProxy.Text = "Proxy";
            this.tpProxy.UseVisualStyleBackColor = true;
            // 
            // chkBxAutnProxy
            // 
            this.chkBxAutnProxy.AutoSize = true;
            this.chkBxAutnProxy.Location = new System.Drawing.Point(8, 13);
            this.chkBxAutnProxy.Name = "chkBxAutnProxy";
            this.chkBxAutnProxy.Size = new System.Drawing.Size(123, 17);
            this.chkBxAutnProxy.TabIndex = 14;
            this.chkBxAutnProxy.Text = "Авторизація проксі";
            this.chkBxAutnProxy.UseVisualStyleBackColor = true;
            this.chkBxAutnProxy.CheckedChanged += new System.EventHandler(this.chkBxProxy_CheckedChanged);
            // 
            // txtBxProxyPwd
            // 
            this.txtBxProxyPwd.Location = new System.Drawing.Point(138, 64);
            this.txtBxProxyPwd.Name = "txtBxProxyPwd";
            this.txtBxProxyPwd.PasswordChar = '*';
            this.txtBxProxyPwd.Size = new System.Drawing.Size(163, 20);
            this.txtBxProxyPwd.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(22, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 20);
            this.label9.TabIndex = 12;
            this.label9.Text = "Пароль";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBxProxyName
            // 
            this.txtBxProxyName.Location = new System.Drawing.Point(138, 38);
            this.txtBxProxyName.Name = "txtBxProxyName";
            this.txtBxProxyName.Size = new System.Drawing.Size(163, 20);
            this.txtBxProxyName.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(22, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "Логін";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // errProvider
            // 
            this.errProvider.ContainerControl = this;
            // 
            // FrmSetting
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 264);
            this.Controls.Add(this.btnLogPath);
            this.Controls.Add(this.tbcOption);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Конфігурація";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmSetting_HelpButtonClicked);
            this.Load += new System.EventHandler(this.FrmSetting_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSetting_KeyDown);
            this.tpServer.ResumeLayout(false);
            this.tpServer.PerformLayout();
            this.tbcOption.ResumeLayout(false);
            this.tpProxy.ResumeLayout(false);
            this.tpProxy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Button btnSave;
        private OpenFileDialog openFileDialog;
        private Button btnLogPath;
        private FolderBrowserDialog dlgFolderBrowser;
        private TabPage tpServer;
        private Button btnChangeData;
        private TextBox txtClientID;
        private TextBox txtPort;
        private Label label1;
        private Button btnTestConnect;
        private TabControl tbcOption;
        private TextBox txtArmID;
        private Label lblArmID;
        private TabPage tpProxy;
        private CheckBox chkBxAutnProxy;
        private TextBox txtBxProxyPwd;
        private Label label9;
        private TextBox txtBxProxyName;
        private Label label8;
        private CheckBox chkBoxIsCardCompare;
        private TextBox txtEdrpou;
        private Label lblEdrpou;
        private ComboBox txtServer;
        private Button btnDeleteIP;
        private ErrorProvider errProvider;

         private bool CheckIp(string ip)
         {
             System.Net.IPAddress ipa;
             if (System.Net.IPAddress.TryParse(ip, out ipa))
             {
                 return true;
             }
             return false;
         }

        private List<CServerIPs> lstIPAdresess;
        private BindingSource bindSrcIPAdresess = new BindingSource();
    }
}
