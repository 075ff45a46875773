using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class GradientForm
{
	/// <summary>
	/// Fills the page's controls from its state; a page made with its state calls it.
	/// </summary>
	protected virtual void LoadState()
	{
	}

	/// <summary>
	/// Writes the page's choices back to its state when next is clicked.
	/// </summary>
	protected virtual void SaveSelection()
	{
	}

	/// <summary>
	/// What next answers: Yes goes on to the following page; a last page ends the steps with OK.
	/// </summary>
	protected virtual DialogResult NextResult
	{
		get { return DialogResult.Yes; }
	}

	/// <summary>
	/// The first page and the last page have no way back.
	/// </summary>
	protected void ShowBack(bool show)
	{
		backPictureBox.Visible = show;
	}

	/// <summary>
	/// The bold title at the top of a page.
	/// </summary>
	protected Label CreateTitle(string text)
	{
		return new Label { BackColor = Color.Transparent, Font = new Font(Font.FontFamily, 12f, FontStyle.Bold), Location = new Point(12, 18), Name = "titleLabel", Size = new Size(511, 24), Text = text };
	}

	private void BackPictureBoxClick(object sender, EventArgs e)
	{
		DialogResult = DialogResult.No;
	}

	private void NextPictureBoxClick(object sender, EventArgs e)
	{
		SaveSelection();
		DialogResult = NextResult;
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(GradientForm));
		components = new Container();
		buttonPanel = new Panel();
		logoPictureBox = new PictureBox();
		backPictureBox = new PictureBox();
		nextPictureBox = new PictureBox();
		buttonPanel.SuspendLayout();
		((ISupportInitialize)logoPictureBox).BeginInit();
		((ISupportInitialize)backPictureBox).BeginInit();
		((ISupportInitialize)nextPictureBox).BeginInit();
		SuspendLayout();
		logoPictureBox.Image = (Image)resources.GetObject("logoPictureBox.Image");
		logoPictureBox.Location = new Point(12, 8);
		logoPictureBox.Name = "logoPictureBox";
		logoPictureBox.Size = new Size(32, 32);
		logoPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
		logoPictureBox.TabStop = false;
		backPictureBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		backPictureBox.BorderStyle = BorderStyle.FixedSingle;
		backPictureBox.Cursor = Cursors.Hand;
		backPictureBox.Image = (Image)resources.GetObject("backPictureBox.Image");
		backPictureBox.Location = new Point(405, 8);
		backPictureBox.Name = "backPictureBox";
		backPictureBox.Size = new Size(56, 32);
		backPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
		backPictureBox.TabStop = false;
		backPictureBox.Click += BackPictureBoxClick;
		nextPictureBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		nextPictureBox.BorderStyle = BorderStyle.FixedSingle;
		nextPictureBox.Cursor = Cursors.Hand;
		nextPictureBox.Image = (Image)resources.GetObject("nextPictureBox.Image");
		nextPictureBox.Location = new Point(467, 8);
		nextPictureBox.Name = "nextPictureBox";
		nextPictureBox.Size = new Size(56, 32);
		nextPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
		nextPictureBox.TabStop = false;
		nextPictureBox.Click += NextPictureBoxClick;
		buttonPanel.BackColor = Color.White;
		buttonPanel.ForeColor = SystemColors.ControlText;
		buttonPanel.Controls.Add(logoPictureBox);
		buttonPanel.Controls.Add(backPictureBox);
		buttonPanel.Controls.Add(nextPictureBox);
		buttonPanel.Dock = DockStyle.Bottom;
		buttonPanel.Location = new Point(0, 340);
		buttonPanel.Name = "buttonPanel";
		buttonPanel.Size = new Size(535, 48);
		buttonPanel.TabIndex = 100;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(535, 388);
		Controls.Add(buttonPanel);
		ForeColor = Color.White;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "GradientForm";
		ShowInTaskbar = false;
		Text = "Setup wizard";
		StartPosition = FormStartPosition.CenterParent;
		buttonPanel.ResumeLayout(false);
		((ISupportInitialize)logoPictureBox).EndInit();
		((ISupportInitialize)backPictureBox).EndInit();
		((ISupportInitialize)nextPictureBox).EndInit();
		ResumeLayout(false);
	}
}
