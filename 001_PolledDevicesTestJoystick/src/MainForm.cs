/*
 * Shows live joystick readings in a small form. The constructor creates a PolledJoystick tied to
 * the form, sets its three thresholds and subscribes every handler. Load then acquires the device,
 * and closing releases it. Each axis, slider, point-of-view and button handler formats the event's
 * values into the matching value label laid out by the designer. The acquire, release and lost
 * handlers only write a line to the console, and the polled handler is subscribed but empty.
 */
using System;
using System.Windows.Forms;

namespace PolledDevices.TestJoystick {
  public partial class MainForm : Form {
    /// <summary>
    /// Created once in the constructor and used by every handler below; the form itself is passed
    /// in at creation.
    /// </summary>
    PolledJoystick _joystick;

    public MainForm () {
      InitializeComponent();
      _joystick = new PolledJoystick( this );
      // All three thresholds are set to 2 before any handler is hooked up and before Acquire runs
      // in Load.
      _joystick.PositionThreshold = 2;
      _joystick.RotationThreshold = 2;
      _joystick.SliderThreshold = 2;
      _joystick.DeviceAcquiredEvent += new EventHandler( OnJoystickAcquired );
      _joystick.DeviceReleasedEvent += new EventHandler( OnJoystickReleased );
      _joystick.DeviceLostEvent += new EventHandler( OnJoystickLost );
      _joystick.JoystickPolledEvent += new PolledJoystickEventHandler( OnJoystickPolled );
      _joystick.JoystickPositionEvent += new PolledJoystickEventHandler( OnJoystickPosition );
      _joystick.JoystickRotationEvent += new PolledJoystickEventHandler( OnJoystickRotation );
      _joystick.JoystickSliderEvent += new PolledJoystickEventHandler( OnJoystickSlider );
      _joystick.JoystickPointOfViewEvent += new PolledJoystickEventHandler( OnJoystickPointOfView );
      _joystick.JoystickDownEvent += new PolledJoystickEventHandler( OnJoystickDown );
      _joystick.JoystickUpEvent += new PolledJoystickEventHandler( OnJoystickUp );
    }
    //----------
    private void MainForm_Load ( object sender, EventArgs e ) {
      // Acquisition waits until the form loads; the labels the handlers write to already exist
      // because InitializeComponent ran in the constructor.
      _joystick.Acquire();
    }
    //----
    private void MainForm_FormClosing ( object sender, FormClosingEventArgs e ) {
      // Release is called here and again from FormClosed, so a normal close calls it twice.
      _joystick.Release();
    }
    //----
    private void MainForm_FormClosed ( object sender, FormClosedEventArgs e ) {
      _joystick.Release();
    }
    //----------
    private void OnJoystickAcquired ( object sender, EventArgs e ) {
      System.Console.WriteLine( "Acquired" );
    }
    //----
    private void OnJoystickReleased ( object sender, EventArgs e ) {
      System.Console.WriteLine( "Released" );
    }
    //------
    private void OnJoystickLost ( object sender, EventArgs e ) {
      System.Console.WriteLine( "Lost" );
    }
    //----------
    private void OnJoystickPolled ( object sender, PolledJoystickEventArgs e ) {

    }
    //------
    private void OnJoystickPosition ( object sender, PolledJoystickEventArgs e ) {
      Position.Text = string.Format( "({0}, {1}, {2})", e.X, e.Y, e.Z );
    }
    //------
    private void OnJoystickRotation ( object sender, PolledJoystickEventArgs e ) {
      Rotation.Text = string.Format( "({0}, {1}, {2})", e.Rx, e.Ry, e.Rz );

    }
    //------
    private void OnJoystickSlider ( object sender, PolledJoystickEventArgs e ) {
      // Only the first two slider values, X and Y, are shown.
      Sliders.Text = string.Format( "({0}, {1})", e.Sliders.X, e.Sliders.Y );
    }
    //--
    private void OnJoystickPointOfView ( object sender, PolledJoystickEventArgs e ) {
      PointOfView.Text = string.Format( "{0}", e.Pov );
    }
    //--
    private void OnJoystickDown ( object sender, PolledJoystickEventArgs e ) {
      // Alongside the button, the label shows the X, Y, Z position carried by the same event.
      ButtonDown.Text = string.Format( "{0} at ({1}, {2}, {3})", e.Button, e.X, e.Y, e.Z );
    }
    //----
    private void OnJoystickUp ( object sender, PolledJoystickEventArgs e ) {
      ButtonUp.Text = string.Format( "{0} at ({1}, {2}, {3})", e.Button, e.X, e.Y, e.Z );
    }
  }
}
