// A stand-in for Managed DirectX's DirectInput assembly, which no package registry serves and whose
// devices are not on these machines. It holds only the members that PolledJoystick calls. Its one
// game controller is the text file named by the environment variable DIRECTINPUT_JOYSTICK, holding
// integers separated by white space: X Y Z Rx Ry Rz Slider0 Slider1 POV, then the numbers of the
// buttons held down. The controller is attached while that file exists; on Windows the real
// Microsoft.DirectX.DirectInput assembly takes this one's place.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectInput {
  public enum DeviceClass { GameControl }
  public enum EnumDevicesFlags { AttachedOnly }
  public enum DeviceDataFormat { Joystick }
  [Flags]
  public enum CooperativeLevelFlags { Background = 1, NonExclusive = 2 }

  // The device has gone, as a joystick that was unplugged.
  public class InputLostException : Exception {
  }

  public struct DeviceInstance {
    public Guid InstanceGuid { get; set; }
  }

  public class DeviceList : IEnumerable {
    readonly DeviceInstance[] _instances;

    internal DeviceList ( DeviceInstance[] instances ) {
      _instances = instances;
    }
    //----
    public IEnumerator GetEnumerator () {
      return _instances.GetEnumerator();
    }
  }

  public static class Manager {
    internal static readonly Guid JoystickGuid = Guid.NewGuid();

    //----
    internal static string JoystickFile {
      get { return Environment.GetEnvironmentVariable( "DIRECTINPUT_JOYSTICK" ); }
    }
    //----
    public static DeviceList GetDevices ( DeviceClass deviceClass, EnumDevicesFlags flags ) {
      bool attached = !string.IsNullOrEmpty( JoystickFile ) && File.Exists( JoystickFile );
      return new DeviceList( attached ? new[] { new DeviceInstance { InstanceGuid = JoystickGuid } } : new DeviceInstance[ 0 ] );
    }
  }

  public struct JoystickState {
    readonly int[] _values;
    readonly byte[] _buttons;

    internal JoystickState ( int[] values ) {
      _values = values;
      _buttons = new byte[ 32 ];
      foreach ( int button in values.Skip( 9 ) ) {
        _buttons[ button ] = 0x80;
      }
    }
    //----
    public int X { get { return _values[ 0 ]; } }
    public int Y { get { return _values[ 1 ]; } }
    public int Z { get { return _values[ 2 ]; } }
    public int Rx { get { return _values[ 3 ]; } }
    public int Ry { get { return _values[ 4 ]; } }
    public int Rz { get { return _values[ 5 ]; } }
    //----
    public int[] GetSlider () {
      return new[] { _values[ 6 ], _values[ 7 ] };
    }
    //----
    // The first point of view is the file's; the other three are centred (-1).
    public int[] GetPointOfView () {
      return new[] { _values[ 8 ], -1, -1, -1 };
    }
    //----
    public byte[] GetButtons () {
      return (byte[])_buttons.Clone();
    }
  }

  public class Device : IDisposable {
    readonly string _file;

    public Device ( Guid instanceGuid ) {
      _file = Manager.JoystickFile;
    }
    //----
    public void SetCooperativeLevel ( Control parent, CooperativeLevelFlags flags ) {
    }
    //----
    public void SetDataFormat ( DeviceDataFormat format ) {
    }
    //----
    public void Acquire () {
    }
    //----
    public void Unacquire () {
    }
    //----
    // The file is read by CurrentJoystickState, which also finds it gone.
    public void Poll () {
    }
    //----
    // Reads the file anew at each call.
    public JoystickState CurrentJoystickState {
      get {
        string text;
        try {
          text = File.ReadAllText( _file );
        } catch ( IOException ) {
          throw new InputLostException();
        }
        string[] words = text.Split( (char[])null, StringSplitOptions.RemoveEmptyEntries );
        return new JoystickState( words.Select( int.Parse ).ToArray() );
      }
    }
    //----
    public void Dispose () {
    }
  }
}
