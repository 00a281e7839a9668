/*
 * Reads the system pointer and buttons through Windows Forms on each poll tick of the base class,
 * raising an event every poll, a move event when the client or screen position differs from the
 * last reported one, and a down or up event for each of five buttons whose state changed since the
 * previous poll.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PolledDevices {
  public delegate void PolledMouseEventHandler ( object sender, PolledMouseEventArgs e );

  public class PolledMouseEventArgs : EventArgs {
    public Point ClientPos { get; }
    public Point ScreenPos { get; }
    // The button's number (0 left, 1 right, 2 middle, 3 and 4 the X buttons), or -1 for none.
    public int Button { get; }

    public PolledMouseEventArgs ( Point clientPos, Point screenPos, int button ) {
      ClientPos = clientPos;
      ScreenPos = screenPos;
      Button = button;
    }
  }

  // The system pointer, read through Windows Forms itself.
  public class PolledMouse : PolledDevice {
    static readonly MouseButtons[] Buttons = {
      MouseButtons.Left, MouseButtons.Right, MouseButtons.Middle, MouseButtons.XButton1, MouseButtons.XButton2
    };
    /// <summary>
    /// False until the first poll after Acquire, so that poll reports a move even at the default
    /// position.
    /// </summary>
    bool _moved;
    Point _clientPos;
    Point _screenPos;
    MouseButtons _buttons;

    public event PolledMouseEventHandler MousePolledEvent;
    public event PolledMouseEventHandler MouseMoveEvent;
    public event PolledMouseEventHandler MouseDownEvent;
    public event PolledMouseEventHandler MouseUpEvent;

    public PolledMouse ( Control owner ) : base( owner ) {
    }
    //----------
    protected override bool AcquireDevice () {
      _moved = false;
      _buttons = MouseButtons.None;
      return true;
    }
    //----
    protected override void ReleaseDevice () {
    }
    //----
    protected override void Poll () {
      Point screenPos = Control.MousePosition;
      // Client position is relative to the owner control, so it changes when the window moves
      // under a still pointer, and that raises a move event.
      Point clientPos = _owner.PointToClient( screenPos );
      MouseButtons buttons = Control.MouseButtons;
      PolledMouseEventArgs e = new PolledMouseEventArgs( clientPos, screenPos, -1 );
      MousePolledEvent?.Invoke( this, e );
      if ( !_moved || clientPos != _clientPos || screenPos != _screenPos ) {
        _moved = true;
        _clientPos = clientPos;
        _screenPos = screenPos;
        MouseMoveEvent?.Invoke( this, e );
      }
      for ( int i = 0; i < Buttons.Length; i++ ) {
        bool down = ( buttons & Buttons[ i ] ) != 0;
        // A press and release that both fall between two polls, 10 ms apart, show no change here
        // and raise nothing.
        if ( down != ( ( _buttons & Buttons[ i ] ) != 0 ) ) {
          ( down ? MouseDownEvent : MouseUpEvent )?.Invoke( this, new PolledMouseEventArgs( clientPos, screenPos, i ) );
        }
      }
      _buttons = buttons;
    }
  }
}
