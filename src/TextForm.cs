/*
 * Fixed-size, semi-transparent form with a vertical scroll bar whose background colour is also its
 * transparency key, so unpainted areas are see-through; once activated, with isCheckMove set,
 * moving it drags the parent form along.
 */
using System;

namespace ChoiwaruPlayer
{
	/// <summary>
	/// 透明ウィンドウ表示用ダミーフォーム
	/// </summary>
	public class TextForm : System.Windows.Forms.Form
	{
		public System.Windows.Forms.VScrollBar vScrollPos;

		private System.ComponentModel.IContainer components;

		public bool isActive = false;
		/// <summary>
		/// Set by outside code; both this and isActive must be true before a move is copied to the
		/// parent.
		/// </summary>
		public bool isCheckMove = false;
		private System.Windows.Forms.Form formParent = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.vScrollPos = new System.Windows.Forms.VScrollBar();
			this.SuspendLayout();
			// 
			// vScrollPos
			// 
			this.vScrollPos.Location = new System.Drawing.Point(726, 0);
			this.vScrollPos.Maximum = 470;
			this.vScrollPos.Minimum = 20;
			this.vScrollPos.Name = "vScrollPos";
			this.vScrollPos.Size = new System.Drawing.Size(15, 480);
			this.vScrollPos.TabIndex = 23;
			this.vScrollPos.Value = 400;

			// 
			// TextForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(742, 482);
			this.ControlBox = false;
			this.Controls.Add(this.vScrollPos);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(748, 507);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(748, 507);
			this.Name = "TextForm";
			this.Opacity = 0.8;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Tag = " ";
			this.Text = " ";
			this.TransparencyKey = System.Drawing.SystemColors.Control;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TextForm_Paint);
			this.Activated += new System.EventHandler(this.TextForm_Activated);
			this.Move += new System.EventHandler(this.TextForm_Move);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 通常コンストラクタ
		/// </summary>
		public TextForm()
		{
			// フォームの初期化
			this.InitializeComponent();
		}

		/// <summary>
		/// ユーザーコンストラクタ
		/// </summary>
		public TextForm(System.Windows.Forms.Form fparent)
		{
			this.formParent = fparent;

			// フォームの初期化
			this.InitializeComponent();
		}

		private void TextForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g;

			g = this.CreateGraphics();

			g.Dispose();
		}

		private void TextForm_Move(object sender, EventArgs e)
		{
			if (this.isActive == true && this.isCheckMove == true)
			{
				// formParent stays null after the parameterless constructor, so this branch then
				// throws.
				this.formParent.Top = this.Top;
				this.formParent.Left = this.Left;
			}
		}

		private void TextForm_Activated(object sender, EventArgs e)
		{
			// Activation only ever sets the flag to true here.
			this.isActive = true;
		}
	}
}
