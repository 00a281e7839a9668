/*
 * Shows live mouse state in a small always-on-top window, fed by a PolledMouse that is bound to
 * the form. The constructor builds the labels, creates the PolledMouse and subscribes every
 * handler. Load then calls Acquire, and both close events call Release. Move events fill the
 * client and screen position labels, and button events fill the down and up labels. Acquired,
 * released and lost notices go only to the console. Each underscore-prefixed label holds a fixed
 * caption, and the label of the same name without the underscore holds the changing value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PolledDevices;

namespace PolledDevices.TestMouse
{
	public class MainForm : System.Windows.Forms.Form	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Label _ButtonDown;
		private System.Windows.Forms.Label ButtonDown;
		private System.Windows.Forms.Label _ButtonUp;
		private System.Windows.Forms.Label ButtonUp;
		private System.Windows.Forms.Label _Client;
		private System.Windows.Forms.Label Client;
		private System.Windows.Forms.Label _Screen;
		private System.Windows.Forms.Label Screen;

		/// <summary>
		/// Created and owned by this form for its whole lifetime; every mouse event reaches the
		/// form through this object.
		/// </summary>
		private PolledMouse _mouse;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		// --------------------------------------------------------------------------
		#region windows-generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._Client = new System.Windows.Forms.Label();
			this.Client = new System.Windows.Forms.Label();
			this._ButtonDown = new System.Windows.Forms.Label();
			this.ButtonDown = new System.Windows.Forms.Label();
			this._ButtonUp = new System.Windows.Forms.Label();
			this.ButtonUp = new System.Windows.Forms.Label();
			this._Screen = new System.Windows.Forms.Label();
			this.Screen = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// _Client
			// 
			this._Client.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._Client.Location = new System.Drawing.Point(8, 8);
			this._Client.Name = "_Client";
			this._Client.Size = new System.Drawing.Size(168, 24);
			this._Client.TabIndex = 1;
			this._Client.Text = "Client Location:";
			// 
			// Client
			// 
			this.Client.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Client.Location = new System.Drawing.Point(184, 8);
			this.Client.Name = "Client";
			this.Client.Size = new System.Drawing.Size(208, 24);
			this.Client.TabIndex = 2;
			// 
			// _ButtonDown
			// 
			this._ButtonDown.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._ButtonDown.Location = new System.Drawing.Point(8, 56);
			this._ButtonDown.Name = "_ButtonDown";
			this._ButtonDown.Size = new System.Drawing.Size(168, 24);
			this._ButtonDown.TabIndex = 3;
			this._ButtonDown.Text = "Button Down ID:";
			// 
			// ButtonDown
			// 
			this.ButtonDown.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ButtonDown.Location = new System.Drawing.Point(184, 56);
			this.ButtonDown.Name = "ButtonDown";
			this.ButtonDown.Size = new System.Drawing.Size(208, 24);
			this.ButtonDown.TabIndex = 4;
			// 
			// _ButtonUp
			// 
			this._ButtonUp.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._ButtonUp.Location = new System.Drawing.Point(8, 80);
			this._ButtonUp.Name = "_ButtonUp";
			this._ButtonUp.Size = new System.Drawing.Size(168, 24);
			this._ButtonUp.TabIndex = 5;
			this._ButtonUp.Text = "Button Up ID:";
			// 
			// ButtonUp
			// 
			this.ButtonUp.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ButtonUp.Location = new System.Drawing.Point(184, 80);
			this.ButtonUp.Name = "ButtonUp";
			this.ButtonUp.Size = new System.Drawing.Size(208, 24);
			this.ButtonUp.TabIndex = 6;
			// 
			// _Screen
			// 
			this._Screen.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._Screen.Location = new System.Drawing.Point(8, 32);
			this._Screen.Name = "_Screen";
			this._Screen.Size = new System.Drawing.Size(168, 24);
			this._Screen.TabIndex = 7;
			this._Screen.Text = "Screen Location:";
			// 
			// Screen
			// 
			this.Screen.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Screen.Location = new System.Drawing.Point(184, 32);
			this.Screen.Name = "Screen";
			this.Screen.Size = new System.Drawing.Size(208, 24);
			this.Screen.TabIndex = 8;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(400, 110);
			this.Controls.Add(this.Screen);
			this.Controls.Add(this._Screen);
			this.Controls.Add(this.ButtonUp);
			this.Controls.Add(this._ButtonUp);
			this.Controls.Add(this.ButtonDown);
			this.Controls.Add(this._ButtonDown);
			this.Controls.Add(this.Client);
			this.Controls.Add(this._Client);
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "Mouse";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion
		// ======================================================================
		// --------------------------------------------------------------------------
		#region Construction
		public MainForm()		{
			InitializeComponent();

			_mouse = new PolledMouse(this);
			// Handlers are attached here, before MainForm_Load calls Acquire, so no event raised
			// once acquired is missed.
			_mouse.DeviceAcquiredEvent +=new EventHandler(OnMouseAcquired);
			_mouse.DeviceReleasedEvent +=new EventHandler(OnMouseReleased);
			_mouse.DeviceLostEvent +=new EventHandler(OnMouseLost);
			_mouse.MousePolledEvent += new PolledMouseEventHandler(OnMousePolled);
			_mouse.MouseMoveEvent += new PolledMouseEventHandler(OnMouseMove);
			_mouse.MouseDownEvent += new PolledMouseEventHandler(OnMouseDown);
			_mouse.MouseUpEvent += new PolledMouseEventHandler(OnMouseUp);
		}
		//
		#endregion
		// ======================================================================
		// --------------------------------------------------------------------------
		#region Methods
		private void MainForm_Load(object sender, System.EventArgs e)		{
			_mouse.Acquire();
		}
		//
		private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)		{
			// Release is called both here and in FormClosed.
			_mouse.Release();
		}
		//
		private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)		{
			_mouse.Release();
		}
		//
		private void OnMouseAcquired(object sender, EventArgs e)		{
			System.Console.WriteLine("Acquired");
		}
		//
		private void OnMouseReleased(object sender, EventArgs e)		{
			System.Console.WriteLine("Released");
		}
		//
		private void OnMouseLost(object sender, EventArgs e)		{
			System.Console.WriteLine("Lost");
		}
		//
		private void OnMousePolled(object sender, PolledMouseEventArgs e)		{
		}
		//
		private void OnMouseMove(object sender, PolledMouseEventArgs e)		{
			// Each label is checked for disposal first, so a late event during shutdown does not
			// write to a disposed control. ClientPos (12, 40) shows as "(12, 40)".
			if ( !Client.IsDisposed )
				Client.Text = string.Format("({0}, {1})", e.ClientPos.X, e.ClientPos.Y);
			if ( !this.Screen.IsDisposed )
				Screen.Text = string.Format("({0}, {1})", e.ScreenPos.X, e.ScreenPos.Y);
		}
		//
		private void OnMouseDown(object sender, PolledMouseEventArgs e)		{
			// Shows e.Button and the screen position, such as "<button> at (300, 200)".
			if ( !ButtonDown.IsDisposed )
				ButtonDown.Text = string.Format("{0} at ({1}, {2})", e.Button, e.ScreenPos.X, e.ScreenPos.Y);
		}
		//
		private void OnMouseUp(object sender, PolledMouseEventArgs e)		{
			if ( !ButtonUp.IsDisposed )
				ButtonUp.Text = string.Format("{0} at ({1}, {2})", e.Button, e.ScreenPos.X, e.ScreenPos.Y);
		}
		//
		#endregion
		// ======================================================================
	}
}
