using System.ComponentModel;
using System.Windows.Forms;

namespace M3U8
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.txt_M3U8_Url = new System.Windows.Forms.TextBox();
            this.txt_FileName = new System.Windows.Forms.TextBox();
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.txt_Msg = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Add = new System.Windows.Forms.Button();
            this.dg_Task = new System.Windows.Forms.DataGridView();
            this.dg_DownLoad = new System.Windows.Forms.DataGridView();
            this.btn_Clean = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lab_pb = new System.Windows.Forms.Label();
            this.pb_downLoad = new System.Windows.Forms.ProgressBar();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btn_SaveSetUp = new System.Windows.Forms.Button();
            this.txt_downLoadCount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tsShowNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tsDownLoadUrlDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filePathDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m3U8UrlDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taskNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taskBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Task)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_DownLoad)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_M3U8_Url
            // 
            this.txt_M3U8_Url.Location = new System.Drawing.Point(72, 3);
            this.txt_M3U8_Url.Multiline = true;
            this.txt_M3U8_Url.Name = "txt_M3U8_Url";
            this.txt_M3U8_Url.Size = new System.Drawing.Size(283, 31);
            this.txt_M3U8_Url.TabIndex = 0;
            // 
            // txt_FileName
            // 
            this.txt_FileName.Location = new System.Drawing.Point(72, 46);
            this.txt_FileName.Multiline = true;
            this.txt_FileName.Name = "txt_FileName";
            this.txt_FileName.Size = new System.Drawing.Size(283, 32);
            this.txt_FileName.TabIndex = 1;
            // 
            // btn_Start
            // 
            this.btn_Start.Location = new System.Drawing.Point(267, 84);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(88, 38);
            this.btn_Start.TabIndex = 2;
            this.btn_Start.Text = "全部开始";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_Stop
            // 
            this.btn_Stop.Location = new System.Drawing.Point(10, 92);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(36, 23);
            this.btn_Stop.TabIndex = 3;
            this.btn_Stop.Text = "停止";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Visible = false;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // txt_Msg
            // 
            this.txt_Msg.Location = new System.Drawing.Point(156, 246);
            this.txt_Msg.Multiline = true;
            this.txt_Msg.Name = "txt_Msg";
            this.txt_Msg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Msg.Size = new System.Drawing.Size(202, 167);
            this.txt_Msg.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("华文楷体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(6, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 21);
            this.label1.TabIndex = 6;
            this.label1.Text = "链 接";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("华文楷体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(3, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 21);
            this.label2.TabIndex = 7;
            this.label2.Text = "文件名";
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(72, 84);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(78, 38);
            this.btn_Add.TabIndex = 9;
            this.btn_Add.Text = "添加";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // dg_Task
            // 
            this.dg_Task.AllowUserToAddRows = false;
            this.dg_Task.AllowUserToDeleteRows = false;
            this.dg_Task.AutoGenerateColumns = false;
            this.dg_Task.BackgroundColor = System.Drawing.Color.White;
            this.dg_Task.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dg_Task.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dg_Task.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Task.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m3U8UrlDataGridViewTextBoxColumn,
            this.taskNameDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn});
            this.dg_Task.DataSource = this.taskBindingSource;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg_Task.DefaultCellStyle = dataGridViewCellStyle1;
            this.dg_Task.Location = new System.Drawing.Point(10, 128);
            this.dg_Task.MultiSelect = false;
            this.dg_Task.Name = "dg_Task";
            this.dg_Task.ReadOnly = true;
            this.dg_Task.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.ButtonShadow;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_Task.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dg_Task.RowHeadersVisible = false;
            this.dg_Task.RowHeadersWidth = 40;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dg_Task.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dg_Task.RowTemplate.Height = 20;
            this.dg_Task.RowTemplate.ReadOnly = true;
            this.dg_Task.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dg_Task.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dg_Task.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Task.Size = new System.Drawing.Size(348, 100);
            this.dg_Task.TabIndex = 10;
            this.dg_Task.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dg_Task_DataError);
            // 
            // dg_DownLoad
            // 
            this.dg_DownLoad.AllowUserToAddRows = false;
            this.dg_DownLoad.AllowUserToDeleteRows = false;
            this.dg_DownLoad.AutoGenerateColumns = false;
            this.dg_DownLoad.BackgroundColor = System.Drawing.Color.White;
            this.dg_DownLoad.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dg_DownLoad.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dg_DownLoad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_DownLoad.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tsShowNameDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn1,
            this.tsNameDataGridViewTextBoxColumn,
            this.tsDownLoadUrlDataGridViewTextBoxColumn,
            this.filePathDataGridViewTextBoxColumn});
            this.dg_DownLoad.DataSource = this.dataBindingSource;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg_DownLoad.DefaultCellStyle = dataGridViewCellStyle4;
            this.dg_DownLoad.Location = new System.Drawing.Point(10, 234);
            this.dg_DownLoad.MultiSelect = false;
            this.dg_DownLoad.Name = "dg_DownLoad";
            this.dg_DownLoad.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg_DownLoad.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dg_DownLoad.RowHeadersVisible = false;
            this.dg_DownLoad.RowTemplate.Height = 20;
            this.dg_DownLoad.RowTemplate.ReadOnly = true;
            this.dg_DownLoad.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dg_DownLoad.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dg_DownLoad.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_DownLoad.Size = new System.Drawing.Size(140, 179);
            this.dg_DownLoad.TabIndex = 11;
            this.dg_DownLoad.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dg_DownLoad_DataError);
            // 
            // btn_Clean
            // 
            this.btn_Clean.Location = new System.Drawing.Point(174, 84);
            this.btn_Clean.Name = "btn_Clean";
            this.btn_Clean.Size = new System.Drawing.Size(75, 38);
            this.btn_Clean.TabIndex = 12;
            this.btn_Clean.Text = "清空队列";
            this.btn_Clean.UseVisualStyleBackColor = true;
            this.btn_Clean.Click += new System.EventHandler(this.btn_Clean_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(2, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(377, 459);
            this.tabControl1.TabIndex = 13;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lab_pb);
            this.tabPage1.Controls.Add(this.pb_downLoad);
            this.tabPage1.Controls.Add(this.txt_M3U8_Url);
            this.tabPage1.Controls.Add(this.btn_Stop);
            this.tabPage1.Controls.Add(this.btn_Clean);
            this.tabPage1.Controls.Add(this.txt_FileName);
            this.tabPage1.Controls.Add(this.dg_DownLoad);
            this.tabPage1.Controls.Add(this.btn_Start);
            this.tabPage1.Controls.Add(this.dg_Task);
            this.tabPage1.Controls.Add(this.txt_Msg);
            this.tabPage1.Controls.Add(this.btn_Add);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(369, 433);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "下载";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lab_pb
            // 
            this.lab_pb.AutoSize = true;
            this.lab_pb.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_pb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lab_pb.Location = new System.Drawing.Point(328, 232);
            this.lab_pb.Name = "lab_pb";
            this.lab_pb.Size = new System.Drawing.Size(21, 14);
            this.lab_pb.TabIndex = 14;
            this.lab_pb.Text = "0%";
            // 
            // pb_downLoad
            // 
            this.pb_downLoad.Location = new System.Drawing.Point(156, 234);
            this.pb_downLoad.Name = "pb_downLoad";
            this.pb_downLoad.Size = new System.Drawing.Size(168, 10);
            this.pb_downLoad.Step = 1;
            this.pb_downLoad.TabIndex = 13;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btn_SaveSetUp);
            this.tabPage2.Controls.Add(this.txt_downLoadCount);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(369, 433);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btn_SaveSetUp
            // 
            this.btn_SaveSetUp.Location = new System.Drawing.Point(138, 368);
            this.btn_SaveSetUp.Name = "btn_SaveSetUp";
            this.btn_SaveSetUp.Size = new System.Drawing.Size(75, 23);
            this.btn_SaveSetUp.TabIndex = 2;
            this.btn_SaveSetUp.Text = "保存设置";
            this.btn_SaveSetUp.UseVisualStyleBackColor = true;
            this.btn_SaveSetUp.Click += new System.EventHandler(this.btn_SaveSetUp_Click);
            // 
            // txt_downLoadCount
            // 
            this.txt_downLoadCount.Location = new System.Drawing.Point(99, 22);
            this.txt_downLoadCount.Name = "txt_downLoadCount";
            this.txt_downLoadCount.Size = new System.Drawing.Size(100, 21);
            this.txt_downLoadCount.TabIndex = 1;
            this.txt_downLoadCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_downLoadCount_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "同时下载数";
            // 
            // tsShowNameDataGridViewTextBoxColumn
            // 
            this.tsShowNameDataGridViewTextBoxColumn.DataPropertyName = "TsShowName";
            this.tsShowNameDataGridViewTextBoxColumn.HeaderText = "切片文件";
            this.tsShowNameDataGridViewTextBoxColumn.Name = "tsShowNameDataGridViewTextBoxColumn";
            this.tsShowNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.tsShowNameDataGridViewTextBoxColumn.Width = 80;
            // 
            // statusDataGridViewTextBoxColumn1
            // 
            this.statusDataGridViewTextBoxColumn1.DataPropertyName = "Status";
            this.statusDataGridViewTextBoxColumn1.HeaderText = "状态";
            this.statusDataGridViewTextBoxColumn1.Name = "statusDataGridViewTextBoxColumn1";
            this.statusDataGridViewTextBoxColumn1.ReadOnly = true;
            this.statusDataGridViewTextBoxColumn1.Width = 60;
            // 
            // tsNameDataGridViewTextBoxColumn
            // 
            this.tsNameDataGridViewTextBoxColumn.DataPropertyName = "TsName";
            this.tsNameDataGridViewTextBoxColumn.HeaderText = "TsName";
            this.tsNameDataGridViewTextBoxColumn.Name = "tsNameDataGridViewTextBoxColumn";
            this.tsNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.tsNameDataGridViewTextBoxColumn.Visible = false;
            // 
            // tsDownLoadUrlDataGridViewTextBoxColumn
            // 
            this.tsDownLoadUrlDataGridViewTextBoxColumn.DataPropertyName = "TsDownLoadUrl";
            this.tsDownLoadUrlDataGridViewTextBoxColumn.HeaderText = "TsDownLoadUrl";
            this.tsDownLoadUrlDataGridViewTextBoxColumn.Name = "tsDownLoadUrlDataGridViewTextBoxColumn";
            this.tsDownLoadUrlDataGridViewTextBoxColumn.ReadOnly = true;
            this.tsDownLoadUrlDataGridViewTextBoxColumn.Visible = false;
            // 
            // filePathDataGridViewTextBoxColumn
            // 
            this.filePathDataGridViewTextBoxColumn.DataPropertyName = "FilePath";
            this.filePathDataGridViewTextBoxColumn.HeaderText = "FilePath";
            this.filePathDataGridViewTextBoxColumn.Name = "filePathDataGridViewTextBoxColumn";
            this.filePathDataGridViewTextBoxColumn.ReadOnly = true;
            this.filePathDataGridViewTextBoxColumn.Visible = false;
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataSource = typeof(M3U8.Data);
            // 
            // m3U8UrlDataGridViewTextBoxColumn
            // 
            this.m3U8UrlDataGridViewTextBoxColumn.DataPropertyName = "M3U8Url";
            this.m3U8UrlDataGridViewTextBoxColumn.HeaderText = "任务链接";
            this.m3U8UrlDataGridViewTextBoxColumn.Name = "m3U8UrlDataGridViewTextBoxColumn";
            this.m3U8UrlDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // taskNameDataGridViewTextBoxColumn
            // 
            this.taskNameDataGridViewTextBoxColumn.DataPropertyName = "TaskName";
            this.taskNameDataGridViewTextBoxColumn.HeaderText = "任务名称";
            this.taskNameDataGridViewTextBoxColumn.Name = "taskNameDataGridViewTextBoxColumn";
            this.taskNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.taskNameDataGridViewTextBoxColumn.Width = 180;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            this.statusDataGridViewTextBoxColumn.HeaderText = "状态";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.ReadOnly = true;
            this.statusDataGridViewTextBoxColumn.Width = 70;
            // 
            // taskBindingSource
            // 
            this.taskBindingSource.DataSource = typeof(M3U8.Task);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 460);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "M3U8下载器";
            ((System.ComponentModel.ISupportInitialize)(this.dg_Task)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_DownLoad)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TextBox txt_M3U8_Url;
        private TextBox txt_FileName;
        private Button btn_Start;
        private Button btn_Stop;
        private TextBox txt_Msg;
        private Label label1;
        private Label label2;
        private Button btn_Add;
        private DataGridView dg_Task;
        private DataGridView dg_DownLoad;
        private Button btn_Clean;
        private BindingSource taskBindingSource;
        private BindingSource dataBindingSource;
        private DataGridViewTextBoxColumn m3U8UrlDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn taskNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TextBox txt_downLoadCount;
        private Label label3;
        private Button btn_SaveSetUp;
        private DataGridViewTextBoxColumn tsShowNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn tsNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tsDownLoadUrlDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn filePathDataGridViewTextBoxColumn;
        private ProgressBar pb_downLoad;
        private Label lab_pb;
    }
}
