/*
 * Drives PolledJoystick, directly or through the TestJoystick form, by rewriting the state file
 * between message pumps; each test instance points DIRECTINPUT_JOYSTICK at a fresh temporary file
 * and deletes it afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PolledDevices.Tests {
  // Each test's joystick is a state file of the DirectInput stand-in: X Y Z Rx Ry Rz Slider0 Slider1
  // POV, then the buttons held down.
  public class JoystickTests : IDisposable {
    readonly string _file = Path.Combine( Path.GetTempPath(), Guid.NewGuid() + ".joystick" );

    public JoystickTests () {
      Environment.SetEnvironmentVariable( "DIRECTINPUT_JOYSTICK", _file );
    }
    //----
    public void Dispose () {
      File.Delete( _file );
    }
    //----------
    [Fact]
    public void FormShowsStateAndButtons () {
      // No buttons are held, so the first polls set the state labels and leave the button labels
      // empty.
      File.WriteAllText( _file, "1 2 3 4 5 6 7 8 9000" );
      Form form = new PolledDevices.TestJoystick.MainForm();
      try {
        form.Show();
        Label position = Ui.Label( form, "Position" ), down = Ui.Label( form, "ButtonDown" ), up = Ui.Label( form, "ButtonUp" );
        Assert.True( Ui.PumpUntil( () => position.Text != "" ) );
        Assert.Equal( "(1, 2, 3)", position.Text );
        Assert.Equal( "(4, 5, 6)", Ui.Label( form, "Rotation" ).Text );
        Assert.Equal( "(7, 8)", Ui.Label( form, "Sliders" ).Text );
        Assert.Equal( "9000", Ui.Label( form, "PointOfView" ).Text );
        // Button 3 goes down in the same write as the move, so its down event carries the new
        // axes.
        File.WriteAllText( _file, "10 20 30 4 5 6 7 8 9000 3" );
        Assert.True( Ui.PumpUntil( () => down.Text != "" ) );
        Assert.Equal( "3 at (10, 20, 30)", down.Text );
        Assert.Equal( "", up.Text );
        // Releasing button 3 gives an up event that likewise carries the axes read in that poll.
        File.WriteAllText( _file, "40 50 60 4 5 6 7 8 9000" );
        Assert.True( Ui.PumpUntil( () => up.Text != "" ) );
        Assert.Equal( "3 at (40, 50, 60)", up.Text );
        Assert.Equal( "(40, 50, 60)", position.Text );
      } finally {
        form.Close();
      }
    }
    //----------
    [Fact]
    public void PositionThresholdIgnoresSmallMoves () {
      File.WriteAllText( _file, "0 0 0 0 0 0 0 0 0" );
      using ( Form owner = new Form() ) {
        PolledJoystick joystick = new PolledJoystick( owner ) { PositionThreshold = 2 };
        int polls = 0, moves = 0;
        joystick.JoystickPolledEvent += ( sender, e ) => polls++;
        joystick.JoystickPositionEvent += ( sender, e ) => moves++;
        joystick.Acquire();
        Assert.True( Ui.PumpUntil( () => moves == 1 ) );
        // A move of exactly 2 is not beyond threshold 2, so several polls pass with no second
        // position event; a move of 3 is beyond it.
        File.WriteAllText( _file, "2 0 0 0 0 0 0 0 0" );
        int seen = polls;
        // Waiting for more than three further polls gives the timer time to read the rewritten
        // file.
        Assert.True( Ui.PumpUntil( () => polls > seen + 3 ) );
        Assert.Equal( 1, moves );
        File.WriteAllText( _file, "3 0 0 0 0 0 0 0 0" );
        Assert.True( Ui.PumpUntil( () => moves == 2 ) );
        joystick.Release();
      }
    }
    //----------
    [Fact]
    public void UnpluggedJoystickIsLostOnce () {
      File.WriteAllText( _file, "0 0 0 0 0 0 0 0 0" );
      using ( Form owner = new Form() ) {
        PolledJoystick joystick = new PolledJoystick( owner );
        int polls = 0, lost = 0, released = 0;
        joystick.JoystickPolledEvent += ( sender, e ) => polls++;
        joystick.DeviceLostEvent += ( sender, e ) => lost++;
        joystick.DeviceReleasedEvent += ( sender, e ) => released++;
        joystick.Acquire();
        Assert.True( Ui.PumpUntil( () => polls > 0 ) );
        // Deleting the file makes the next read fail, which the joystick treats as a lost device.
        File.Delete( _file );
        Assert.True( Ui.PumpUntil( () => lost > 0 ) );
        int pollsAtLoss = polls;
        Ui.Pump( 100 );
        // The loss already stopped the timer and cleared the acquired flag, so polls stay fixed
        // and this Release raises no released event.
        joystick.Release();
        Assert.Equal( 1, lost );
        Assert.Equal( pollsAtLoss, polls );
        Assert.Equal( 0, released );
      }
    }
    //----------
    [Fact]
    public void NoJoystickAcquiresNothing () {
      // The constructor set the variable to a file that was never written, so no controller is
      // found, Acquire returns without starting the timer, and the form's labels stay empty.
      using ( Form owner = new Form() ) {
        PolledJoystick joystick = new PolledJoystick( owner );
        int events = 0;
        joystick.DeviceAcquiredEvent += ( sender, e ) => events++;
        joystick.JoystickPolledEvent += ( sender, e ) => events++;
        joystick.Acquire();
        Ui.Pump( 100 );
        Assert.Equal( 0, events );
      }
      Form form = new PolledDevices.TestJoystick.MainForm();
      try {
        form.Show();
        Ui.Pump( 100 );
        foreach ( string name in new[] { "Position", "Rotation", "Sliders", "PointOfView", "ButtonDown", "ButtonUp" } ) {
          Assert.Equal( "", Ui.Label( form, name ).Text );
        }
      } finally {
        form.Close();
      }
    }
  }
}
