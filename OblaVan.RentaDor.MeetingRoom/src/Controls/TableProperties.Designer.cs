using System;
namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    partial class TableProperties
    {

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            tabControlTableProperty = new System.Windows.Forms.TabControl();
            tabPageTable = new System.Windows.Forms.TabPage();
            groupBox2 = new System.Windows.Forms.GroupBox();
            textBoxBorderWidth = new System.Windows.Forms.TextBox();
            panelTableBorderColor = new System.Windows.Forms.Panel();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            textBoxTableHeight = new System.Windows.Forms.TextBox();
            textBoxTableWidth = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            tabPageCell = new System.Windows.Forms.TabPage();
            groupBox4 = new System.Windows.Forms.GroupBox();
            radioButtonCellVABaseline = new System.Windows.Forms.RadioButton();
            label11 = new System.Windows.Forms.Label();
            radioButtonCellVATop = new System.Windows.Forms.RadioButton();
            radioButtonCellVABottom = new System.Windows.Forms.RadioButton();
            radioButtonCellVAMiddle = new System.Windows.Forms.RadioButton();
            groupBox3 = new System.Windows.Forms.GroupBox();
            textBoxCellHeight = new System.Windows.Forms.TextBox();
            textBoxCellWidth = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            buttonOk = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            buttonApply = new System.Windows.Forms.Button();
            colorDialog1 = new System.Windows.Forms.ColorDialog();
            tabControlTableProperty.SuspendLayout();
            tabPageTable.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            tabPageCell.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // tabControlTableProperty
            // 
            tabControlTableProperty.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabControlTableProperty.Controls.Add(tabPageTable);
            tabControlTableProperty.Controls.Add(tabPageCell);
            tabControlTableProperty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tabControlTableProperty.Location = new System.Drawing.Point(12, 13);
            tabControlTableProperty.Name = "tabControlTableProperty";
            tabControlTableProperty.SelectedIndex = 0;
            tabControlTableProperty.Size = new System.Drawing.Size(252, 263);
            tabControlTableProperty.TabIndex = 0;
            // 
            // tabPageTable
            // 
            tabPageTable.Controls.Add(groupBox2);
            tabPageTable.Controls.Add(groupBox1);
            tabPageTable.Location = new System.Drawing.Point(4, 22);
            tabPageTable.Name = "tabPageTable";
            tabPageTable.Padding = new System.Windows.Forms.Padding(3);
            tabPageTable.Size = new System.Drawing.Size(244, 237);
            tabPageTable.TabIndex = 1;
            tabPageTable.Text = "Table";
            tabPageTable.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox2.Controls.Add(textBoxBorderWidth);
            groupBox2.Controls.Add(panelTableBorderColor);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(label5);
            groupBox2.Location = new System.Drawing.Point(6, 93);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(232, 80);
            groupBox2.TabIndex = 8;
            groupBox2.TabStop = false;
            groupBox2.Text = "Border";
            // 
            // textBoxBorderWidth
            // 
            textBoxBorderWidth.Location = new System.Drawing.Point(82, 22);
            textBoxBorderWidth.Name = "textBoxBorderWidth";
            textBoxBorderWidth.Size = new System.Drawing.Size(100, 21);
            textBoxBorderWidth.TabIndex = 7;
            // 
            // panelTableBorderColor
            // 
            panelTableBorderColor.BackColor = System.Drawing.Color.Black;
            panelTableBorderColor.Location = new System.Drawing.Point(82, 51);
            panelTableBorderColor.Name = "panelTableBorderColor";
            panelTableBorderColor.Size = new System.Drawing.Size(100, 23);
            panelTableBorderColor.TabIndex = 6;
            panelTableBorderColor.Click += new System.EventHandler(panelTableBorderColor_Click);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(6, 55);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(67, 13);
            label6.TabIndex = 5;
            label6.Text = "Border Color";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(6, 26);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(70, 13);
            label5.TabIndex = 1;
            label5.Text = "Border Width";
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.Controls.Add(textBoxTableHeight);
            groupBox1.Controls.Add(textBoxTableWidth);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(label2);
            groupBox1.Location = new System.Drawing.Point(6, 7);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(232, 80);
            groupBox1.TabIndex = 7;
            groupBox1.TabStop = false;
            groupBox1.Text = "Size";
            // 
            // textBoxTableHeight
            // 
            textBoxTableHeight.Location = new System.Drawing.Point(47, 51);
            textBoxTableHeight.Name = "textBoxTableHeight";
            textBoxTableHeight.Size = new System.Drawing.Size(100, 21);
            textBoxTableHeight.TabIndex = 6;
            // 
            // textBoxTableWidth
            // 
            textBoxTableWidth.Location = new System.Drawing.Point(47, 22);
            textBoxTableWidth.Name = "textBoxTableWidth";
            textBoxTableWidth.Size = new System.Drawing.Size(100, 21);
            textBoxTableWidth.TabIndex = 5;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(35, 13);
            label1.TabIndex = 0;
            label1.Text = "Width";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 54);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(38, 13);
            label2.TabIndex = 2;
            label2.Text = "Height";
            // 
            // tabPageCell
            // 
            tabPageCell.Controls.Add(groupBox4);
            tabPageCell.Controls.Add(groupBox3);
            tabPageCell.Location = new System.Drawing.Point(4, 22);
            tabPageCell.Name = "tabPageCell";
            tabPageCell.Padding = new System.Windows.Forms.Padding(3);
            tabPageCell.Size = new System.Drawing.Size(244, 237);
            tabPageCell.TabIndex = 2;
            tabPageCell.Text = "Cell";
            tabPageCell.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(radioButtonCellVABaseline);
            groupBox4.Controls.Add(label11);
            groupBox4.Controls.Add(radioButtonCellVATop);
            groupBox4.Controls.Add(radioButtonCellVABottom);
            groupBox4.Controls.Add(radioButtonCellVAMiddle);
            groupBox4.Location = new System.Drawing.Point(6, 93);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(232, 120);
            groupBox4.TabIndex = 11;
            groupBox4.TabStop = false;
            groupBox4.Text = "Alignment";
            // 
            // radioButtonCellVABaseline
            // 
            radioButtonCellVABaseline.AutoSize = true;
            radioButtonCellVABaseline.Location = new System.Drawing.Point(104, 96);
            radioButtonCellVABaseline.Name = "radioButtonCellVABaseline";
            radioButtonCellVABaseline.Size = new System.Drawing.Size(64, 17);
            radioButtonCellVABaseline.TabIndex = 10;
            radioButtonCellVABaseline.Text = "Baseline";
            radioButtonCellVABaseline.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(6, 61);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(92, 13);
            label11.TabIndex = 6;
            label11.Text = "Vertical Alignment";
            // 
            // radioButtonCellVATop
            // 
            radioButtonCellVATop.AutoSize = true;
            radioButtonCellVATop.Location = new System.Drawing.Point(104, 22);
            radioButtonCellVATop.Name = "radioButtonCellVATop";
            radioButtonCellVATop.Size = new System.Drawing.Size(43, 17);
            radioButtonCellVATop.TabIndex = 7;
            radioButtonCellVATop.Text = "Top";
            radioButtonCellVATop.UseVisualStyleBackColor = true;
            // 
            // radioButtonCellVABottom
            // 
            radioButtonCellVABottom.AutoSize = true;
            radioButtonCellVABottom.Location = new System.Drawing.Point(104, 72);
            radioButtonCellVABottom.Name = "radioButtonCellVABottom";
            radioButtonCellVABottom.Size = new System.Drawing.Size(59, 17);
            radioButtonCellVABottom.TabIndex = 9;
            radioButtonCellVABottom.Text = "Bottom";
            radioButtonCellVABottom.UseVisualStyleBackColor = true;
            // 
            // radioButtonCellVAMiddle
            // 
            radioButtonCellVAMiddle.AutoSize = true;
            radioButtonCellVAMiddle.Checked = true;
            radioButtonCellVAMiddle.Location = new System.Drawing.Point(104, 47);
            radioButtonCellVAMiddle.Name = "radioButtonCellVAMiddle";
            radioButtonCellVAMiddle.Size = new System.Drawing.Size(55, 17);
            radioButtonCellVAMiddle.TabIndex = 8;
            radioButtonCellVAMiddle.TabStop = true;
            radioButtonCellVAMiddle.Text = "Middle";
            radioButtonCellVAMiddle.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(textBoxCellHeight);
            groupBox3.Controls.Add(textBoxCellWidth);
            groupBox3.Controls.Add(label7);
            groupBox3.Controls.Add(label8);
            groupBox3.Location = new System.Drawing.Point(6, 7);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(232, 80);
            groupBox3.TabIndex = 10;
            groupBox3.TabStop = false;
            groupBox3.Text = "Size";
            // 
            // textBoxCellHeight
            // 
            textBoxCellHeight.Location = new System.Drawing.Point(84, 51);
            textBoxCellHeight.Name = "textBoxCellHeight";
            textBoxCellHeight.Size = new System.Drawing.Size(100, 21);
            textBoxCellHeight.TabIndex = 3;
            // 
            // textBoxCellWidth
            // 
            textBoxCellWidth.Location = new System.Drawing.Point(84, 22);
            textBoxCellWidth.Name = "textBoxCellWidth";
            textBoxCellWidth.Size = new System.Drawing.Size(100, 21);
            textBoxCellWidth.TabIndex = 2;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(5, 25);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(73, 13);
            label7.TabIndex = 0;
            label7.Text = "Column Width";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(6, 54);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(62, 13);
            label8.TabIndex = 1;
            label8.Text = "Row Height";
            // 
            // buttonOk
            // 
            buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonOk.Location = new System.Drawing.Point(106, 283);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(75, 25);
            buttonOk.TabIndex = 1;
            buttonOk.Text = "&OK";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += new System.EventHandler(buttonOk_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(189, 283);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 25);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "&Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
            // 
            // buttonApply
            // 
            buttonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonApply.Location = new System.Drawing.Point(25, 283);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new System.Drawing.Size(75, 25);
            buttonApply.TabIndex = 3;
            buttonApply.Text = "&Apply";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += new System.EventHandler(buttonApply_Click);
            // 
            // TableProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(276, 321);
            Controls.Add(buttonApply);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            Controls.Add(tabControlTableProperty);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TableProperties";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Table Properties";
            tabControlTableProperty.ResumeLayout(false);
            tabPageTable.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabPageCell.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlTableProperty;
        private System.Windows.Forms.TabPage tabPageTable;
        private System.Windows.Forms.TabPage tabPageCell;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelTableBorderColor;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton radioButtonCellVATop;
        private System.Windows.Forms.RadioButton radioButtonCellVABottom;
        private System.Windows.Forms.RadioButton radioButtonCellVAMiddle;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.RadioButton radioButtonCellVABaseline;
        private System.Windows.Forms.TextBox textBoxTableHeight;
        private System.Windows.Forms.TextBox textBoxTableWidth;
        private System.Windows.Forms.TextBox textBoxCellHeight;
        private System.Windows.Forms.TextBox textBoxCellWidth;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.TextBox textBoxBorderWidth;
    }
}
