namespace PackRatFinder
{
    partial class inputBands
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
            this.SO2RBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBox50_2 = new System.Windows.Forms.CheckBox();
            this.checkBox50 = new System.Windows.Forms.CheckBox();
            this.checkBox222_2 = new System.Windows.Forms.CheckBox();
            this.checkBox144_2 = new System.Windows.Forms.CheckBox();
            this.checkBox222 = new System.Windows.Forms.CheckBox();
            this.checkBox144 = new System.Windows.Forms.CheckBox();
            this.checkBox1296_2 = new System.Windows.Forms.CheckBox();
            this.checkBox903_2 = new System.Windows.Forms.CheckBox();
            this.checkBox432_2 = new System.Windows.Forms.CheckBox();
            this.checkBox1296 = new System.Windows.Forms.CheckBox();
            this.checkBox903 = new System.Windows.Forms.CheckBox();
            this.checkBox432 = new System.Windows.Forms.CheckBox();
            this.Light_2 = new System.Windows.Forms.CheckBox();
            this.checkBox24G_2 = new System.Windows.Forms.CheckBox();
            this.checkBox10G_2 = new System.Windows.Forms.CheckBox();
            this.checkBox5G_2 = new System.Windows.Forms.CheckBox();
            this.checkBox3G_2 = new System.Windows.Forms.CheckBox();
            this.checkBox2G_2 = new System.Windows.Forms.CheckBox();
            this.Light = new System.Windows.Forms.CheckBox();
            this.checkBox24G = new System.Windows.Forms.CheckBox();
            this.checkBox10G = new System.Windows.Forms.CheckBox();
            this.checkBox5G = new System.Windows.Forms.CheckBox();
            this.checkBox3G = new System.Windows.Forms.CheckBox();
            this.checkBox2G = new System.Windows.Forms.CheckBox();
            this.mypointsBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // SO2RBox
            // 
            this.SO2RBox.AutoSize = true;
            this.SO2RBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SO2RBox.Location = new System.Drawing.Point(187, 232);
            this.SO2RBox.Name = "SO2RBox";
            this.SO2RBox.Size = new System.Drawing.Size(95, 17);
            this.SO2RBox.TabIndex = 100;
            this.SO2RBox.Text = "Using SO2R";
            this.SO2RBox.UseVisualStyleBackColor = true;
            this.SO2RBox.CheckedChanged += new System.EventHandler(this.SO2RBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(31, 264);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 72);
            this.label1.TabIndex = 101;
            this.label1.Text = "Close Form by clicking\r\non \"X\" in upper right \r\ncorner when done.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(43, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 13);
            this.label6.TabIndex = 114;
            this.label6.Text = "Radio 1    2";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(143, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(2, 140);
            this.label5.TabIndex = 115;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(167, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 116;
            this.label7.Text = "Radio 1    2";
            // 
            // checkBox50_2
            // 
            this.checkBox50_2.AutoSize = true;
            this.checkBox50_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox50_2.Location = new System.Drawing.Point(102, 60);
            this.checkBox50_2.Name = "checkBox50_2";
            this.checkBox50_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox50_2.TabIndex = 118;
            this.checkBox50_2.UseVisualStyleBackColor = true;
            this.checkBox50_2.CheckedChanged += new System.EventHandler(this.checkBox50_2_CheckedChanged);
            // 
            // checkBox50
            // 
            this.checkBox50.AutoSize = true;
            this.checkBox50.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox50.Location = new System.Drawing.Point(58, 59);
            this.checkBox50.Name = "checkBox50";
            this.checkBox50.Size = new System.Drawing.Size(38, 17);
            this.checkBox50.TabIndex = 117;
            this.checkBox50.Text = "50";
            this.checkBox50.UseVisualStyleBackColor = true;
            this.checkBox50.CheckedChanged += new System.EventHandler(this.checkBox50_CheckedChanged);
            // 
            // checkBox222_2
            // 
            this.checkBox222_2.AutoSize = true;
            this.checkBox222_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox222_2.Location = new System.Drawing.Point(102, 110);
            this.checkBox222_2.Name = "checkBox222_2";
            this.checkBox222_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox222_2.TabIndex = 122;
            this.checkBox222_2.UseVisualStyleBackColor = true;
            this.checkBox222_2.CheckedChanged += new System.EventHandler(this.checkBox222_2_CheckedChanged);
            // 
            // checkBox144_2
            // 
            this.checkBox144_2.AutoSize = true;
            this.checkBox144_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox144_2.Location = new System.Drawing.Point(102, 85);
            this.checkBox144_2.Name = "checkBox144_2";
            this.checkBox144_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox144_2.TabIndex = 121;
            this.checkBox144_2.UseVisualStyleBackColor = true;
            this.checkBox144_2.CheckedChanged += new System.EventHandler(this.checkBox144_2_CheckedChanged);
            // 
            // checkBox222
            // 
            this.checkBox222.AutoSize = true;
            this.checkBox222.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox222.Location = new System.Drawing.Point(52, 109);
            this.checkBox222.Name = "checkBox222";
            this.checkBox222.Size = new System.Drawing.Size(44, 17);
            this.checkBox222.TabIndex = 120;
            this.checkBox222.Text = "222";
            this.checkBox222.UseVisualStyleBackColor = true;
            this.checkBox222.CheckedChanged += new System.EventHandler(this.checkBox222_CheckedChanged);
            // 
            // checkBox144
            // 
            this.checkBox144.AutoSize = true;
            this.checkBox144.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox144.Location = new System.Drawing.Point(52, 84);
            this.checkBox144.Name = "checkBox144";
            this.checkBox144.Size = new System.Drawing.Size(44, 17);
            this.checkBox144.TabIndex = 119;
            this.checkBox144.Text = "144";
            this.checkBox144.UseVisualStyleBackColor = true;
            this.checkBox144.CheckedChanged += new System.EventHandler(this.checkBox144_CheckedChanged);
            // 
            // checkBox1296_2
            // 
            this.checkBox1296_2.AutoSize = true;
            this.checkBox1296_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1296_2.Location = new System.Drawing.Point(102, 185);
            this.checkBox1296_2.Name = "checkBox1296_2";
            this.checkBox1296_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox1296_2.TabIndex = 128;
            this.checkBox1296_2.UseVisualStyleBackColor = true;
            this.checkBox1296_2.CheckedChanged += new System.EventHandler(this.checkBox1296_2_CheckedChanged);
            // 
            // checkBox903_2
            // 
            this.checkBox903_2.AutoSize = true;
            this.checkBox903_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox903_2.Location = new System.Drawing.Point(102, 160);
            this.checkBox903_2.Name = "checkBox903_2";
            this.checkBox903_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox903_2.TabIndex = 127;
            this.checkBox903_2.UseVisualStyleBackColor = true;
            this.checkBox903_2.CheckedChanged += new System.EventHandler(this.checkBox903_2_CheckedChanged);
            // 
            // checkBox432_2
            // 
            this.checkBox432_2.AutoSize = true;
            this.checkBox432_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox432_2.Location = new System.Drawing.Point(102, 135);
            this.checkBox432_2.Name = "checkBox432_2";
            this.checkBox432_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox432_2.TabIndex = 126;
            this.checkBox432_2.UseVisualStyleBackColor = true;
            this.checkBox432_2.CheckedChanged += new System.EventHandler(this.checkBox432_2_CheckedChanged);
            // 
            // checkBox1296
            // 
            this.checkBox1296.AutoSize = true;
            this.checkBox1296.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1296.Location = new System.Drawing.Point(46, 184);
            this.checkBox1296.Name = "checkBox1296";
            this.checkBox1296.Size = new System.Drawing.Size(50, 17);
            this.checkBox1296.TabIndex = 125;
            this.checkBox1296.Text = "1296";
            this.checkBox1296.UseVisualStyleBackColor = true;
            this.checkBox1296.CheckedChanged += new System.EventHandler(this.checkBox1296_CheckedChanged);
            // 
            // checkBox903
            // 
            this.checkBox903.AutoSize = true;
            this.checkBox903.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox903.Location = new System.Drawing.Point(52, 159);
            this.checkBox903.Name = "checkBox903";
            this.checkBox903.Size = new System.Drawing.Size(44, 17);
            this.checkBox903.TabIndex = 124;
            this.checkBox903.Text = "903";
            this.checkBox903.UseVisualStyleBackColor = true;
            this.checkBox903.CheckedChanged += new System.EventHandler(this.checkBox903_CheckedChanged);
            // 
            // checkBox432
            // 
            this.checkBox432.AutoSize = true;
            this.checkBox432.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox432.Location = new System.Drawing.Point(52, 134);
            this.checkBox432.Name = "checkBox432";
            this.checkBox432.Size = new System.Drawing.Size(44, 17);
            this.checkBox432.TabIndex = 123;
            this.checkBox432.Text = "432";
            this.checkBox432.UseVisualStyleBackColor = true;
            this.checkBox432.CheckedChanged += new System.EventHandler(this.checkBox432_CheckedChanged);
            // 
            // Light_2
            // 
            this.Light_2.AutoSize = true;
            this.Light_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Light_2.Location = new System.Drawing.Point(226, 185);
            this.Light_2.Name = "Light_2";
            this.Light_2.Size = new System.Drawing.Size(15, 14);
            this.Light_2.TabIndex = 146;
            this.Light_2.UseVisualStyleBackColor = true;
            this.Light_2.CheckedChanged += new System.EventHandler(this.Light_2_CheckedChanged);
            // 
            // checkBox24G_2
            // 
            this.checkBox24G_2.AutoSize = true;
            this.checkBox24G_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox24G_2.Location = new System.Drawing.Point(226, 160);
            this.checkBox24G_2.Name = "checkBox24G_2";
            this.checkBox24G_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox24G_2.TabIndex = 145;
            this.checkBox24G_2.UseVisualStyleBackColor = true;
            this.checkBox24G_2.CheckedChanged += new System.EventHandler(this.checkBox24G_2_CheckedChanged);
            // 
            // checkBox10G_2
            // 
            this.checkBox10G_2.AutoSize = true;
            this.checkBox10G_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox10G_2.Location = new System.Drawing.Point(226, 135);
            this.checkBox10G_2.Name = "checkBox10G_2";
            this.checkBox10G_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox10G_2.TabIndex = 144;
            this.checkBox10G_2.UseVisualStyleBackColor = true;
            this.checkBox10G_2.CheckedChanged += new System.EventHandler(this.checkBox10G_2_CheckedChanged);
            // 
            // checkBox5G_2
            // 
            this.checkBox5G_2.AutoSize = true;
            this.checkBox5G_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox5G_2.Location = new System.Drawing.Point(226, 110);
            this.checkBox5G_2.Name = "checkBox5G_2";
            this.checkBox5G_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox5G_2.TabIndex = 143;
            this.checkBox5G_2.UseVisualStyleBackColor = true;
            this.checkBox5G_2.CheckedChanged += new System.EventHandler(this.checkBox5G_2_CheckedChanged);
            // 
            // checkBox3G_2
            // 
            this.checkBox3G_2.AutoSize = true;
            this.checkBox3G_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox3G_2.Location = new System.Drawing.Point(225, 85);
            this.checkBox3G_2.Name = "checkBox3G_2";
            this.checkBox3G_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox3G_2.TabIndex = 142;
            this.checkBox3G_2.UseVisualStyleBackColor = true;
            this.checkBox3G_2.CheckedChanged += new System.EventHandler(this.checkBox3G_2_CheckedChanged);
            // 
            // checkBox2G_2
            // 
            this.checkBox2G_2.AutoSize = true;
            this.checkBox2G_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox2G_2.Location = new System.Drawing.Point(225, 60);
            this.checkBox2G_2.Name = "checkBox2G_2";
            this.checkBox2G_2.Size = new System.Drawing.Size(15, 14);
            this.checkBox2G_2.TabIndex = 141;
            this.checkBox2G_2.UseVisualStyleBackColor = true;
            this.checkBox2G_2.CheckedChanged += new System.EventHandler(this.checkBox2G_2_CheckedChanged);
            // 
            // Light
            // 
            this.Light.AutoSize = true;
            this.Light.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Light.Location = new System.Drawing.Point(171, 184);
            this.Light.Name = "Light";
            this.Light.Size = new System.Drawing.Size(49, 17);
            this.Light.TabIndex = 140;
            this.Light.Text = "Light";
            this.Light.UseVisualStyleBackColor = true;
            this.Light.CheckedChanged += new System.EventHandler(this.Light_CheckedChanged);
            // 
            // checkBox24G
            // 
            this.checkBox24G.AutoSize = true;
            this.checkBox24G.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox24G.Location = new System.Drawing.Point(174, 159);
            this.checkBox24G.Name = "checkBox24G";
            this.checkBox24G.Size = new System.Drawing.Size(46, 17);
            this.checkBox24G.TabIndex = 139;
            this.checkBox24G.Text = "24G";
            this.checkBox24G.UseVisualStyleBackColor = true;
            this.checkBox24G.CheckedChanged += new System.EventHandler(this.checkBox24G_CheckedChanged);
            // 
            // checkBox10G
            // 
            this.checkBox10G.AutoSize = true;
            this.checkBox10G.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox10G.Location = new System.Drawing.Point(174, 134);
            this.checkBox10G.Name = "checkBox10G";
            this.checkBox10G.Size = new System.Drawing.Size(46, 17);
            this.checkBox10G.TabIndex = 138;
            this.checkBox10G.Text = "10G";
            this.checkBox10G.UseVisualStyleBackColor = true;
            this.checkBox10G.CheckedChanged += new System.EventHandler(this.checkBox10G_CheckedChanged);
            // 
            // checkBox5G
            // 
            this.checkBox5G.AutoSize = true;
            this.checkBox5G.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox5G.Location = new System.Drawing.Point(179, 109);
            this.checkBox5G.Name = "checkBox5G";
            this.checkBox5G.Size = new System.Drawing.Size(40, 17);
            this.checkBox5G.TabIndex = 137;
            this.checkBox5G.Text = "5G";
            this.checkBox5G.UseVisualStyleBackColor = true;
            this.checkBox5G.CheckedChanged += new System.EventHandler(this.checkBox5G_CheckedChanged);
            // 
            // checkBox3G
            // 
            this.checkBox3G.AutoSize = true;
            this.checkBox3G.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox3G.Location = new System.Drawing.Point(179, 84);
            this.checkBox3G.Name = "checkBox3G";
            this.checkBox3G.Size = new System.Drawing.Size(40, 17);
            this.checkBox3G.TabIndex = 136;
            this.checkBox3G.Text = "3G";
            this.checkBox3G.UseVisualStyleBackColor = true;
            this.checkBox3G.CheckedChanged += new System.EventHandler(this.checkBox3G_CheckedChanged);
            // 
            // checkBox2G
            // 
            this.checkBox2G.AutoSize = true;
            this.checkBox2G.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox2G.Location = new System.Drawing.Point(179, 59);
            this.checkBox2G.Name = "checkBox2G";
            this.checkBox2G.Size = new System.Drawing.Size(40, 17);
            this.checkBox2G.TabIndex = 135;
            this.checkBox2G.Text = "2G";
            this.checkBox2G.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox2G.UseVisualStyleBackColor = true;
            this.checkBox2G.CheckedChanged += new System.EventHandler(this.checkBox2G_CheckedChanged);
            // 
            // mypointsBox
            // 
            this.mypointsBox.Location = new System.Drawing.Point(35, 230);
            this.mypointsBox.Name = "mypointsBox";
            this.mypointsBox.ReadOnly = true;
            this.mypointsBox.Size = new System.Drawing.Size(100, 20);
            this.mypointsBox.TabIndex = 147;
            this.mypointsBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(46, 210);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 16);
            this.label3.TabIndex = 148;
            this.label3.Text = "My Points";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(81, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 24);
            this.label2.TabIndex = 149;
            this.label2.Text = "Select Bands";
            // 
            // inputBands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 358);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mypointsBox);
            this.Controls.Add(this.Light_2);
            this.Controls.Add(this.checkBox24G_2);
            this.Controls.Add(this.checkBox10G_2);
            this.Controls.Add(this.checkBox5G_2);
            this.Controls.Add(this.checkBox3G_2);
            this.Controls.Add(this.checkBox2G_2);
            this.Controls.Add(this.Light);
            this.Controls.Add(this.checkBox24G);
            this.Controls.Add(this.checkBox10G);
            this.Controls.Add(this.checkBox5G);
            this.Controls.Add(this.checkBox3G);
            this.Controls.Add(this.checkBox2G);
            this.Controls.Add(this.checkBox1296_2);
            this.Controls.Add(this.checkBox903_2);
            this.Controls.Add(this.checkBox432_2);
            this.Controls.Add(this.checkBox1296);
            this.Controls.Add(this.checkBox903);
            this.Controls.Add(this.checkBox432);
            this.Controls.Add(this.checkBox222_2);
            this.Controls.Add(this.checkBox144_2);
            this.Controls.Add(this.checkBox222);
            this.Controls.Add(this.checkBox144);
            this.Controls.Add(this.checkBox50_2);
            this.Controls.Add(this.checkBox50);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SO2RBox);
            this.KeyPreview = true;
            this.Name = "inputBands";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PackRatFinder  Input Bands";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressHandler);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox SO2RBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBox50_2;
        private System.Windows.Forms.CheckBox checkBox50;
        private System.Windows.Forms.CheckBox checkBox222_2;
        private System.Windows.Forms.CheckBox checkBox144_2;
        private System.Windows.Forms.CheckBox checkBox222;
        private System.Windows.Forms.CheckBox checkBox144;
        private System.Windows.Forms.CheckBox checkBox1296_2;
        private System.Windows.Forms.CheckBox checkBox903_2;
        private System.Windows.Forms.CheckBox checkBox432_2;
        private System.Windows.Forms.CheckBox checkBox1296;
        private System.Windows.Forms.CheckBox checkBox903;
        private System.Windows.Forms.CheckBox checkBox432;
        private System.Windows.Forms.CheckBox Light_2;
        private System.Windows.Forms.CheckBox checkBox24G_2;
        private System.Windows.Forms.CheckBox checkBox10G_2;
        private System.Windows.Forms.CheckBox checkBox5G_2;
        private System.Windows.Forms.CheckBox checkBox3G_2;
        private System.Windows.Forms.CheckBox checkBox2G_2;
        private System.Windows.Forms.CheckBox Light;
        private System.Windows.Forms.CheckBox checkBox24G;
        private System.Windows.Forms.CheckBox checkBox10G;
        private System.Windows.Forms.CheckBox checkBox5G;
        private System.Windows.Forms.CheckBox checkBox3G;
        private System.Windows.Forms.CheckBox checkBox2G;
        private System.Windows.Forms.TextBox mypointsBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    }
}
