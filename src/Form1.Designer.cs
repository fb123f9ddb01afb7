namespace iPresent_It
{
	partial class Form1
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.create = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removePresentationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createSlideshowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.purchaseIPresentItToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.registerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.fAQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.whatsNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.visitIPresentItWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sendFeedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.curr_slide = new System.Windows.Forms.PictureBox();
			this.addPresentationDialog = new System.Windows.Forms.OpenFileDialog();
			this.add_button = new System.Windows.Forms.Button();
			this.remove_button = new System.Windows.Forms.Button();
			this.presentationList = new System.Windows.Forms.ListBox();
			this.save_location = new System.Windows.Forms.Label();
			this.choose_folder = new System.Windows.Forms.Button();
			this.chooseFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.status = new System.Windows.Forms.Label();
			this.time_remaining = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.curr_slide)).BeginInit();
			this.SuspendLayout();
			// 
			// create
			// 
			this.create.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.create.ImageKey = "(none)";
			this.create.Location = new System.Drawing.Point(519, 317);
			this.create.Name = "create";
			this.create.Size = new System.Drawing.Size(115, 23);
			this.create.TabIndex = 3;
			this.create.Text = "&Create Slideshow";
			this.create.UseVisualStyleBackColor = true;
			this.create.Click += new System.EventHandler(this.create_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 303);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(360, 11);
			this.progressBar1.Step = 1;
			this.progressBar1.TabIndex = 6;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(646, 24);
			this.menuStrip1.TabIndex = 5;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.removePresentationsToolStripMenuItem,
            this.createSlideshowsToolStripMenuItem,
            this.toolStripSeparator7,
            this.purchaseIPresentItToolStripMenuItem,
            this.registerMenuItem,
            this.toolStripSeparator,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.openToolStripMenuItem.Text = "&Add Presentations...";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// removePresentationsToolStripMenuItem
			// 
			this.removePresentationsToolStripMenuItem.Enabled = false;
			this.removePresentationsToolStripMenuItem.Name = "removePresentationsToolStripMenuItem";
			this.removePresentationsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.removePresentationsToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.removePresentationsToolStripMenuItem.Text = "&Remove Presentation";
			this.removePresentationsToolStripMenuItem.Click += new System.EventHandler(this.removePresentationsToolStripMenuItem_Click);
			// 
			// createSlideshowsToolStripMenuItem
			// 
			this.createSlideshowsToolStripMenuItem.Name = "createSlideshowsToolStripMenuItem";
			this.createSlideshowsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.createSlideshowsToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.createSlideshowsToolStripMenuItem.Text = "&Create Slideshow";
			this.createSlideshowsToolStripMenuItem.Click += new System.EventHandler(this.createSlideshowsToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(222, 6);
			// 
			// purchaseIPresentItToolStripMenuItem
			// 
			this.purchaseIPresentItToolStripMenuItem.Name = "purchaseIPresentItToolStripMenuItem";
			this.purchaseIPresentItToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.purchaseIPresentItToolStripMenuItem.Text = "&Purchase iPresent It";
			this.purchaseIPresentItToolStripMenuItem.Click += new System.EventHandler(this.purchaseIPresentItToolStripMenuItem_Click);
			// 
			// registerMenuItem
			// 
			this.registerMenuItem.Name = "registerMenuItem";
			this.registerMenuItem.Size = new System.Drawing.Size(225, 22);
			this.registerMenuItem.Text = "Register &iPresent It...";
			this.registerMenuItem.Click += new System.EventHandler(this.registerMenuItem_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(222, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.toolStripSeparator1,
            this.fAQToolStripMenuItem,
            this.whatsNewToolStripMenuItem,
            this.toolStripSeparator6,
            this.visitIPresentItWebsiteToolStripMenuItem,
            this.sendFeedbackToolStripMenuItem,
            this.toolStripSeparator5,
            this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// contentsToolStripMenuItem
			// 
			this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
			this.contentsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.contentsToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
			this.contentsToolStripMenuItem.Text = "&Help Contents";
			this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(215, 6);
			// 
			// fAQToolStripMenuItem
			// 
			this.fAQToolStripMenuItem.Name = "fAQToolStripMenuItem";
			this.fAQToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
			this.fAQToolStripMenuItem.Text = "FA&Q";
			this.fAQToolStripMenuItem.Click += new System.EventHandler(this.fAQToolStripMenuItem_Click);
			// 
			// whatsNewToolStripMenuItem
			// 
			this.whatsNewToolStripMenuItem.Name = "whatsNewToolStripMenuItem";
			this.whatsNewToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
			this.whatsNewToolStripMenuItem.Text = "&What\'s New";
			this.whatsNewToolStripMenuItem.Click += new System.EventHandler(this.whatsNewToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(215, 6);
			// 
			// visitIPresentItWebsiteToolStripMenuItem
			// 
			this.visitIPresentItWebsiteToolStripMenuItem.Name = "visitIPresentItWebsiteToolStripMenuItem";
			this.visitIPresentItWebsiteToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
			this.visitIPresentItWebsiteToolStripMenuItem.Text = "&Visit the iPresent It Website";
			this.visitIPresentItWebsiteToolStripMenuItem.Click += new System.EventHandler(this.visitIPresentItWebsiteToolStripMenuItem_Click);
			// 
			// sendFeedbackToolStripMenuItem
			// 
			this.sendFeedbackToolStripMenuItem.Name = "sendFeedbackToolStripMenuItem";
			this.sendFeedbackToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
			this.sendFeedbackToolStripMenuItem.Text = "Send &Feedback...";
			this.sendFeedbackToolStripMenuItem.Click += new System.EventHandler(this.sendFeedbackToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(215, 6);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
			this.aboutToolStripMenuItem.Text = "&About iPresent It";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// curr_slide
			// 
			this.curr_slide.Image = ((System.Drawing.Image)(resources.GetObject("curr_slide.Image")));
			this.curr_slide.InitialImage = null;
			this.curr_slide.Location = new System.Drawing.Point(12, 34);
			this.curr_slide.Name = "curr_slide";
			this.curr_slide.Size = new System.Drawing.Size(360, 264);
			this.curr_slide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.curr_slide.TabIndex = 4;
			this.curr_slide.TabStop = false;
			// 
			// addPresentationDialog
			// 
			this.addPresentationDialog.Filter = "Presentation Files (*.ppt, *.pptx, *.pdf)|*.ppt; *.pptx; *.pdf";
			this.addPresentationDialog.Multiselect = true;
			this.addPresentationDialog.Title = "Select Presentations to Add";
			this.addPresentationDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.addPresentationDialog_FileOk);
			// 
			// add_button
			// 
			this.add_button.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.add_button.Location = new System.Drawing.Point(382, 317);
			this.add_button.Name = "add_button";
			this.add_button.Size = new System.Drawing.Size(57, 23);
			this.add_button.TabIndex = 1;
			this.add_button.Text = "&Add";
			this.add_button.UseVisualStyleBackColor = true;
			this.add_button.Click += new System.EventHandler(this.add_button_Click);
			// 
			// remove_button
			// 
			this.remove_button.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.remove_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.remove_button.Enabled = false;
			this.remove_button.Location = new System.Drawing.Point(445, 317);
			this.remove_button.Name = "remove_button";
			this.remove_button.Size = new System.Drawing.Size(57, 23);
			this.remove_button.TabIndex = 2;
			this.remove_button.Text = "&Remove";
			this.remove_button.UseVisualStyleBackColor = true;
			this.remove_button.Click += new System.EventHandler(this.remove_button_Click);
			// 
			// presentationList
			// 
			this.presentationList.AllowDrop = true;
			this.presentationList.CausesValidation = false;
			this.presentationList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.presentationList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.presentationList.ForeColor = System.Drawing.SystemColors.WindowText;
			this.presentationList.HorizontalScrollbar = true;
			this.presentationList.ItemHeight = 14;
			this.presentationList.Location = new System.Drawing.Point(383, 71);
			this.presentationList.Name = "presentationList";
			this.presentationList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.presentationList.Size = new System.Drawing.Size(252, 228);
			this.presentationList.TabIndex = 0;
			this.presentationList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.presentationList_DrawItem);
			this.presentationList.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.presentationList_MeasureItem);
			this.presentationList.SelectedIndexChanged += new System.EventHandler(this.presentationList_SelectedIndexChanged);
			this.presentationList.DragDrop += new System.Windows.Forms.DragEventHandler(this.presentationList_DragDrop);
			this.presentationList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.presentationList_MouseDown);
			this.presentationList.DragEnter += new System.Windows.Forms.DragEventHandler(this.presentationList_DragEnter);
			this.presentationList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.presentationList_KeyPress);
			// 
			// save_location
			// 
			this.save_location.AutoSize = true;
			this.save_location.Location = new System.Drawing.Point(380, 34);
			this.save_location.Name = "save_location";
			this.save_location.Size = new System.Drawing.Size(101, 13);
			this.save_location.TabIndex = 9;
			this.save_location.Text = "Save slideshows to:";
			// 
			// choose_folder
			// 
			this.choose_folder.FlatAppearance.BorderSize = 0;
			this.choose_folder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.choose_folder.Location = new System.Drawing.Point(479, 30);
			this.choose_folder.Name = "choose_folder";
			this.choose_folder.Size = new System.Drawing.Size(156, 21);
			this.choose_folder.TabIndex = 4;
			this.choose_folder.Text = "Choose My Folder...";
			this.choose_folder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.choose_folder, "Click to select a folder for saving slideshows.");
			this.choose_folder.UseVisualStyleBackColor = false;
			this.choose_folder.Click += new System.EventHandler(this.choose_folder_Click);
			// 
			// chooseFolderDialog
			// 
			this.chooseFolderDialog.Description = "Where do you want to save slideshows? Make sure it\'s the same location used by iT" +
				"unes to sync photos.";
			// 
			// status
			// 
			this.status.Location = new System.Drawing.Point(12, 317);
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(360, 13);
			this.status.TabIndex = 7;
			// 
			// time_remaining
			// 
			this.time_remaining.Location = new System.Drawing.Point(12, 332);
			this.time_remaining.Name = "time_remaining";
			this.time_remaining.Size = new System.Drawing.Size(360, 13);
			this.time_remaining.TabIndex = 8;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Checked = global::iPresent_It.Properties.Settings.Default.disable_scaling;
			this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::iPresent_It.Properties.Settings.Default, "disable_scaling", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.checkBox1.Location = new System.Drawing.Point(383, 51);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(145, 17);
			this.checkBox1.TabIndex = 10;
			this.checkBox1.Text = "Optimize for iPod Viewing";
			this.toolTip1.SetToolTip(this.checkBox1, "Select if you are reviewing the slides on your iPod.");
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(646, 347);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.time_remaining);
			this.Controls.Add(this.status);
			this.Controls.Add(this.choose_folder);
			this.Controls.Add(this.save_location);
			this.Controls.Add(this.presentationList);
			this.Controls.Add(this.remove_button);
			this.Controls.Add(this.add_button);
			this.Controls.Add(this.curr_slide);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.create);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "iPresent It";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.curr_slide)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Button create;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.PictureBox curr_slide;
		private System.Windows.Forms.OpenFileDialog addPresentationDialog;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.Button add_button;
		private System.Windows.Forms.Button remove_button;
		private System.Windows.Forms.ListBox presentationList;
		private System.Windows.Forms.ToolStripMenuItem removePresentationsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createSlideshowsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem visitIPresentItWebsiteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sendFeedbackToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem whatsNewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fAQToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem purchaseIPresentItToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem registerMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.Label save_location;
		private System.Windows.Forms.Button choose_folder;
		private System.Windows.Forms.FolderBrowserDialog chooseFolderDialog;
		private System.Windows.Forms.Label status;
		private System.Windows.Forms.Label time_remaining;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox checkBox1;

	}
}
