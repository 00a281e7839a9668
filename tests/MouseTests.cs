/*
 * Tests PolledMouse through the TestMouse form and directly, moving and clicking the pointer with
 * xdotool and pumping messages until the polled events arrive.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PolledDevices.Tests {
  public class MouseTests {
    [Fact]
    public void FormShowsPointerAndLeftClick () {
      Form form = new PolledDevices.TestMouse.MainForm();
      try {
        form.Show();
        Label client = Ui.Label( form, "Client" ), screen = Ui.Label( form, "Screen" );
        Label down = Ui.Label( form, "ButtonDown" ), up = Ui.Label( form, "ButtonUp" );
        Assert.True( Ui.PumpUntil( () => client.Text != "" ) );
        // The target is taken from the form's own client origin, so both client (100, 60) and its
        // screen point can be checked.
        Point at = form.PointToScreen( new Point( 100, 60 ) );
        Ui.Xdotool( string.Format( "mousemove {0} {1}", at.X, at.Y ) );
        Assert.True( Ui.PumpUntil( () => client.Text == "(100, 60)" ) );
        Assert.Equal( string.Format( "({0}, {1})", at.X, at.Y ), screen.Text );
        // A polled button is seen only while it is held across a poll.
        Ui.Xdotool( "mousedown 1" );
        Assert.True( Ui.PumpUntil( () => down.Text != "" ) );
        Assert.Equal( "", up.Text );
        Ui.Xdotool( "mouseup 1" );
        Assert.True( Ui.PumpUntil( () => up.Text != "" ) );
        // Button 1 in xdotool is the left button, index 0 in PolledMouse, and the pointer stays
        // put, so both events carry the same point.
        Assert.Equal( string.Format( "0 at ({0}, {1})", at.X, at.Y ), down.Text );
        Assert.Equal( string.Format( "0 at ({0}, {1})", at.X, at.Y ), up.Text );
      } finally {
        // Closing, as a user would, releases the mouse; disposing alone would leave it polling.
        form.Close();
      }
    }
    //----------
    [Fact]
    public void AcquireAndReleaseTakeEffectOnce () {
      using ( Form owner = new Form() ) {
        PolledMouse mouse = new PolledMouse( owner );
        int acquired = 0, released = 0, polls = 0;
        mouse.DeviceAcquiredEvent += ( sender, e ) => acquired++;
        mouse.DeviceReleasedEvent += ( sender, e ) => released++;
        mouse.MousePolledEvent += ( sender, e ) => polls++;
        mouse.Acquire();
        // The second Acquire finds the device already acquired and returns; the second Release
        // does the same, so each event fires once and polling stops.
        mouse.Acquire();
        Assert.True( Ui.PumpUntil( () => polls > 0 ) );
        mouse.Release();
        mouse.Release();
        int pollsAtRelease = polls;
        Ui.Pump( 100 );
        Assert.Equal( 1, acquired );
        Assert.Equal( 1, released );
        Assert.Equal( pollsAtRelease, polls );
      }
    }
  }
}
