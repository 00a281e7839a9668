using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolledDevices.TestJoystick {
  partial class MainForm {
    private System.Windows.Forms.Label    ButtonUp;
    private System.Windows.Forms.Label    _ButtonUp;
    private System.Windows.Forms.Label    ButtonDown;
    private System.Windows.Forms.Label    _ButtonDown;

    private System.Windows.Forms.Label    _Position;
    private System.Windows.Forms.Label    Position;
    private System.Windows.Forms.Label  _Rotation;
    private System.Windows.Forms.Label  Rotation;
    private System.Windows.Forms.Label  _PointOfView;
    private System.Windows.Forms.Label  PointOfView;
    private System.Windows.Forms.Label  _Sliders;
    private System.Windows.Forms.Label  Sliders;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose ( bool disposing ) {
      if ( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent () {
      this.ButtonUp = new Label();
      this._ButtonUp = new Label();
      this.ButtonDown = new Label();
      this._ButtonDown = new Label();
      this._Position = new Label();
      this.Position = new Label();
      this._Rotation = new Label();
      this.Rotation = new Label();
      this._PointOfView = new Label();
      this.PointOfView = new Label();
      this._Sliders = new Label();
      this.Sliders = new Label();
      this.SuspendLayout();
      // 
      // ButtonUp
      // 
      this.ButtonUp.Font = new Font( "Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.ButtonUp.Location = new System.Drawing.Point( 184, 128 );
      this.ButtonUp.Name = "ButtonUp";
      this.ButtonUp.Size = new System.Drawing.Size( 214, 24 );
      this.ButtonUp.TabIndex = 10;
      // 
      // _ButtonUp
      // 
      this._ButtonUp.Font = new Font( "Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this._ButtonUp.Location = new System.Drawing.Point( 8, 128 );
      this._ButtonUp.Name = "_ButtonUp";
      this._ButtonUp.Size = new System.Drawing.Size( 168, 24 );
      this._ButtonUp.TabIndex = 9;
      this._ButtonUp.Text = "Button Up ID:";
      // 
      // ButtonDown
      // 
      this.ButtonDown.Font = new Font( "Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.ButtonDown.Location = new System.Drawing.Point( 184, 104 );
      this.ButtonDown.Name = "ButtonDown";
      this.ButtonDown.Size = new System.Drawing.Size( 214, 24 );
      this.ButtonDown.TabIndex = 8;
      // 
      // _ButtonDown
      // 
      this._ButtonDown.Font = new Font( "Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this._ButtonDown.Location = new System.Drawing.Point( 8, 104 );
      this._ButtonDown.Name = "_ButtonDown";
      this._ButtonDown.Size = new System.Drawing.Size( 168, 24 );
      this._ButtonDown.TabIndex = 7;
      this._ButtonDown.Text = "Button Down ID:";
      // 
      // _Position
      // 
      this._Position.Font = new Font( "Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this._Position.Location = new System.Drawing.Point( 8, 8 );
      this._Position.Name = "_Position";
      this._Position.Size = new System.Drawing.Size( 168, 24 );
      this._Position.TabIndex = 11;
      this._Position.Text = "Position:";
      // 
      // Position
      // 
      this.Position.Font = new Font( "Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.Position.Location = new System.Drawing.Point( 184, 8 );
      this.Position.Name = "Position";
      this.Position.Size = new System.Drawing.Size( 214, 24 );
      this.Position.TabIndex = 12;
      // 
      // _Rotation
      // 
      this._Rotation.Font = new Font( "Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this._Rotation.Location = new System.Drawing.Point( 8, 32 );
      this._Rotation.Name = "_Rotation";
      this._Rotation.Size = new System.Drawing.Size( 168, 24 );
      this._Rotation.TabIndex = 13;
      this._Rotation.Text = "Rotation:";
      // 
      // Rotation
      // 
      this.Rotation.Font = new Font( "Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.Rotation.Location = new System.Drawing.Point( 184, 32 );
      this.Rotation.Name = "Rotation";
      this.Rotation.Size = new System.Drawing.Size( 214, 24 );
      this.Rotation.TabIndex = 14;
      // 
      // _PointOfView
      // 
      this._PointOfView.Font = new Font( "Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this._PointOfView.Location = new System.Drawing.Point( 8, 80 );
      this._PointOfView.Name = "_PointOfView";
      this._PointOfView.Size = new System.Drawing.Size( 168, 24 );
      this._PointOfView.TabIndex = 15;
      this._PointOfView.Text = "Point of View:";
      // 
      // PointOfView
      // 
      this.PointOfView.Font = new Font( "Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.PointOfView.Location = new System.Drawing.Point( 184, 80 );
      this.PointOfView.Name = "PointOfView";
      this.PointOfView.Size = new System.Drawing.Size( 216, 23 );
      this.PointOfView.TabIndex = 0;
      // 
      // _Sliders
      // 
      this._Sliders.Font = new Font( "Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this._Sliders.Location = new System.Drawing.Point( 8, 56 );
      this._Sliders.Name = "_Sliders";
      this._Sliders.Size = new System.Drawing.Size( 168, 24 );
      this._Sliders.TabIndex = 16;
      this._Sliders.Text = "Sliders:";
      // 
      // Sliders
      // 
      this.Sliders.Font = new Font( "Courier New", 12F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.Sliders.Location = new System.Drawing.Point( 184, 56 );
      this.Sliders.Name = "Sliders";
      this.Sliders.Size = new System.Drawing.Size( 214, 24 );
      this.Sliders.TabIndex = 17;
      // 
      // MainForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
      this.ClientSize = new System.Drawing.Size( 408, 158 );
      this.Controls.Add( this.Sliders );
      this.Controls.Add( this._Sliders );
      this.Controls.Add( this.PointOfView );
      this.Controls.Add( this._PointOfView );
      this.Controls.Add( this.Rotation );
      this.Controls.Add( this._Rotation );
      this.Controls.Add( this.Position );
      this.Controls.Add( this._Position );
      this.Controls.Add( this.ButtonUp );
      this.Controls.Add( this._ButtonUp );
      this.Controls.Add( this.ButtonDown );
      this.Controls.Add( this._ButtonDown );
      this.MaximizeBox = false;
      this.Name = "MainForm";
      this.Text = "Joystick";
      this.TopMost = true;
      this.Load += new System.EventHandler( this.MainForm_Load );
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.MainForm_FormClosed );
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.MainForm_FormClosing );
      this.ResumeLayout( false );

    }

    #endregion
  }
}
