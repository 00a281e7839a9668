/*
 * Polls the first attached DirectInput game controller on each base-class tick and turns one read
 * state into events: every poll, each axis group that has moved beyond its threshold from what
 * that group last reported, a changed point of view, and each button whose pressed bit changed.
 * AcquireDevice clears the remembered values, so the first poll after Acquire reports every group
 * and each held button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.DirectInput;

namespace PolledDevices {
  public delegate void PolledJoystickEventHandler ( object sender, PolledJoystickEventArgs e );

  public class PolledJoystickEventArgs : EventArgs {
    public int X { get; }
    public int Y { get; }
    public int Z { get; }
    public int Rx { get; }
    public int Ry { get; }
    public int Rz { get; }
    // Slider 0 as X, slider 1 as Y.
    public Point Sliders { get; }
    // The first point-of-view value, raw.
    public int Pov { get; }
    // The button's number, or -1 for none.
    public int Button { get; }

    internal PolledJoystickEventArgs ( JoystickState state, int button ) {
      X = state.X;
      Y = state.Y;
      Z = state.Z;
      Rx = state.Rx;
      Ry = state.Ry;
      Rz = state.Rz;
      int[] sliders = state.GetSlider();
      Sliders = new Point( sliders[ 0 ], sliders[ 1 ] );
      Pov = state.GetPointOfView()[ 0 ];
      Button = button;
    }
  }

  // The first attached game controller, through DirectInput.
  public class PolledJoystick : PolledDevice {
    Device _device;
    // What each event last reported; null until the first poll after Acquire.
    PolledJoystickEventArgs _position;
    PolledJoystickEventArgs _rotation;
    PolledJoystickEventArgs _slider;
    PolledJoystickEventArgs _pointOfView;
    byte[] _buttons;

    /// <summary>
    /// A group is reported when some axis differs from its last reported value by more than the
    /// threshold, so the default 0 reports every change and 2 ignores moves of exactly 2.
    /// </summary>
    public int PositionThreshold { get; set; }
    public int RotationThreshold { get; set; }
    public int SliderThreshold { get; set; }

    public event PolledJoystickEventHandler JoystickPolledEvent;
    public event PolledJoystickEventHandler JoystickPositionEvent;
    public event PolledJoystickEventHandler JoystickRotationEvent;
    public event PolledJoystickEventHandler JoystickSliderEvent;
    public event PolledJoystickEventHandler JoystickPointOfViewEvent;
    public event PolledJoystickEventHandler JoystickDownEvent;
    public event PolledJoystickEventHandler JoystickUpEvent;

    public PolledJoystick ( Control owner ) : base( owner ) {
    }
    //----------
    protected override bool AcquireDevice () {
      foreach ( DeviceInstance instance in Manager.GetDevices( DeviceClass.GameControl, EnumDevicesFlags.AttachedOnly ) ) {
        _device = new Device( instance.InstanceGuid );
        // Background with NonExclusive lets the controller be read while the owner window is not
        // in front and share it with other programs; the loop returns on its first device.
        _device.SetCooperativeLevel( _owner, CooperativeLevelFlags.Background | CooperativeLevelFlags.NonExclusive );
        _device.SetDataFormat( DeviceDataFormat.Joystick );
        _device.Acquire();
        _position = _rotation = _slider = _pointOfView = null;
        _buttons = null;
        return true;
      }
      return false;
    }
    //----
    protected override void ReleaseDevice () {
      _device.Unacquire();
      _device.Dispose();
      _device = null;
    }
    //----
    protected override void Poll () {
      JoystickState state;
      try {
        _device.Poll();
        state = _device.CurrentJoystickState;
      } catch ( InputLostException ) {
        Lose();
        return;
      }
      PolledJoystickEventArgs e = new PolledJoystickEventArgs( state, -1 );
      JoystickPolledEvent?.Invoke( this, e );
      // Comparing against the last reported value, not the last poll, lets slow drift add up: with
      // threshold 2, X going 0, 1, 2, 3 reports at 0 and again at 3.
      if ( _position == null || Beyond( PositionThreshold, e.X - _position.X, e.Y - _position.Y, e.Z - _position.Z ) ) {
        _position = e;
        JoystickPositionEvent?.Invoke( this, e );
      }
      if ( _rotation == null || Beyond( RotationThreshold, e.Rx - _rotation.Rx, e.Ry - _rotation.Ry, e.Rz - _rotation.Rz ) ) {
        _rotation = e;
        JoystickRotationEvent?.Invoke( this, e );
      }
      if ( _slider == null || Beyond( SliderThreshold, e.Sliders.X - _slider.Sliders.X, e.Sliders.Y - _slider.Sliders.Y ) ) {
        _slider = e;
        JoystickSliderEvent?.Invoke( this, e );
      }
      if ( _pointOfView == null || e.Pov != _pointOfView.Pov ) {
        _pointOfView = e;
        JoystickPointOfViewEvent?.Invoke( this, e );
      }
      byte[] buttons = state.GetButtons();
      for ( int i = 0; i < buttons.Length; i++ ) {
        // Bit 0x80 of a button byte is its pressed flag; with no earlier buttons, as after
        // Acquire, each held button counts as newly down and none as up.
        bool down = ( buttons[ i ] & 0x80 ) != 0;
        if ( down != ( _buttons != null && ( _buttons[ i ] & 0x80 ) != 0 ) ) {
          ( down ? JoystickDownEvent : JoystickUpEvent )?.Invoke( this, new PolledJoystickEventArgs( state, i ) );
        }
      }
      _buttons = buttons;
    }
    //----------
    static bool Beyond ( int threshold, params int[] differences ) {
      // True as soon as any difference's absolute value exceeds the threshold; a difference equal
      // to it does not count.
      foreach ( int difference in differences ) {
        if ( Math.Abs( difference ) > threshold ) {
          return true;
        }
      }
      return false;
    }
  }
}
