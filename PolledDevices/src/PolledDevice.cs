using System;
using System.Windows.Forms;

namespace PolledDevices {
  // A device that is read on a timer rather than through its own events. The timer is a Windows
  // Forms one, so every event below is raised on the owner's UI thread.
  public abstract class PolledDevice {
    protected readonly Control _owner;
    readonly Timer _timer = new Timer();
    bool _acquired;

    public event EventHandler DeviceAcquiredEvent;
    public event EventHandler DeviceReleasedEvent;
    public event EventHandler DeviceLostEvent;

    protected PolledDevice ( Control owner ) {
      _owner = owner;
      _timer.Interval = 10;
      _timer.Tick += new EventHandler( OnTick );
    }
    //----------
    public void Acquire () {
      if ( _acquired || !AcquireDevice() ) {
        return;
      }
      _acquired = true;
      _timer.Start();
      DeviceAcquiredEvent?.Invoke( this, EventArgs.Empty );
    }
    //----
    public void Release () {
      if ( !_acquired ) {
        return;
      }
      Stop();
      DeviceReleasedEvent?.Invoke( this, EventArgs.Empty );
    }
    //----
    // Called by a subclass during a poll when its device has gone: it counts as released.
    protected void Lose () {
      Stop();
      DeviceLostEvent?.Invoke( this, EventArgs.Empty );
    }
    //----------
    void Stop () {
      _timer.Stop();
      _acquired = false;
      ReleaseDevice();
    }
    //----
    void OnTick ( object sender, EventArgs e ) {
      Poll();
    }
    //----------
    // Returns false when there is no device to acquire.
    protected abstract bool AcquireDevice ();
    //----
    protected abstract void ReleaseDevice ();
    //----
    protected abstract void Poll ();
  }
}
