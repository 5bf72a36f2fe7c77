using System;
using System.Windows.Forms;

namespace StickShift.UI {
public class TutorialForm : Form, ITutorialDisplay {
    readonly TutorialEngine engine;
    
    System.Windows.Forms.Label label1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Button buyNowButton;
    private System.Windows.Forms.Button printCheatSheetButton;
    private System.Windows.Forms.Panel panel1;
    TextBox stepDescriptionTextBox;
    Button finishButton;
    TabPage finishPage;
    Label stepTitleLabel;
    Button nextStepButton;
    Button proceedToTutorialButton;
    Panel basicMovementLayoutPanel;
    Label title;
    Label description;
    Label logo;
    PictureBox basicMovementLayoutImage;
    TextBox sandboxTextbox;
    TabPage tutorialPage;
    TabPage welcomePage;
    WizardPages pages;
    private System.ComponentModel.IContainer components = null;

    public TutorialForm() {
        InitializeComponent();

        Icon = new System.Drawing.Icon(@"res/application.ico");
        logo.Image = System.Drawing.Image.FromFile(@"res/logo-256.png");
        sandboxTextbox.Text = System.IO.File.ReadAllText(@"res/SANDBOX");
        basicMovementLayoutImage.Image = System.Drawing.Image.FromFile(@"res/layout.png");
        
        engine = new TutorialEngine(FirstRunTutorialSteps.STEPS, this);
    }
    
    private void ProceedToTutorialButtonClick(object sender, EventArgs e)
    {
        pages.SelectedTab = tutorialPage;
    }

    void PagesSelectedIndexChanged(object sender, EventArgs e)
    {
        if (pages.SelectedTab == tutorialPage) {
            sandboxTextbox.Focus();
            sandboxTextbox.DeselectAll();
        }
    }

    public void ShowNextStep(string title, string description)
    {
        stepTitleLabel.Text = title;
        stepDescriptionTextBox.Text = description;
    }

    public void Finish()
    {
        pages.SelectedTab = finishPage;
    }

    void SandboxTextboxKeyDown(object sender, KeyEventArgs e)
    {
        engine.OnKeyDown(e);
    }
    
    void SandboxTextboxKeyUp(object sender, KeyEventArgs e)
    {
        engine.OnKeyUp(e);
    }
    
    private void PrintCheatSheetButtonClick(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start("http://cheatsheet-host.example/cheatsheet");
    }
    
    private void FinishButtonClick(object sender, EventArgs e) {
        Close();
    }
    
    private void TutorialFormShown(object sender, EventArgs e) {
        proceedToTutorialButton.Focus();	
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
    
    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent() {
    	pages = new StickShift.UI.WizardPages();
    	welcomePage = new System.Windows.Forms.TabPage();
    	panel1 = new System.Windows.Forms.Panel();
    	label1 = new System.Windows.Forms.Label();
    	description = new System.Windows.Forms.Label();
    	title = new System.Windows.Forms.Label();
    	proceedToTutorialButton = new System.Windows.Forms.Button();
    	logo = new System.Windows.Forms.Label();
    	tutorialPage = new System.Windows.Forms.TabPage();
    	stepDescriptionTextBox = new System.Windows.Forms.TextBox();
    	stepTitleLabel = new System.Windows.Forms.Label();
    	nextStepButton = new System.Windows.Forms.Button();
    	basicMovementLayoutPanel = new System.Windows.Forms.Panel();
    	basicMovementLayoutImage = new System.Windows.Forms.PictureBox();
    	sandboxTextbox = new System.Windows.Forms.TextBox();
    	finishPage = new System.Windows.Forms.TabPage();
    	buyNowButton = new System.Windows.Forms.Button();
    	tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
    	printCheatSheetButton = new System.Windows.Forms.Button();
    	finishButton = new System.Windows.Forms.Button();
    	pages.SuspendLayout();
    	welcomePage.SuspendLayout();
    	panel1.SuspendLayout();
    	tutorialPage.SuspendLayout();
    	basicMovementLayoutPanel.SuspendLayout();
    	((System.ComponentModel.ISupportInitialize)(basicMovementLayoutImage)).BeginInit();
    	finishPage.SuspendLayout();
    	SuspendLayout();
    	// 
    	// pages
    	// 
    	pages.Controls.Add(welcomePage);
    	pages.Controls.Add(tutorialPage);
    	pages.Controls.Add(finishPage);
    	pages.Dock = System.Windows.Forms.DockStyle.Fill;
    	pages.Location = new System.Drawing.Point(0, 0);
    	pages.Name = "pages";
    	pages.SelectedIndex = 0;
    	pages.Size = new System.Drawing.Size(1000, 603);
    	pages.TabIndex = 0;
    	pages.SelectedIndexChanged += new System.EventHandler(this.PagesSelectedIndexChanged);
    	// 
    	// welcomePage
    	// 
    	welcomePage.BackColor = System.Drawing.Color.White;
    	welcomePage.Controls.Add(panel1);
    	welcomePage.Controls.Add(proceedToTutorialButton);
    	welcomePage.Controls.Add(logo);
    	welcomePage.Location = new System.Drawing.Point(4, 22);
    	welcomePage.Name = "welcomePage";
    	welcomePage.Padding = new System.Windows.Forms.Padding(3);
    	welcomePage.Size = new System.Drawing.Size(992, 577);
    	welcomePage.TabIndex = 0;
    	welcomePage.Text = "Welcome";
    	// 
    	// panel1
    	// 
    	panel1.Controls.Add(label1);
    	panel1.Controls.Add(description);
    	panel1.Controls.Add(title);
    	panel1.Location = new System.Drawing.Point(495, 235);
    	panel1.Name = "panel1";
    	panel1.Size = new System.Drawing.Size(451, 192);
    	panel1.TabIndex = 7;
    	// 
    	// label1
    	// 
    	label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
    	label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    	label1.Location = new System.Drawing.Point(5, 104);
    	label1.Name = "label1";
    	label1.Size = new System.Drawing.Size(443, 34);
    	label1.TabIndex = 6;
    	label1.Text = "First-run Tutorial";
    	// 
    	// description
    	// 
    	description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
    	description.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    	description.Location = new System.Drawing.Point(8, 61);
    	description.Name = "description";
    	description.Size = new System.Drawing.Size(440, 60);
    	description.TabIndex = 5;
    	description.Text = "Save time by removing repetitive changes\r\nto your hand position while typing.";
    	// 
    	// title
    	// 
    	title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
    	title.Font = new System.Drawing.Font("Verdana", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    	title.Location = new System.Drawing.Point(0, 0);
    	title.Name = "title";
    	title.Size = new System.Drawing.Size(314, 55);
    	title.TabIndex = 4;
    	title.Text = "Stick Shift";
    	// 
    	// proceedToTutorialButton
    	// 
    	proceedToTutorialButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    	proceedToTutorialButton.Location = new System.Drawing.Point(871, 532);
    	proceedToTutorialButton.Name = "proceedToTutorialButton";
    	proceedToTutorialButton.Size = new System.Drawing.Size(113, 37);
    	proceedToTutorialButton.TabIndex = 1;
    	proceedToTutorialButton.Text = "Begin Tutorial";
    	proceedToTutorialButton.UseVisualStyleBackColor = true;
    	proceedToTutorialButton.Click += new System.EventHandler(this.ProceedToTutorialButtonClick);
    	// 
    	// logo
    	// 
    	logo.Location = new System.Drawing.Point(196, 145);
    	logo.Name = "logo";
    	logo.Size = new System.Drawing.Size(276, 296);
    	logo.TabIndex = 3;
    	// 
    	// tutorialPage
    	// 
    	tutorialPage.BackColor = System.Drawing.Color.White;
    	tutorialPage.Controls.Add(stepDescriptionTextBox);
    	tutorialPage.Controls.Add(stepTitleLabel);
    	tutorialPage.Controls.Add(nextStepButton);
    	tutorialPage.Controls.Add(basicMovementLayoutPanel);
    	tutorialPage.Controls.Add(sandboxTextbox);
    	tutorialPage.Location = new System.Drawing.Point(4, 22);
    	tutorialPage.Name = "tutorialPage";
    	tutorialPage.Padding = new System.Windows.Forms.Padding(3);
    	tutorialPage.Size = new System.Drawing.Size(992, 577);
    	tutorialPage.TabIndex = 1;
    	tutorialPage.Text = "Tutorial";
    	// 
    	// stepDescriptionTextBox
    	// 
    	stepDescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
    				| System.Windows.Forms.AnchorStyles.Left)
    				| System.Windows.Forms.AnchorStyles.Right)));
    	stepDescriptionTextBox.BackColor = System.Drawing.SystemColors.Window;
    	stepDescriptionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
    	stepDescriptionTextBox.Location = new System.Drawing.Point(20, 318);
    	stepDescriptionTextBox.Multiline = true;
    	stepDescriptionTextBox.Name = "stepDescriptionTextBox";
    	stepDescriptionTextBox.ReadOnly = true;
    	stepDescriptionTextBox.Size = new System.Drawing.Size(432, 212);
    	stepDescriptionTextBox.TabIndex = 10;
    	stepDescriptionTextBox.TabStop = false;
    	// 
    	// stepTitleLabel
    	// 
    	stepTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    	stepTitleLabel.Location = new System.Drawing.Point(8, 287);
    	stepTitleLabel.Name = "stepTitleLabel";
    	stepTitleLabel.Size = new System.Drawing.Size(462, 27);
    	stepTitleLabel.TabIndex = 9;
    	// 
    	// nextStepButton
    	// 
    	nextStepButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    	nextStepButton.Enabled = false;
    	nextStepButton.Location = new System.Drawing.Point(873, 536);
    	nextStepButton.Name = "nextStepButton";
    	nextStepButton.Size = new System.Drawing.Size(113, 37);
    	nextStepButton.TabIndex = 7;
    	nextStepButton.TabStop = false;
    	nextStepButton.Text = "Next";
    	nextStepButton.UseVisualStyleBackColor = true;
    	// 
    	// basicMovementLayoutPanel
    	// 
    	basicMovementLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
    	basicMovementLayoutPanel.Controls.Add(basicMovementLayoutImage);
    	basicMovementLayoutPanel.Location = new System.Drawing.Point(8, 6);
    	basicMovementLayoutPanel.Name = "basicMovementLayoutPanel";
    	basicMovementLayoutPanel.Size = new System.Drawing.Size(976, 275);
    	basicMovementLayoutPanel.TabIndex = 2;
    	// 
    	// basicMovementLayoutImage
    	// 
    	basicMovementLayoutImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
    	basicMovementLayoutImage.Dock = System.Windows.Forms.DockStyle.Fill;
    	basicMovementLayoutImage.Location = new System.Drawing.Point(0, 0);
    	basicMovementLayoutImage.Name = "basicMovementLayoutImage";
    	basicMovementLayoutImage.Size = new System.Drawing.Size(976, 275);
    	basicMovementLayoutImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    	basicMovementLayoutImage.TabIndex = 3;
    	basicMovementLayoutImage.TabStop = false;
    	// 
    	// sandboxTextbox
    	// 
    	sandboxTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
    				| System.Windows.Forms.AnchorStyles.Left)
    				| System.Windows.Forms.AnchorStyles.Right)));
    	sandboxTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    	sandboxTextbox.Location = new System.Drawing.Point(476, 287);
    	sandboxTextbox.Multiline = true;
    	sandboxTextbox.Name = "sandboxTextbox";
    	sandboxTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
    	sandboxTextbox.Size = new System.Drawing.Size(508, 243);
    	sandboxTextbox.TabIndex = 1;
    	sandboxTextbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SandboxTextboxKeyDown);
    	sandboxTextbox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SandboxTextboxKeyUp);
    	// 
    	// finishPage
    	// 
    	finishPage.Controls.Add(buyNowButton);
    	finishPage.Controls.Add(tableLayoutPanel1);
    	finishPage.Controls.Add(printCheatSheetButton);
    	finishPage.Controls.Add(finishButton);
    	finishPage.Location = new System.Drawing.Point(4, 22);
    	finishPage.Name = "finishPage";
    	finishPage.Padding = new System.Windows.Forms.Padding(3);
    	finishPage.Size = new System.Drawing.Size(992, 577);
    	finishPage.TabIndex = 2;
    	finishPage.Text = "Finish";
    	finishPage.UseVisualStyleBackColor = true;
    	// 
    	// buyNowButton
    	// 
    	buyNowButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    	buyNowButton.BackColor = System.Drawing.Color.Transparent;
    	buyNowButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    	buyNowButton.Location = new System.Drawing.Point(621, 534);
    	buyNowButton.Name = "buyNowButton";
    	buyNowButton.Size = new System.Drawing.Size(113, 37);
    	buyNowButton.TabIndex = 11;
    	buyNowButton.Text = "Buy Now!";
    	buyNowButton.UseVisualStyleBackColor = false;
    	// 
    	// tableLayoutPanel1
    	// 
    	tableLayoutPanel1.ColumnCount = 3;
    	tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
    	tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
    	tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
    	tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
    	tableLayoutPanel1.Name = "tableLayoutPanel1";
    	tableLayoutPanel1.RowCount = 1;
    	tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
    	tableLayoutPanel1.Size = new System.Drawing.Size(992, 528);
    	tableLayoutPanel1.TabIndex = 12;
    	// 
    	// printCheatSheetButton
    	// 
    	printCheatSheetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    	printCheatSheetButton.Location = new System.Drawing.Point(740, 534);
    	printCheatSheetButton.Name = "printCheatSheetButton";
    	printCheatSheetButton.Size = new System.Drawing.Size(113, 37);
    	printCheatSheetButton.TabIndex = 10;
    	printCheatSheetButton.Text = "Print Cheat Sheet";
    	printCheatSheetButton.UseVisualStyleBackColor = true;
    	printCheatSheetButton.Click += new System.EventHandler(this.PrintCheatSheetButtonClick);
    	// 
    	// finishButton
    	// 
    	finishButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    	finishButton.Location = new System.Drawing.Point(873, 534);
    	finishButton.Name = "finishButton";
    	finishButton.Size = new System.Drawing.Size(113, 37);
    	finishButton.TabIndex = 8;
    	finishButton.Text = "Finish";
    	finishButton.UseVisualStyleBackColor = true;
    	finishButton.Click += new System.EventHandler(this.FinishButtonClick);
    	// 
    	// TutorialForm
    	// 
    	AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    	AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    	ClientSize = new System.Drawing.Size(1000, 603);
    	Controls.Add(pages);
    	FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    	MaximizeBox = false;
    	MinimizeBox = false;
    	Name = "TutorialForm";
    	StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    	Text = "Stick Shift Tutorial";
    	Shown += new System.EventHandler(this.TutorialFormShown);
    	pages.ResumeLayout(false);
    	welcomePage.ResumeLayout(false);
    	panel1.ResumeLayout(false);
    	tutorialPage.ResumeLayout(false);
    	tutorialPage.PerformLayout();
    	basicMovementLayoutPanel.ResumeLayout(false);
    	((System.ComponentModel.ISupportInitialize)(basicMovementLayoutImage)).EndInit();
    	finishPage.ResumeLayout(false);
    	ResumeLayout(false);
    }
}
}
