namespace TELLEVAN.PrintEditor
{
    partial class FrmPrintBarCode
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintBarCode));
            this.label2 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbPrintStyle = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.printCount = new System.Windows.Forms.NumericUpDown();
            this.picStyle = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbShowTip = new System.Windows.Forms.Label();
            this.cbShowGoldCoin = new System.Windows.Forms.CheckBox();
            this.cbShowCoin = new System.Windows.Forms.CheckBox();
            this.cbShowHeapcent = new System.Windows.Forms.CheckBox();
            this.cbShowLottery = new System.Windows.Forms.CheckBox();
            this.cbShowPrice = new System.Windows.Forms.CheckBox();
            this.labelSummary = new System.Windows.Forms.Label();
            this.labGuide = new System.Windows.Forms.Label();
            this.cbShowDoll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.printCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStyle)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(20, 386);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "打印张数 :";
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Location = new System.Drawing.Point(120, 431);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(70, 41);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(20, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 21);
            this.label4.TabIndex = 9;
            this.label4.Text = "打印样式：";
            // 
            // cmbPrintStyle
            // 
            this.cmbPrintStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbPrintStyle.FormattingEnabled = true;
            this.cmbPrintStyle.Items.AddRange(new object[] {
            "40x30mm标签纸",
            "40x20mm标签纸",
            "30x15mm[双排]"});
            this.cmbPrintStyle.Location = new System.Drawing.Point(108, 21);
            this.cmbPrintStyle.Name = "cmbPrintStyle";
            this.cmbPrintStyle.Size = new System.Drawing.Size(144, 24);
            this.cmbPrintStyle.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(206, 431);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 41);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // printCount
            // 
            this.printCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.printCount.Location = new System.Drawing.Point(108, 384);
            this.printCount.Name = "printCount";
            this.printCount.Size = new System.Drawing.Size(144, 29);
            this.printCount.TabIndex = 13;
            this.printCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // picStyle
            // 
            this.picStyle.Image = ((System.Drawing.Image)(resources.GetObject("picStyle.Image")));
            this.picStyle.Location = new System.Drawing.Point(22, 29);
            this.picStyle.Name = "picStyle";
            this.picStyle.Size = new System.Drawing.Size(211, 129);
            this.picStyle.TabIndex = 0;
            this.picStyle.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label5.Location = new System.Drawing.Point(5, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 21);
            this.label5.TabIndex = 1;
            this.label5.Text = "预览";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lbShowTip);
            this.panel1.Controls.Add(this.cbShowDoll);
            this.panel1.Controls.Add(this.cbShowGoldCoin);
            this.panel1.Controls.Add(this.cbShowCoin);
            this.panel1.Controls.Add(this.cbShowHeapcent);
            this.panel1.Controls.Add(this.cbShowLottery);
            this.panel1.Controls.Add(this.cbShowPrice);
            this.panel1.Controls.Add(this.labelSummary);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.picStyle);
            this.panel1.Location = new System.Drawing.Point(17, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(246, 312);
            this.panel1.TabIndex = 15;
            // 
            // lbShowTip
            // 
            this.lbShowTip.AutoSize = true;
            this.lbShowTip.Location = new System.Drawing.Point(11, 170);
            this.lbShowTip.Name = "lbShowTip";
            this.lbShowTip.Size = new System.Drawing.Size(83, 12);
            this.lbShowTip.TabIndex = 22;
            this.lbShowTip.Text = "(0/5) 限选3项";
            // 
            // cbShowGoldCoin
            // 
            this.cbShowGoldCoin.AutoSize = true;
            this.cbShowGoldCoin.Location = new System.Drawing.Point(90, 211);
            this.cbShowGoldCoin.Margin = new System.Windows.Forms.Padding(2);
            this.cbShowGoldCoin.Name = "cbShowGoldCoin";
            this.cbShowGoldCoin.Size = new System.Drawing.Size(48, 16);
            this.cbShowGoldCoin.TabIndex = 21;
            this.cbShowGoldCoin.Text = "金币";
            this.cbShowGoldCoin.UseVisualStyleBackColor = true;
            // 
            // cbShowCoin
            // 
            this.cbShowCoin.AutoSize = true;
            this.cbShowCoin.Location = new System.Drawing.Point(11, 211);
            this.cbShowCoin.Margin = new System.Windows.Forms.Padding(2);
            this.cbShowCoin.Name = "cbShowCoin";
            this.cbShowCoin.Size = new System.Drawing.Size(48, 16);
            this.cbShowCoin.TabIndex = 20;
            this.cbShowCoin.Text = "代币";
            this.cbShowCoin.UseVisualStyleBackColor = true;
            // 
            // cbShowHeapcent
            // 
            this.cbShowHeapcent.AutoSize = true;
            this.cbShowHeapcent.Location = new System.Drawing.Point(174, 191);
            this.cbShowHeapcent.Margin = new System.Windows.Forms.Padding(2);
            this.cbShowHeapcent.Name = "cbShowHeapcent";
            this.cbShowHeapcent.Size = new System.Drawing.Size(48, 16);
            this.cbShowHeapcent.TabIndex = 19;
            this.cbShowHeapcent.Text = "积分";
            this.cbShowHeapcent.UseVisualStyleBackColor = true;
            // 
            // cbShowLottery
            // 
            this.cbShowLottery.AutoSize = true;
            this.cbShowLottery.Location = new System.Drawing.Point(90, 191);
            this.cbShowLottery.Margin = new System.Windows.Forms.Padding(2);
            this.cbShowLottery.Name = "cbShowLottery";
            this.cbShowLottery.Size = new System.Drawing.Size(48, 16);
            this.cbShowLottery.TabIndex = 18;
            this.cbShowLottery.Text = "彩票";
            this.cbShowLottery.UseVisualStyleBackColor = true;
            // 
            // cbShowPrice
            // 
            this.cbShowPrice.AutoSize = true;
            this.cbShowPrice.Location = new System.Drawing.Point(11, 191);
            this.cbShowPrice.Margin = new System.Windows.Forms.Padding(2);
            this.cbShowPrice.Name = "cbShowPrice";
            this.cbShowPrice.Size = new System.Drawing.Size(48, 16);
            this.cbShowPrice.TabIndex = 17;
            this.cbShowPrice.Text = "售价";
            this.cbShowPrice.UseVisualStyleBackColor = true;
            // 
            // labelSummary
            // 
            this.labelSummary.AutoSize = true;
            this.labelSummary.Location = new System.Drawing.Point(9, 241);
            this.labelSummary.Name = "labelSummary";
            this.labelSummary.Size = new System.Drawing.Size(227, 60);
            this.labelSummary.TabIndex = 16;
            this.labelSummary.Text = "说明：\r\n\r\n1，显示商品名称，编码，售价、兑换价\r\n\r\n2，标签纸规格：宽度* 高度 = 40 * 30mm\r\n";
            // 
            // labGuide
            // 
            this.labGuide.AutoSize = true;
            this.labGuide.ForeColor = System.Drawing.Color.Blue;
            this.labGuide.Location = new System.Drawing.Point(5, 447);
            this.labGuide.Name = "labGuide";
            this.labGuide.Size = new System.Drawing.Size(101, 12);
            this.labGuide.TabIndex = 16;
            this.labGuide.Text = "不会配置打印机？";
            this.labGuide.Click += new System.EventHandler(this.labGuide_Click);
            // 
            // cbShowDoll
            // 
            this.cbShowDoll.AutoSize = true;
            this.cbShowDoll.Location = new System.Drawing.Point(174, 211);
            this.cbShowDoll.Margin = new System.Windows.Forms.Padding(2);
            this.cbShowDoll.Name = "cbShowDoll";
            this.cbShowDoll.Size = new System.Drawing.Size(48, 16);
            this.cbShowDoll.TabIndex = 21;
            this.cbShowDoll.Text = "娃娃";
            this.cbShowDoll.UseVisualStyleBackColor = true;
            // 
            // FrmPrintBarCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(282, 487);
            this.Controls.Add(this.labGuide);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.printCount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cmbPrintStyle);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.label2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrintBarCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "条码打印设置";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmPrintBarCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.printCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStyle)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbPrintStyle;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.NumericUpDown printCount;
        private System.Windows.Forms.PictureBox picStyle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelSummary;
        private System.Windows.Forms.Label labGuide;
        private System.Windows.Forms.CheckBox cbShowPrice;
        private System.Windows.Forms.Label lbShowTip;
        private System.Windows.Forms.CheckBox cbShowGoldCoin;
        private System.Windows.Forms.CheckBox cbShowCoin;
        private System.Windows.Forms.CheckBox cbShowHeapcent;
        private System.Windows.Forms.CheckBox cbShowLottery;
        private System.Windows.Forms.CheckBox cbShowDoll;
    }
}
