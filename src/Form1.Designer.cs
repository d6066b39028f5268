namespace PackRatFinder
{
    public partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SetupBut = new System.Windows.Forms.Button();
            this.N1MMBut = new System.Windows.Forms.Button();
            this.UseModBut = new System.Windows.Forms.Button();
            this.CreateReport = new System.Windows.Forms.Button();
            this.DisplayReport = new System.Windows.Forms.Button();
            this.LockBox = new System.Windows.Forms.CheckBox();
            this.recentBox = new System.Windows.Forms.CheckBox();
            this.excludeBox = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.callBox = new System.Windows.Forms.TextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.myCallBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.myGrid = new System.Windows.Forms.TextBox();
            this.myFreq1Box = new System.Windows.Forms.TextBox();
            this.timeFreq1Box = new System.Windows.Forms.TextBox();
            this.myFreq2Box = new System.Windows.Forms.TextBox();
            this.timeFreq2Box = new System.Windows.Forms.TextBox();
            this.sndManSpot = new System.Windows.Forms.CheckBox();
            this.freq1But = new System.Windows.Forms.RadioButton();
            this.freq1Box = new System.Windows.Forms.TextBox();
            this.freq2But = new System.Windows.Forms.RadioButton();
            this.freq2Box = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.callDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.azimuthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pointsleftDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freq1aDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freq2aDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b50DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b144DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b222DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b432DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b903DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b1296DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2GDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b3GDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b5GDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b10GDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b24GDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radionrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.onsiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxpointsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ispackrat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.roverGrid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.onBreak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.distance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reverseAzimuth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Extra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.packRatsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.packRatsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // SetupBut
            // 
            this.SetupBut.Location = new System.Drawing.Point(6, 5);
            this.SetupBut.Name = "SetupBut";
            this.SetupBut.Size = new System.Drawing.Size(70, 26);
            this.SetupBut.TabIndex = 1;
            this.SetupBut.Text = "Setup";
            this.SetupBut.UseVisualStyleBackColor = true;
            this.SetupBut.Click += new System.EventHandler(this.SetupBut_Click);
            // 
            // N1MMBut
            // 
            this.N1MMBut.Location = new System.Drawing.Point(80, 5);
            this.N1MMBut.Name = "N1MMBut";
            this.N1MMBut.Size = new System.Drawing.Size(70, 26);
            this.N1MMBut.TabIndex = 2;
            this.N1MMBut.Text = "N1MM";
            this.N1MMBut.UseVisualStyleBackColor = true;
            this.N1MMBut.Click += new System.EventHandler(this.N1MMBut_Click);
            // 
            // UseModBut
            // 
            this.UseModBut.Location = new System.Drawing.Point(154, 5);
            this.UseModBut.Name = "UseModBut";
            this.UseModBut.Size = new System.Drawing.Size(90, 26);
            this.UseModBut.TabIndex = 3;
            this.UseModBut.Text = "Use Modified";
            this.UseModBut.UseVisualStyleBackColor = true;
            this.UseModBut.Click += new System.EventHandler(this.UseModBut_Click);
            // 
            // CreateReport
            // 
            this.CreateReport.Location = new System.Drawing.Point(248, 5);
            this.CreateReport.Name = "CreateReport";
            this.CreateReport.Size = new System.Drawing.Size(95, 26);
            this.CreateReport.TabIndex = 4;
            this.CreateReport.Text = "Create Report";
            this.CreateReport.UseVisualStyleBackColor = true;
            this.CreateReport.Click += new System.EventHandler(this.CreateReport_Clicked);
            // 
            // DisplayReport
            // 
            this.DisplayReport.Location = new System.Drawing.Point(347, 5);
            this.DisplayReport.Name = "DisplayReport";
            this.DisplayReport.Size = new System.Drawing.Size(95, 26);
            this.DisplayReport.TabIndex = 5;
            this.DisplayReport.Text = "Display Report";
            this.DisplayReport.UseVisualStyleBackColor = true;
            this.DisplayReport.Click += new System.EventHandler(this.DisplayReport_Clicked);
            // 
            // LockBox
            // 
            this.LockBox.Location = new System.Drawing.Point(450, 9);
            this.LockBox.Name = "LockBox";
            this.LockBox.Size = new System.Drawing.Size(85, 20);
            this.LockBox.TabIndex = 6;
            this.LockBox.Text = "Lock Size";
            this.LockBox.UseVisualStyleBackColor = true;
            this.LockBox.CheckedChanged += new System.EventHandler(this.LockBox_CheckedChanged);
            // 
            // recentBox
            // 
            this.recentBox.Location = new System.Drawing.Point(537, 9);
            this.recentBox.Name = "recentBox";
            this.recentBox.Size = new System.Drawing.Size(95, 20);
            this.recentBox.TabIndex = 7;
            this.recentBox.Text = "Recent Only";
            this.recentBox.UseVisualStyleBackColor = true;
            this.recentBox.CheckedChanged += new System.EventHandler(this.recentBox_CheckedChanged);
            // 
            // excludeBox
            // 
            this.excludeBox.Location = new System.Drawing.Point(634, 9);
            this.excludeBox.Name = "excludeBox";
            this.excludeBox.Size = new System.Drawing.Size(80, 20);
            this.excludeBox.TabIndex = 8;
            this.excludeBox.Text = "Exclude";
            this.excludeBox.UseVisualStyleBackColor = true;
            this.excludeBox.CheckedChanged += new System.EventHandler(this.excludeBox_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(716, 7);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(140, 21);
            this.comboBox1.TabIndex = 9;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Fixed Station",
            "Fixed / OnBreak",
            "Rover OnSite",
            "Rvr OnSite/OnBreak",
            "Rover Traveling",
            "Rover Problem"});
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // callBox
            // 
            this.callBox.Location = new System.Drawing.Point(862, 8);
            this.callBox.Name = "callBox";
            this.callBox.Size = new System.Drawing.Size(70, 20);
            this.callBox.TabIndex = 10;
            this.callBox.Text = "Call";
            this.callBox.Click += new System.EventHandler(this.callBox_Clicked);
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(936, 5);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(58, 26);
            this.searchButton.TabIndex = 11;
            this.searchButton.Text = "Search";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // myCallBox
            // 
            this.myCallBox.Location = new System.Drawing.Point(6, 37);
            this.myCallBox.Name = "myCallBox";
            this.myCallBox.Size = new System.Drawing.Size(100, 20);
            this.myCallBox.TabIndex = 12;
            this.myCallBox.ReadOnly = true;
            this.myCallBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(112, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "My Grid";
            this.label1.AutoSize = true;
            // 
            // myGrid
            // 
            this.myGrid.Location = new System.Drawing.Point(166, 37);
            this.myGrid.Name = "myGrid";
            this.myGrid.Size = new System.Drawing.Size(80, 20);
            this.myGrid.TabIndex = 14;
            this.myGrid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // myFreq1Box
            // 
            this.myFreq1Box.Location = new System.Drawing.Point(256, 37);
            this.myFreq1Box.Name = "myFreq1Box";
            this.myFreq1Box.Size = new System.Drawing.Size(80, 20);
            this.myFreq1Box.TabIndex = 15;
            this.myFreq1Box.ReadOnly = true;
            // 
            // timeFreq1Box
            // 
            this.timeFreq1Box.Location = new System.Drawing.Point(340, 37);
            this.timeFreq1Box.Name = "timeFreq1Box";
            this.timeFreq1Box.Size = new System.Drawing.Size(70, 20);
            this.timeFreq1Box.TabIndex = 16;
            this.timeFreq1Box.ReadOnly = true;
            // 
            // myFreq2Box
            // 
            this.myFreq2Box.Location = new System.Drawing.Point(416, 37);
            this.myFreq2Box.Name = "myFreq2Box";
            this.myFreq2Box.Size = new System.Drawing.Size(80, 20);
            this.myFreq2Box.TabIndex = 17;
            this.myFreq2Box.ReadOnly = true;
            // 
            // timeFreq2Box
            // 
            this.timeFreq2Box.Location = new System.Drawing.Point(500, 37);
            this.timeFreq2Box.Name = "timeFreq2Box";
            this.timeFreq2Box.Size = new System.Drawing.Size(70, 20);
            this.timeFreq2Box.TabIndex = 18;
            this.timeFreq2Box.ReadOnly = true;
            // 
            // sndManSpot
            // 
            this.sndManSpot.Location = new System.Drawing.Point(580, 39);
            this.sndManSpot.Name = "sndManSpot";
            this.sndManSpot.Size = new System.Drawing.Size(125, 20);
            this.sndManSpot.TabIndex = 19;
            this.sndManSpot.Text = "Send Manual Spot";
            this.sndManSpot.UseVisualStyleBackColor = true;
            this.sndManSpot.CheckedChanged += new System.EventHandler(this.sndManSpot_CheckedChanged);
            // 
            // freq1But
            // 
            this.freq1But.Location = new System.Drawing.Point(708, 39);
            this.freq1But.Name = "freq1But";
            this.freq1But.Size = new System.Drawing.Size(60, 20);
            this.freq1But.TabIndex = 20;
            this.freq1But.Text = "Rad 1";
            this.freq1But.UseVisualStyleBackColor = true;
            this.freq1But.CheckedChanged += new System.EventHandler(this.freq1But_CheckedChanged);
            // 
            // freq1Box
            // 
            this.freq1Box.Location = new System.Drawing.Point(770, 37);
            this.freq1Box.Name = "freq1Box";
            this.freq1Box.Size = new System.Drawing.Size(80, 20);
            this.freq1Box.TabIndex = 21;
            // 
            // freq2But
            // 
            this.freq2But.Location = new System.Drawing.Point(856, 39);
            this.freq2But.Name = "freq2But";
            this.freq2But.Size = new System.Drawing.Size(60, 20);
            this.freq2But.TabIndex = 22;
            this.freq2But.Text = "Rad 2";
            this.freq2But.UseVisualStyleBackColor = true;
            this.freq2But.CheckedChanged += new System.EventHandler(this.freq2But_CheckedChanged);
            // 
            // freq2Box
            // 
            this.freq2Box.Location = new System.Drawing.Point(916, 37);
            this.freq2Box.Name = "freq2Box";
            this.freq2Box.Size = new System.Drawing.Size(78, 20);
            this.freq2Box.TabIndex = 23;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.callDataGridViewTextBoxColumn,
            this.gridDataGridViewTextBoxColumn,
            this.azimuthColumn,
            this.pointsleftDataGridViewTextBoxColumn,
            this.freq1aDataGridViewTextBoxColumn,
            this.freq2aDataGridViewTextBoxColumn,
            this.b50DataGridViewTextBoxColumn,
            this.b144DataGridViewTextBoxColumn,
            this.b222DataGridViewTextBoxColumn,
            this.b432DataGridViewTextBoxColumn,
            this.b903DataGridViewTextBoxColumn,
            this.b1296DataGridViewTextBoxColumn,
            this.b2GDataGridViewTextBoxColumn,
            this.b3GDataGridViewTextBoxColumn,
            this.b5GDataGridViewTextBoxColumn,
            this.b10GDataGridViewTextBoxColumn,
            this.b24GDataGridViewTextBoxColumn,
            this.lightDataGridViewTextBoxColumn,
            this.commentsDataGridViewTextBoxColumn,
            this.ageDataGridViewTextBoxColumn,
            this.radionrDataGridViewTextBoxColumn,
            this.onsiteDataGridViewTextBoxColumn,
            this.maxpointsDataGridViewTextBoxColumn,
            this.ispackrat,
            this.roverGrid,
            this.onBreak,
            this.distance,
            this.reverseAzimuth,
            this.Extra});
            this.dataGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.Location = new System.Drawing.Point(0, 64);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(1000, 632);
            this.dataGridView1.TabIndex = 24;
            // 
            // callDataGridViewTextBoxColumn
            // 
            this.callDataGridViewTextBoxColumn.DataPropertyName = "Call";
            this.callDataGridViewTextBoxColumn.HeaderText = "Call";
            this.callDataGridViewTextBoxColumn.Name = "callDataGridViewTextBoxColumn";
            this.callDataGridViewTextBoxColumn.ReadOnly = true;
            this.callDataGridViewTextBoxColumn.Width = 110;
            // 
            // gridDataGridViewTextBoxColumn
            // 
            this.gridDataGridViewTextBoxColumn.DataPropertyName = "grid";
            this.gridDataGridViewTextBoxColumn.HeaderText = "Grid";
            this.gridDataGridViewTextBoxColumn.Name = "gridDataGridViewTextBoxColumn";
            this.gridDataGridViewTextBoxColumn.ReadOnly = true;
            this.gridDataGridViewTextBoxColumn.Width = 70;
            // 
            // azimuthColumn
            // 
            this.azimuthColumn.DataPropertyName = "azimuth";
            this.azimuthColumn.DefaultCellStyle.Format = "F0";
            this.azimuthColumn.HeaderText = "Azimuth";
            this.azimuthColumn.Name = "azimuthColumn";
            this.azimuthColumn.ReadOnly = true;
            this.azimuthColumn.Width = 65;
            // 
            // pointsleftDataGridViewTextBoxColumn
            // 
            this.pointsleftDataGridViewTextBoxColumn.DataPropertyName = "pointsleft";
            this.pointsleftDataGridViewTextBoxColumn.HeaderText = "Points";
            this.pointsleftDataGridViewTextBoxColumn.Name = "pointsleftDataGridViewTextBoxColumn";
            this.pointsleftDataGridViewTextBoxColumn.ReadOnly = true;
            this.pointsleftDataGridViewTextBoxColumn.Width = 55;
            // 
            // freq1aDataGridViewTextBoxColumn
            // 
            this.freq1aDataGridViewTextBoxColumn.DataPropertyName = "freq1a";
            this.freq1aDataGridViewTextBoxColumn.HeaderText = "Freq 1";
            this.freq1aDataGridViewTextBoxColumn.Name = "freq1aDataGridViewTextBoxColumn";
            this.freq1aDataGridViewTextBoxColumn.ReadOnly = true;
            this.freq1aDataGridViewTextBoxColumn.Width = 70;
            // 
            // freq2aDataGridViewTextBoxColumn
            // 
            this.freq2aDataGridViewTextBoxColumn.DataPropertyName = "freq2a";
            this.freq2aDataGridViewTextBoxColumn.HeaderText = "Freq 2";
            this.freq2aDataGridViewTextBoxColumn.Name = "freq2aDataGridViewTextBoxColumn";
            this.freq2aDataGridViewTextBoxColumn.ReadOnly = true;
            this.freq2aDataGridViewTextBoxColumn.Width = 70;
            // 
            // b50DataGridViewTextBoxColumn
            // 
            this.b50DataGridViewTextBoxColumn.DataPropertyName = "B50";
            this.b50DataGridViewTextBoxColumn.HeaderText = "50";
            this.b50DataGridViewTextBoxColumn.Name = "b50DataGridViewTextBoxColumn";
            this.b50DataGridViewTextBoxColumn.ReadOnly = true;
            this.b50DataGridViewTextBoxColumn.CellTemplate.ValueType = typeof(System.DateTime);
            this.b50DataGridViewTextBoxColumn.Width = 45;
            // 
            // b144DataGridViewTextBoxColumn
            // 
            this.b144DataGridViewTextBoxColumn.DataPropertyName = "B144";
            this.b144DataGridViewTextBoxColumn.HeaderText = "144";
            this.b144DataGridViewTextBoxColumn.Name = "b144DataGridViewTextBoxColumn";
            this.b144DataGridViewTextBoxColumn.ReadOnly = true;
            this.b144DataGridViewTextBoxColumn.CellTemplate.ValueType = typeof(System.DateTime);
            this.b144DataGridViewTextBoxColumn.Width = 45;
            // 
            // b222DataGridViewTextBoxColumn
            // 
            this.b222DataGridViewTextBoxColumn.DataPropertyName = "B222";
            this.b222DataGridViewTextBoxColumn.HeaderText = "222";
            this.b222DataGridViewTextBoxColumn.Name = "b222DataGridViewTextBoxColumn";
            this.b222DataGridViewTextBoxColumn.ReadOnly = true;
            this.b222DataGridViewTextBoxColumn.CellTemplate.ValueType = typeof(System.DateTime);
            this.b222DataGridViewTextBoxColumn.Width = 45;
            // 
            // b432DataGridViewTextBoxColumn
            // 
            this.b432DataGridViewTextBoxColumn.DataPropertyName = "B432";
            this.b432DataGridViewTextBoxColumn.HeaderText = "432";
            this.b432DataGridViewTextBoxColumn.Name = "b432DataGridViewTextBoxColumn";
            this.b432DataGridViewTextBoxColumn.ReadOnly = true;
            this.b432DataGridViewTextBoxColumn.CellTemplate.ValueType = typeof(System.DateTime);
            this.b432DataGridViewTextBoxColumn.Width = 45;
            // 
            // b903DataGridViewTextBoxColumn
            // 
            this.b903DataGridViewTextBoxColumn.DataPropertyName = "B903";
            this.b903DataGridViewTextBoxColumn.HeaderText = "903";
            this.b903DataGridViewTextBoxColumn.Name = "b903DataGridViewTextBoxColumn";
            this.b903DataGridViewTextBoxColumn.ReadOnly = true;
            this.b903DataGridViewTextBoxColumn.CellTemplate.ValueType = typeof(System.DateTime);
            this.b903DataGridViewTextBoxColumn.Width = 45;
            // 
            // b1296DataGridViewTextBoxColumn
            // 
            this.b1296DataGridViewTextBoxColumn.DataPropertyName = "B1296";
            this.b1296DataGridViewTextBoxColumn.HeaderText = "1296";
            this.b1296DataGridViewTextBoxColumn.Name = "b1296DataGridViewTextBoxColumn";
            this.b1296DataGridViewTextBoxColumn.ReadOnly = true;
            this.b1296DataGridViewTextBoxColumn.CellTemplate.ValueType = typeof(System.DateTime);
            this.b1296DataGridViewTextBoxColumn.Width = 45;
            // 
            // b2GDataGridViewTextBoxColumn
            // 
            this.b2GDataGridViewTextBoxColumn.DataPropertyName = "B2G";
            this.b2GDataGridViewTextBoxColumn.HeaderText = "2G";
            this.b2GDataGridViewTextBoxColumn.Name = "b2GDataGridViewTextBoxColumn";
            this.b2GDataGridViewTextBoxColumn.ReadOnly = true;
            this.b2GDataGridViewTextBoxColumn.CellTemplate.ValueType = typeof(System.DateTime);
            this.b2GDataGridViewTextBoxColumn.Width = 45;
            // 
            // b3GDataGridViewTextBoxColumn
            // 
            this.b3GDataGridViewTextBoxColumn.DataPropertyName = "B3G";
            this.b3GDataGridViewTextBoxColumn.HeaderText = "3G";
            this.b3GDataGridViewTextBoxColumn.Name = "b3GDataGridViewTextBoxColumn";
            this.b3GDataGridViewTextBoxColumn.ReadOnly = true;
            this.b3GDataGridViewTextBoxColumn.CellTemplate.ValueType = typeof(System.DateTime);
            this.b3GDataGridViewTextBoxColumn.Width = 45;
            // 
            // b5GDataGridViewTextBoxColumn
            // 
            this.b5GDataGridViewTextBoxColumn.DataPropertyName = "B5G";
            this.b5GDataGridViewTextBoxColumn.HeaderText = "5G";
            this.b5GDataGridViewTextBoxColumn.Name = "b5GDataGridViewTextBoxColumn";
            this.b5GDataGridViewTextBoxColumn.ReadOnly = true;
            this.b5GDataGridViewTextBoxColumn.CellTemplate.ValueType = typeof(System.DateTime);
            this.b5GDataGridViewTextBoxColumn.Width = 45;
            // 
            // b10GDataGridViewTextBoxColumn
            // 
            this.b10GDataGridViewTextBoxColumn.DataPropertyName = "B10G";
            this.b10GDataGridViewTextBoxColumn.HeaderText = "10G";
            this.b10GDataGridViewTextBoxColumn.Name = "b10GDataGridViewTextBoxColumn";
            this.b10GDataGridViewTextBoxColumn.ReadOnly = true;
            this.b10GDataGridViewTextBoxColumn.CellTemplate.ValueType = typeof(System.DateTime);
            this.b10GDataGridViewTextBoxColumn.Width = 45;
            // 
            // b24GDataGridViewTextBoxColumn
            // 
            this.b24GDataGridViewTextBoxColumn.DataPropertyName = "B24G";
            this.b24GDataGridViewTextBoxColumn.HeaderText = "24G";
            this.b24GDataGridViewTextBoxColumn.Name = "b24GDataGridViewTextBoxColumn";
            this.b24GDataGridViewTextBoxColumn.ReadOnly = true;
            this.b24GDataGridViewTextBoxColumn.CellTemplate.ValueType = typeof(System.DateTime);
            this.b24GDataGridViewTextBoxColumn.Width = 45;
            // 
            // lightDataGridViewTextBoxColumn
            // 
            this.lightDataGridViewTextBoxColumn.DataPropertyName = "light";
            this.lightDataGridViewTextBoxColumn.HeaderText = "Light";
            this.lightDataGridViewTextBoxColumn.Name = "lightDataGridViewTextBoxColumn";
            this.lightDataGridViewTextBoxColumn.ReadOnly = true;
            this.lightDataGridViewTextBoxColumn.CellTemplate.ValueType = typeof(System.DateTime);
            this.lightDataGridViewTextBoxColumn.Width = 45;
            // 
            // commentsDataGridViewTextBoxColumn
            // 
            this.commentsDataGridViewTextBoxColumn.DataPropertyName = "comments";
            this.commentsDataGridViewTextBoxColumn.HeaderText = "Comments";
            this.commentsDataGridViewTextBoxColumn.Name = "commentsDataGridViewTextBoxColumn";
            this.commentsDataGridViewTextBoxColumn.ReadOnly = true;
            this.commentsDataGridViewTextBoxColumn.Visible = false;
            this.commentsDataGridViewTextBoxColumn.Width = 100;
            // 
            // ageDataGridViewTextBoxColumn
            // 
            this.ageDataGridViewTextBoxColumn.DataPropertyName = "age";
            this.ageDataGridViewTextBoxColumn.HeaderText = "Age";
            this.ageDataGridViewTextBoxColumn.Name = "ageDataGridViewTextBoxColumn";
            this.ageDataGridViewTextBoxColumn.ReadOnly = true;
            this.ageDataGridViewTextBoxColumn.Visible = false;
            this.ageDataGridViewTextBoxColumn.Width = 50;
            // 
            // radionrDataGridViewTextBoxColumn
            // 
            this.radionrDataGridViewTextBoxColumn.DataPropertyName = "radionr";
            this.radionrDataGridViewTextBoxColumn.HeaderText = "Radio";
            this.radionrDataGridViewTextBoxColumn.Name = "radionrDataGridViewTextBoxColumn";
            this.radionrDataGridViewTextBoxColumn.ReadOnly = true;
            this.radionrDataGridViewTextBoxColumn.Visible = false;
            this.radionrDataGridViewTextBoxColumn.Width = 50;
            // 
            // onsiteDataGridViewTextBoxColumn
            // 
            this.onsiteDataGridViewTextBoxColumn.DataPropertyName = "onsite";
            this.onsiteDataGridViewTextBoxColumn.HeaderText = "On Site";
            this.onsiteDataGridViewTextBoxColumn.Name = "onsiteDataGridViewTextBoxColumn";
            this.onsiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.onsiteDataGridViewTextBoxColumn.Visible = false;
            this.onsiteDataGridViewTextBoxColumn.Width = 50;
            // 
            // maxpointsDataGridViewTextBoxColumn
            // 
            this.maxpointsDataGridViewTextBoxColumn.DataPropertyName = "maxpoints";
            this.maxpointsDataGridViewTextBoxColumn.HeaderText = "Max Points";
            this.maxpointsDataGridViewTextBoxColumn.Name = "maxpointsDataGridViewTextBoxColumn";
            this.maxpointsDataGridViewTextBoxColumn.ReadOnly = true;
            this.maxpointsDataGridViewTextBoxColumn.Visible = false;
            this.maxpointsDataGridViewTextBoxColumn.Width = 50;
            // 
            // ispackrat
            // 
            this.ispackrat.DataPropertyName = "ispackrat";
            this.ispackrat.HeaderText = "PackRat";
            this.ispackrat.Name = "ispackrat";
            this.ispackrat.ReadOnly = true;
            this.ispackrat.Visible = false;
            this.ispackrat.Width = 50;
            // 
            // roverGrid
            // 
            this.roverGrid.DataPropertyName = "roverGrid";
            this.roverGrid.HeaderText = "Rover Grid";
            this.roverGrid.Name = "roverGrid";
            this.roverGrid.ReadOnly = true;
            this.roverGrid.Visible = false;
            this.roverGrid.Width = 60;
            // 
            // onBreak
            // 
            this.onBreak.DataPropertyName = "onBreak";
            this.onBreak.HeaderText = "On Break";
            this.onBreak.Name = "onBreak";
            this.onBreak.ReadOnly = true;
            this.onBreak.Visible = false;
            this.onBreak.Width = 50;
            // 
            // distance
            // 
            this.distance.DataPropertyName = "distance";
            this.distance.HeaderText = "Distance";
            this.distance.Name = "distance";
            this.distance.ReadOnly = true;
            this.distance.Visible = false;
            this.distance.Width = 60;
            // 
            // reverseAzimuth
            // 
            this.reverseAzimuth.DataPropertyName = "reverseAzimuth";
            this.reverseAzimuth.HeaderText = "Reverse Azimuth";
            this.reverseAzimuth.Name = "reverseAzimuth";
            this.reverseAzimuth.ReadOnly = true;
            this.reverseAzimuth.Visible = false;
            this.reverseAzimuth.Width = 60;
            // 
            // Extra
            // 
            this.Extra.DataPropertyName = "roverStatus";
            this.Extra.HeaderText = "Extra";
            this.Extra.Name = "Extra";
            this.Extra.ReadOnly = true;
            this.Extra.Visible = false;
            this.Extra.Width = 60;
            // 
            // packRatsBindingSource
            // 
            this.packRatsBindingSource.DataSource = typeof(PackRatFinder.PackRats);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.freq2Box);
            this.Controls.Add(this.freq2But);
            this.Controls.Add(this.freq1Box);
            this.Controls.Add(this.freq1But);
            this.Controls.Add(this.sndManSpot);
            this.Controls.Add(this.timeFreq2Box);
            this.Controls.Add(this.myFreq2Box);
            this.Controls.Add(this.timeFreq1Box);
            this.Controls.Add(this.myFreq1Box);
            this.Controls.Add(this.myGrid);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.myCallBox);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.callBox);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.excludeBox);
            this.Controls.Add(this.recentBox);
            this.Controls.Add(this.LockBox);
            this.Controls.Add(this.DisplayReport);
            this.Controls.Add(this.CreateReport);
            this.Controls.Add(this.UseModBut);
            this.Controls.Add(this.N1MMBut);
            this.Controls.Add(this.SetupBut);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PackRatFinder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.packRatsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
