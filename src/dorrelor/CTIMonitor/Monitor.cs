/*
 * A settings page that moves values between its controls and the string keys of the inherited
 * Configuration indexer. OnSelect fills the controls from the keys, and OnOk writes them back
 * before calling base.OnOk. Two checkbox handlers keep each combo box enabled only while its
 * checkbox is ticked. The same namespace declares agent status codes and structs for
 * per-service-group and summed monitoring counts.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using Core.Service.Plugin;
using WebAccessDll;


namespace Monitor
{
    #region  设置窗口设置窗口，相关全局变量等

    public class SysConfig : Configuration
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkRefreshInterval;
        private System.Windows.Forms.ComboBox cbxRefreshInterval;
        private System.Windows.Forms.TextBox tbxRecDir;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxVoiceType;
        private System.Windows.Forms.CheckBox chkUseVoiceCard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxUseIP;

        public SysConfig()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkRefreshInterval = new System.Windows.Forms.CheckBox();
            this.cbxRefreshInterval = new System.Windows.Forms.ComboBox();
            this.tbxRecDir = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxVoiceType = new System.Windows.Forms.ComboBox();
            this.chkUseVoiceCard = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxUseIP = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkRefreshInterval);
            this.groupBox1.Controls.Add(this.cbxRefreshInterval);
            this.groupBox1.Controls.Add(this.tbxRecDir);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbxVoiceType);
            this.groupBox1.Controls.Add(this.chkUseVoiceCard);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tbxUseIP);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 232);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "状态监控";
            // 
            // chkRefreshInterval
            // 
            this.chkRefreshInterval.Location = new System.Drawing.Point(40, 64);
            this.chkRefreshInterval.Name = "chkRefreshInterval";
            this.chkRefreshInterval.TabIndex = 4;
            this.chkRefreshInterval.Text = "刷新间隔(&I)";
            this.chkRefreshInterval.CheckedChanged += new System.EventHandler(this.chkRefreshInterval_CheckedChanged);
            // 
            // cbxRefreshInterval
            // 
            this.cbxRefreshInterval.Items.AddRange(new object[] {
            "0",
            "300",
            "500",
            "700",
            "1000",
            "2000",
            "3000",
            "5000",
            "7000",
            "10000"});
            this.cbxRefreshInterval.Location = new System.Drawing.Point(152, 64);
            this.cbxRefreshInterval.Name = "cbxRefreshInterval";
            this.cbxRefreshInterval.Size = new System.Drawing.Size(112, 20);
            this.cbxRefreshInterval.TabIndex = 5;
            // 
            // tbxRecDir
            // 
            this.tbxRecDir.Location = new System.Drawing.Point(152, 128);
            this.tbxRecDir.Name = "tbxRecDir";
            this.tbxRecDir.Size = new System.Drawing.Size(168, 21);
            this.tbxRecDir.TabIndex = 7;
            this.tbxRecDir.Text = "";
            this.tbxRecDir.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(40, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "录音存放路径(&P)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Visible = false;
            // 
            // cbxVoiceType
            // 
            this.cbxVoiceType.Items.AddRange(new object[] {
            "",
            "UptechIP",
            "CondtechUSB"});
            this.cbxVoiceType.Location = new System.Drawing.Point(152, 64);
            this.cbxVoiceType.Name = "cbxVoiceType";
            this.cbxVoiceType.Size = new System.Drawing.Size(112, 20);
            this.cbxVoiceType.TabIndex = 3;
            this.cbxVoiceType.Visible = false;
            // 
            // chkUseVoiceCard
            // 
            this.chkUseVoiceCard.Location = new System.Drawing.Point(40, 64);
            this.chkUseVoiceCard.Name = "chkUseVoiceCard";
            this.chkUseVoiceCard.Size = new System.Drawing.Size(88, 24);
            this.chkUseVoiceCard.TabIndex = 2;
            this.chkUseVoiceCard.Text = "语音卡(&V)";
            this.chkUseVoiceCard.Visible = false;
            this.chkUseVoiceCard.CheckedChanged += new System.EventHandler(this.chkUseVoiceCard_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(40, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "USE服务器地址(&D)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxUseIP
            // 
            this.tbxUseIP.Location = new System.Drawing.Point(152, 32);
            this.tbxUseIP.Name = "tbxUseIP";
            this.tbxUseIP.Size = new System.Drawing.Size(112, 21);
            this.tbxUseIP.TabIndex = 1;
            this.tbxUseIP.Text = "";
            // 
            // SysConfig
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(352, 261);
            this.Controls.Add(this.groupBox1);
            this.Name = "SysConfig";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public override void OnOk()
        {
            this["CTIServerIP"] = this.tbxUseIP.Text;

            // Flags are stored as the literal strings "true" and "false". OnSelect lowercases them
            // before comparing, so a stored "True" still reads as checked.
            this["UseVoiceBoard"] = this.chkUseVoiceCard.Checked ? "true" : "false";

            // One checkbox sets both refresh flags. OnSelect reads back only ServiceInfoRefresh,
            // so a different stored TrunkInfoRefresh is overwritten here on the next OK.
            this["ServiceInfoRefresh"] = this.chkRefreshInterval.Checked ? "true" : "false";
            this["TrunkInfoRefresh"] = this.chkRefreshInterval.Checked ? "true" : "false";

            // The single interval combo feeds both DeviceInterval and AgentInterval. Its raw text
            // is saved unvalidated, so typed text outside the list is kept as is.
            this["DeviceInterval"] = this.cbxRefreshInterval.Text;
            this["AgentInterval"] = this.cbxRefreshInterval.Text;

            this["VoiceBoardType"] = this.cbxVoiceType.Text;
            this["RecordPath"] = this.tbxRecDir.Text;

            base.OnOk();
        }

        public override void OnSelect()
        {
            this.tbxUseIP.Text = this["CTIServerIP"];

            this.chkUseVoiceCard.Checked = this["UseVoiceBoard"].ToLower() == "true";

            this.cbxVoiceType.Text = this["VoiceBoardType"];

            this.chkRefreshInterval.Checked = this["ServiceInfoRefresh"].ToLower() == "true";

            this.cbxRefreshInterval.Text = this["DeviceInterval"];

            this.tbxRecDir.Text = this["RecordPath"];

            // Setting Checked raises CheckedChanged only when the value actually changes, so the
            // enabled states are synced explicitly here as well.
            this.cbxVoiceType.Enabled = this.chkUseVoiceCard.Checked;
            this.cbxRefreshInterval.Enabled = this.chkRefreshInterval.Checked;

        }

        private void chkUseVoiceCard_CheckedChanged(object sender, System.EventArgs e)
        {
            this.cbxVoiceType.Enabled = this.chkUseVoiceCard.Checked;
        }

        private void chkRefreshInterval_CheckedChanged(object sender, System.EventArgs e)
        {
            this.cbxRefreshInterval.Enabled = this.chkRefreshInterval.Checked;
        }
    }
    #endregion

    #region 程序用到的宏变量
    enum AStatus
    {
        Agent_Ready = 1,           //1:空闲状态，就绪 
        Agent_Alerting = 2,        //2:振铃
        Agent_Call = 3,            //3：通话状态；
        Agent_OW = 4,              //4：过程处理;(Out of Work)
        Agent_Work_Not_Ready = 5,  //5：未就绪，话务占线了；
        Agent_Locked = 6    //6：离席;(Do not Disturb)
    }
    #endregion

    #region 定义程序中用到的数据结构 最大值，统计总数据，IVR;队列，座席统计数据
    struct MonitorInfo
    {
        public int ServiceCount;
        public SumTotal SumTotalInfo;
        public ServiceGroupInfo[] ServiceInfo;
    }
    
    //各服务组的详细统计数据
    struct ServiceGroupInfo
    {
        public bool IsAgentRes;
        public string SrvDesc;

        public int TotalRes;
        public int IdleRes;
        public int OWRes;
        public int ACWRes;
        public int AlertingRes;
        public int BusyRes;

        public int TotalCall;
        public int QueuedCall;
        public int ProcessingCall;

        public int MaxQueueTime;

        /// <summary>
        /// These are reference-type fields inside a struct, so copies of a ServiceGroupInfo share
        /// the same collections rather than getting their own.
        /// </summary>
        public StringCollection colResID;
        public StringCollection colResStatus;
    }

    struct SumTotal             //所有服务的总数据
    {
        public int TotalAgentRes;
        public int TotalIdleAgents;
        public int TotalBusyAgents;

        public int TotalDeviceRes;
        public int TotalIdleDevices;
        public int TotalBusyDevices;

        public int TotalCalls;
        public int TotalQueuedCalls;
        public int TotalProcessingCalls;
    }
    #endregion
}
