namespace MC
{
    partial class Form1
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.lstNotes = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.mediaSlider1 = new MediaSlider.MediaSlider();
            this.customControl11 = new MyCustomControl.CustomControl1();
            this.MPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.ibtnLeft = new Andy.UI.ImageButton();
            this.ibtnRight = new Andy.UI.ImageButton();
            this.btnDelete = new Andy.UI.ImageButton();
            this.btnEdit = new Andy.UI.ImageButton();
            this.btnSettings = new Andy.UI.ImageButton();
            this.ibtnSpdIncrease = new Andy.UI.ImageButton();
            this.ibtnSpdDecrease = new Andy.UI.ImageButton();
            this.ibtnEmail = new Andy.UI.ImageButton();
            this.ibtnTrim = new Andy.UI.ImageButton();
            this.ibtnStop = new Andy.UI.ImageButton();
            this.ibtnPlay = new Andy.UI.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.MPlayer)).BeginInit();
            this.SuspendLayout();
            // 
            // lstNotes
            // 
            this.lstNotes.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lstNotes.BackColor = System.Drawing.Color.Black;
            this.lstNotes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lstNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstNotes.ForeColor = System.Drawing.SystemColors.Window;
            this.lstNotes.FullRowSelect = true;
            this.lstNotes.GridLines = true;
            this.lstNotes.HideSelection = false;
            this.lstNotes.Location = new System.Drawing.Point(526, 260);
            this.lstNotes.Name = "lstNotes";
            this.lstNotes.ShowItemToolTips = true;
            this.lstNotes.Size = new System.Drawing.Size(135, 36);
            this.lstNotes.TabIndex = 15;
            this.lstNotes.UseCompatibleStateImageBehavior = false;
            this.lstNotes.View = System.Windows.Forms.View.Details;
            this.lstNotes.Visible = false;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "DateTime";
            this.columnHeader1.Width = 117;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Category";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Note";
            this.columnHeader3.Width = 113;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(503, 247);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Notes Section";
            this.label2.Visible = false;
            // 
            // mediaSlider1
            // 
            this.mediaSlider1.Animated = false;
            this.mediaSlider1.AnimationSize = 0.2F;
            this.mediaSlider1.AnimationSpeed = MediaSlider.MediaSlider.AnimateSpeed.High;
            this.mediaSlider1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mediaSlider1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mediaSlider1.BackColor = System.Drawing.Color.Black;
            this.mediaSlider1.BackGroundImage = null;
            this.mediaSlider1.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.mediaSlider1.ButtonBorderColor = System.Drawing.Color.Black;
            this.mediaSlider1.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mediaSlider1.ButtonCornerRadius = ((uint)(6u));
            this.mediaSlider1.ButtonSize = new System.Drawing.Size(20, 10);
            this.mediaSlider1.ButtonStyle = MediaSlider.MediaSlider.ButtonType.Round;
            this.mediaSlider1.ContextMenuStrip = null;
            this.mediaSlider1.LargeChange = 2;
            this.mediaSlider1.Location = new System.Drawing.Point(407, 219);
            this.mediaSlider1.Margin = new System.Windows.Forms.Padding(0);
            this.mediaSlider1.Maximum = 10;
            this.mediaSlider1.Minimum = 0;
            this.mediaSlider1.Name = "mediaSlider1";
            this.mediaSlider1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mediaSlider1.ShowButtonOnHover = false;
            this.mediaSlider1.Size = new System.Drawing.Size(93, 45);
            this.mediaSlider1.SliderFlyOut = MediaSlider.MediaSlider.FlyOutStyle.None;
            this.mediaSlider1.SmallChange = 1;
            this.mediaSlider1.SmoothScrolling = true;
            this.mediaSlider1.TabIndex = 31;
            this.mediaSlider1.TickColor = System.Drawing.Color.DarkGray;
            this.mediaSlider1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mediaSlider1.TickType = MediaSlider.MediaSlider.TickMode.None;
            this.mediaSlider1.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mediaSlider1.TrackDepth = 4;
            this.mediaSlider1.TrackFillColor = System.Drawing.Color.Transparent;
            this.mediaSlider1.TrackProgressColor = System.Drawing.Color.RoyalBlue;
            this.mediaSlider1.TrackShadow = true;
            this.mediaSlider1.TrackShadowColor = System.Drawing.Color.DarkGray;
            this.mediaSlider1.TrackStyle = MediaSlider.MediaSlider.TrackType.Line;
            this.mediaSlider1.Value = 0;
            this.mediaSlider1.ValueChanged += new MediaSlider.MediaSlider.ValueChangedDelegate(this.mediaSlider1_ValueChanged);
            // 
            // customControl11
            // 
            this.customControl11.AutoScroll = true;
            this.customControl11.AutoScrollTimeLine = false;
            this.customControl11.BackColor = System.Drawing.Color.Transparent;
            this.customControl11.CuttingWindowSize = 5;
            this.customControl11.Location = new System.Drawing.Point(41, 41);
            this.customControl11.Name = "customControl11";
            this.customControl11.NoteForeColor = System.Drawing.Color.White;
            this.customControl11.PixelsPerSecond = 10;
            this.customControl11.RulerForeColor = System.Drawing.Color.WhiteSmoke;
            this.customControl11.SamplesPerPixel = 128;
            this.customControl11.Size = new System.Drawing.Size(608, 171);
            this.customControl11.SliderForeColor = System.Drawing.Color.Red;
            this.customControl11.SliderPosition = 0;
            this.customControl11.SpectrumForeColor = System.Drawing.Color.Green;
            this.customControl11.StartPosition = ((long)(0));
            this.customControl11.TabIndex = 7;
            this.customControl11.Text = "customControl11";
            this.customControl11.TimeDuration = System.TimeSpan.Parse("00:01:00");
            this.customControl11.WaveStream = null;
            this.customControl11.WindowForeColor = System.Drawing.Color.Orange;
            this.customControl11.SliderPositionChanged += new System.EventHandler(this.customControl11_SliderPositionChanged);
            this.customControl11.MarkerStateChanged += new System.EventHandler(this.customControl11_MarkerStateChanged);
            this.customControl11.PlayMarker += new System.EventHandler(this.customControl11_PlayMarker);
            this.customControl11.NoMarkers += new System.EventHandler(this.customControl11_NoMarkers);
            this.customControl11.NoteAdded += new System.EventHandler(this.customControl11_NoteAdded);
            this.customControl11.NoteRemoved += new System.EventHandler(this.customControl11_NoteRemoved);
            this.customControl11.NoteLabelChanged += new System.EventHandler(this.customControl11_NoteLabelChanged);
            // 
            // MPlayer
            // 
            this.MPlayer.Enabled = true;
            this.MPlayer.Location = new System.Drawing.Point(155, 99);
            this.MPlayer.Name = "MPlayer";
            this.MPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("MPlayer.OcxState")));
            this.MPlayer.Size = new System.Drawing.Size(0, 0);
            this.MPlayer.TabIndex = 24;
            this.MPlayer.Visible = false;
            this.MPlayer.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.MPlayer_PlayStateChange);
            // 
            // ibtnLeft
            // 
            this.ibtnLeft.BackColor = System.Drawing.Color.Transparent;
            this.ibtnLeft.DisabledImage = MC.Properties.Resources.MoveLeft_disable;
            this.ibtnLeft.HoverImage = MC.Properties.Resources.MoveLeft_hover;
            this.ibtnLeft.Location = new System.Drawing.Point(11, 118);
            this.ibtnLeft.Name = "ibtnLeft";
            this.ibtnLeft.NormalImage = MC.Properties.Resources.MoveLeft_normal;
            this.ibtnLeft.PushedImage = MC.Properties.Resources.MoveLeft_pressed;
            this.ibtnLeft.Size = new System.Drawing.Size(24, 24);
            this.ibtnLeft.TabIndex = 33;
            this.ibtnLeft.Text = "imageButton4";
            this.ibtnLeft.Click += new System.EventHandler(this.ibtnLeft_Click);
            this.ibtnLeft.DoubleClick += new System.EventHandler(this.ibtnLeft_Click);
            this.ibtnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ibtnLeft_MouseDown);
            this.ibtnLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ibtnRight_MouseUp);
            // 
            // ibtnRight
            // 
            this.ibtnRight.BackColor = System.Drawing.Color.Transparent;
            this.ibtnRight.DisabledImage = MC.Properties.Resources.MoveRight_disable;
            this.ibtnRight.HoverImage = MC.Properties.Resources.MoveRight_hover;
            this.ibtnRight.Location = new System.Drawing.Point(655, 118);
            this.ibtnRight.Name = "ibtnRight";
            this.ibtnRight.NormalImage = MC.Properties.Resources.MoveRight_normal;
            this.ibtnRight.PushedImage = MC.Properties.Resources.MoveRight_pressed;
            this.ibtnRight.Size = new System.Drawing.Size(24, 24);
            this.ibtnRight.TabIndex = 32;
            this.ibtnRight.Text = "imageButton4";
            this.ibtnRight.Click += new System.EventHandler(this.ibtnRight_Click);
            this.ibtnRight.DoubleClick += new System.EventHandler(this.ibtnRight_Click);
            this.ibtnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ibtnRight_MouseDown);
            this.ibtnRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ibtnRight_MouseUp);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.DisabledImage = MC.Properties.Resources.Delete_disable;
            this.btnDelete.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.HoverImage")));
            this.btnDelete.Location = new System.Drawing.Point(583, 247);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormalImage = MC.Properties.Resources.Delete_normal;
            this.btnDelete.PushedImage = MC.Properties.Resources.Delete_pressed;
            this.btnDelete.Size = new System.Drawing.Size(36, 36);
            this.btnDelete.TabIndex = 30;
            this.btnDelete.Text = "imageButton4";
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.DisabledImage = MC.Properties.Resources.Edit_disable;
            this.btnEdit.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.HoverImage")));
            this.btnEdit.Location = new System.Drawing.Point(655, 218);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.NormalImage = MC.Properties.Resources.Edit_normal;
            this.btnEdit.PushedImage = MC.Properties.Resources.Edit_pressed;
            this.btnEdit.Size = new System.Drawing.Size(36, 36);
            this.btnEdit.TabIndex = 29;
            this.btnEdit.Text = "imageButton4";
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.DisabledImage = MC.Properties.Resources.Settings_disable;
            this.btnSettings.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnSettings.HoverImage")));
            this.btnSettings.Location = new System.Drawing.Point(625, 247);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.NormalImage = MC.Properties.Resources.Settiings_normal;
            this.btnSettings.PushedImage = MC.Properties.Resources.Settings_pressed;
            this.btnSettings.Size = new System.Drawing.Size(36, 36);
            this.btnSettings.TabIndex = 28;
            this.btnSettings.Text = "imageButton4";
            this.btnSettings.Visible = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // ibtnSpdIncrease
            // 
            this.ibtnSpdIncrease.BackColor = System.Drawing.Color.Transparent;
            this.ibtnSpdIncrease.DisabledImage = MC.Properties.Resources.Increase_disable;
            this.ibtnSpdIncrease.HoverImage = ((System.Drawing.Image)(resources.GetObject("ibtnSpdIncrease.HoverImage")));
            this.ibtnSpdIncrease.Location = new System.Drawing.Point(363, 224);
            this.ibtnSpdIncrease.Name = "ibtnSpdIncrease";
            this.ibtnSpdIncrease.NormalImage = MC.Properties.Resources.Increase_normal;
            this.ibtnSpdIncrease.PushedImage = MC.Properties.Resources.Increase_pressed;
            this.ibtnSpdIncrease.Size = new System.Drawing.Size(36, 36);
            this.ibtnSpdIncrease.TabIndex = 22;
            this.ibtnSpdIncrease.Text = "imageButton4";
            this.ibtnSpdIncrease.Click += new System.EventHandler(this.ibtnSpdIncrease_Click);
            // 
            // ibtnSpdDecrease
            // 
            this.ibtnSpdDecrease.BackColor = System.Drawing.Color.Transparent;
            this.ibtnSpdDecrease.DisabledImage = MC.Properties.Resources.Decrease_disable;
            this.ibtnSpdDecrease.HoverImage = ((System.Drawing.Image)(resources.GetObject("ibtnSpdDecrease.HoverImage")));
            this.ibtnSpdDecrease.Location = new System.Drawing.Point(312, 224);
            this.ibtnSpdDecrease.Name = "ibtnSpdDecrease";
            this.ibtnSpdDecrease.NormalImage = MC.Properties.Resources.Decrease_normal;
            this.ibtnSpdDecrease.PushedImage = MC.Properties.Resources.Decrease_pressed;
            this.ibtnSpdDecrease.Size = new System.Drawing.Size(36, 36);
            this.ibtnSpdDecrease.TabIndex = 21;
            this.ibtnSpdDecrease.Text = "imageButton4";
            this.ibtnSpdDecrease.Click += new System.EventHandler(this.ibtnSpdDecrease_Click);
            // 
            // ibtnEmail
            // 
            this.ibtnEmail.BackColor = System.Drawing.Color.Transparent;
            this.ibtnEmail.DisabledImage = MC.Properties.Resources.Save_2;
            this.ibtnEmail.HoverImage = MC.Properties.Resources.Save_1;
            this.ibtnEmail.Location = new System.Drawing.Point(218, 224);
            this.ibtnEmail.Name = "ibtnEmail";
            this.ibtnEmail.NormalImage = MC.Properties.Resources.Save_2;
            this.ibtnEmail.PushedImage = MC.Properties.Resources.Save_2;
            this.ibtnEmail.Size = new System.Drawing.Size(36, 36);
            this.ibtnEmail.TabIndex = 19;
            this.ibtnEmail.Text = "imageButton3";
            this.ibtnEmail.Click += new System.EventHandler(this.ibtnEmail_Click);
            // 
            // ibtnTrim
            // 
            this.ibtnTrim.BackColor = System.Drawing.Color.Transparent;
            this.ibtnTrim.DisabledImage = MC.Properties.Resources.Trim_disable;
            this.ibtnTrim.HoverImage = ((System.Drawing.Image)(resources.GetObject("ibtnTrim.HoverImage")));
            this.ibtnTrim.Location = new System.Drawing.Point(260, 224);
            this.ibtnTrim.Name = "ibtnTrim";
            this.ibtnTrim.NormalImage = MC.Properties.Resources.Trim_normal;
            this.ibtnTrim.PushedImage = MC.Properties.Resources.Trim_pressed;
            this.ibtnTrim.Size = new System.Drawing.Size(36, 36);
            this.ibtnTrim.TabIndex = 12;
            this.ibtnTrim.Text = "imageButton4";
            this.ibtnTrim.Click += new System.EventHandler(this.ibtnTrim_Click);
            // 
            // ibtnStop
            // 
            this.ibtnStop.BackColor = System.Drawing.Color.Transparent;
            this.ibtnStop.DisabledImage = ((System.Drawing.Image)(resources.GetObject("ibtnStop.DisabledImage")));
            this.ibtnStop.HoverImage = ((System.Drawing.Image)(resources.GetObject("ibtnStop.HoverImage")));
            this.ibtnStop.Location = new System.Drawing.Point(176, 224);
            this.ibtnStop.Name = "ibtnStop";
            this.ibtnStop.NormalImage = ((System.Drawing.Image)(resources.GetObject("ibtnStop.NormalImage")));
            this.ibtnStop.PushedImage = ((System.Drawing.Image)(resources.GetObject("ibtnStop.PushedImage")));
            this.ibtnStop.Size = new System.Drawing.Size(36, 36);
            this.ibtnStop.TabIndex = 10;
            this.ibtnStop.Text = "imageButton2";
            this.ibtnStop.Click += new System.EventHandler(this.ibtnStop_Click);
            // 
            // ibtnPlay
            // 
            this.ibtnPlay.BackColor = System.Drawing.Color.Transparent;
            this.ibtnPlay.DisabledImage = MC.Properties.Resources.play_disable;
            this.ibtnPlay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ibtnPlay.HoverImage = ((System.Drawing.Image)(resources.GetObject("ibtnPlay.HoverImage")));
            this.ibtnPlay.Location = new System.Drawing.Point(122, 219);
            this.ibtnPlay.Name = "ibtnPlay";
            this.ibtnPlay.NormalImage = MC.Properties.Resources.play_normal;
            this.ibtnPlay.PushedImage = MC.Properties.Resources.play_pressed;
            this.ibtnPlay.Size = new System.Drawing.Size(48, 48);
            this.ibtnPlay.TabIndex = 0;
            this.ibtnPlay.Click += new System.EventHandler(this.ibtnPlay_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 299);
            this.Controls.Add(this.customControl11);
            this.Controls.Add(this.ibtnLeft);
            this.Controls.Add(this.ibtnRight);
            this.Controls.Add(this.mediaSlider1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.MPlayer);
            this.Controls.Add(this.ibtnSpdIncrease);
            this.Controls.Add(this.ibtnSpdDecrease);
            this.Controls.Add(this.ibtnEmail);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lstNotes);
            this.Controls.Add(this.ibtnTrim);
            this.Controls.Add(this.ibtnStop);
            this.Controls.Add(this.ibtnPlay);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(690, 299);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Call Recording Player";
            this.XFormBackColor = System.Drawing.Color.Black;
            this.XCoolFormHolderButtonClick += new XCoolForm.XCoolForm.XCoolFormHolderButtonClickHandler(this.Form1_XCoolFormHolderButtonClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MPlayer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Andy.UI.ImageButton ibtnPlay;
        private Andy.UI.ImageButton ibtnStop;
        private Andy.UI.ImageButton ibtnTrim;
        private System.Windows.Forms.ListView lstNotes;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label2;
        private Andy.UI.ImageButton ibtnEmail;
        private Andy.UI.ImageButton ibtnSpdDecrease;
        private Andy.UI.ImageButton ibtnSpdIncrease;
        private AxWMPLib.AxWindowsMediaPlayer MPlayer;
        private Andy.UI.ImageButton btnSettings;
        private Andy.UI.ImageButton btnEdit;
        private Andy.UI.ImageButton btnDelete;
        private Andy.UI.ImageButton ibtnRight;
        private Andy.UI.ImageButton ibtnLeft;
        private MyCustomControl.CustomControl1 customControl11;
        private MediaSlider.MediaSlider mediaSlider1;
    }
}
