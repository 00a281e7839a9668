using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

// The tests open windows and move the one pointer, so they run one at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace PolledDevices.Tests {
  static class Ui {
    // Pumps this thread's messages, and so the polling timers, until done() holds or 5 s pass.
    public static bool PumpUntil ( Func<bool> done ) {
      Stopwatch watch = Stopwatch.StartNew();
      while ( !done() ) {
        if ( watch.ElapsedMilliseconds > 5000 ) {
          return false;
        }
        Application.DoEvents();
        System.Threading.Thread.Sleep( 5 );
      }
      return true;
    }
    //----
    public static void Pump ( int milliseconds ) {
      Stopwatch watch = Stopwatch.StartNew();
      PumpUntil( () => watch.ElapsedMilliseconds >= milliseconds );
    }
    //----
    public static Label Label ( Form form, string name ) {
      return (Label)form.Controls[ name ];
    }
    //----
    public static void Xdotool ( string arguments ) {
      using ( Process process = Process.Start( new ProcessStartInfo( "xdotool", arguments ) { UseShellExecute = false } ) ) {
        process.WaitForExit();
      }
    }
  }
}
