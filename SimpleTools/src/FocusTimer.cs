using System.Windows.Forms;
using System.Drawing;
using System.Timers;
using System.Runtime.CompilerServices;

namespace SimpleTools
{
	/// <summary>
	/// Helper class for fading text within a control.
	/// </summary>
	/// <remarks>
	/// Use when you wish to flash the 
	/// text colour of a control. If you already know the colour to which you must fade
	/// to/from, it is better just to use an Animation class
	/// </remarks>
	public class FocusTimer : System.Timers.Timer
	{
		//   declare the delegate type for this event 
		public delegate  void  ElapsedDelegate ( Control FocusControl, ElapsedEventArgs TimerArgs, Color OriginalColor );
       
		 
		/// <summary>
		/// Backing store for the Elapsed event below. That event hides the base Timer.Elapsed,
		/// which this class uses to drive it.
		/// </summary>
		private ElapsedDelegate _elapsedHandlers;         

		//  create the actual event

		public event ElapsedDelegate Elapsed  {
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a handler from the combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				_elapsedHandlers += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				_elapsedHandlers -= value; }
		}


		/// <summary>
		/// This default is kept only by the parameterless constructor, since no control exists then
		/// to read a colour from.
		/// </summary>
		private Color _OriginalColor = Control.DefaultBackColor;

		/// <summary>
		/// FocusControl stays null until set, and handlers then receive null.
		/// </summary>
		public FocusTimer()
		{

		}
		/// <summary>
		/// Elapsed event handler - when the timer ticks, we call out to our registered
		/// delegates so that they can handle the event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FocusTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Without a SynchronizingObject the base timer raises Elapsed on a pool thread, so
			// handlers that touch FocusControl must marshal to the UI thread.
			if ((_elapsedHandlers != null))
				_elapsedHandlers(_FocusControl,e,_OriginalColor);
		}

		/// <summary>
		/// Process is as follows:
		/// 
		/// Hook up to the elapsed event
		/// </summary>
		public void Start()
		{
			// Ticks reach the custom Elapsed event only after this method has run. Enabling the
			// timer another way leaves them unforwarded. The handler is taken off first, so a
			// restart does not forward each tick twice.
			base.Elapsed -= new ElapsedEventHandler(FocusTimer_Elapsed);
			base.Elapsed += new ElapsedEventHandler(FocusTimer_Elapsed);
			base.Start ();
		}

		/// <summary>
		/// Flashing control version of the class
		/// </summary>
		/// <param name="Interval">How frequently should the event be invoked</param>
		/// <param name="FocusControl">The control for which the colour will flash</param>
		public FocusTimer(double Interval, Control FocusControl) : base(Interval)
		{
			// Captured once here and passed to handlers on every tick. Assigning FocusControl
			// later does not update it.
			_OriginalColor = FocusControl.BackColor;
			_FocusControl = FocusControl;
		}

		/// <summary>
		/// The control that will flash in colours
		/// </summary>
		public Control FocusControl
		{
			get{return _FocusControl;}
			set {_FocusControl = value;}
		}


		private	Control _FocusControl;
		
	}

	/// <summary>
	/// Event arguments for FocusTimer elapsed event
	/// </summary>
	public class FocusElapsedTimerEventArgs
	{
		private Control _FocusControl;
		private ElapsedEventArgs _TimerArgs;
		private Color _OriginalColor = Control.DefaultBackColor;


		/// <summary>
		/// Control For which we are managing flashing colours
		/// </summary>
		public Control FocusControl
		{
			get {return _FocusControl;}
			set {_FocusControl = value;}
		}

		/// <summary>
		/// Colour to be reset when the timer is cancelled
		/// </summary>
		public Color OriginalColor
		{
			get {return _OriginalColor;}
			set {_OriginalColor = value;}
		}
		/// <summary>
		/// Time to live - when this timer expires, we cancel the state of flashing colours on this control
		/// </summary>
		public ElapsedEventArgs TimerArgs
		{
			get {return _TimerArgs;}
			set {_TimerArgs = value;}
		}

		/// <summary>
		/// Holds the three values that ElapsedDelegate passes separately. It does not derive from
		/// EventArgs.
		/// </summary>
		public FocusElapsedTimerEventArgs(Control FocusControl, ElapsedEventArgs TimerArgs, Color OriginalColor)
		{
			_OriginalColor = OriginalColor;
			_TimerArgs = TimerArgs;
			_FocusControl = FocusControl;
		
		}

	}


}
