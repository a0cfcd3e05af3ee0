namespace TELLEVAN.PrintEditor.PrintBarCode
{
    partial class PrintGuide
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
            this.labelGuide = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelGuide
            // 
            this.labelGuide.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelGuide.Location = new System.Drawing.Point(20, 20);
            this.labelGuide.Name = "labelGuide";
            this.labelGuide.Size = new System.Drawing.Size(400, 300);
            this.labelGuide.TabIndex = 0;
            this.labelGuide.Text = "1，安装标签打印机的驱动，在“设备和打印机”中把它设为默认打印机，标签打印到默认打印机。\r\n\r\n" +
                "2，在打印机“首选项”中新建纸张，尺寸与所选打印样式一致，边距设为 0，方向为纵向：\r\n" +
                "    40x30mm标签纸：宽度*高度=40*30mm\r\n" +
                "    40x20mm标签纸：宽度*高度=40*20mm\r\n" +
                "    30x15mm[双排]：每行两张标签并排，高度 15mm，纸宽为两张标签的总宽\r\n\r\n" +
                "3，在打印机中校准标签纸（走纸定位），然后打印 1 张确认内容在标签内。";
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(180, 330);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 41);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PrintGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 390);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelGuide);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintGuide";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印机配置说明";
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label labelGuide;
        private System.Windows.Forms.Button btnClose;
    }
}
