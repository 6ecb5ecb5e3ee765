using System;
using System.Windows.Forms;

/// <summary>
/// Redirects a Win32 Window's messages to registered message handlers
/// </summary>
internal sealed class MessageHookWindow : NativeWindow
{
	#region MessageHandler Delegate

	/// <summary>
	/// Handles the window's messages
	/// </summary>
	/// <param name="msg">(in)The Window Message that was sent</param>
	/// <returns>Return a non-zero value if the message was handled</returns>
	public delegate int MessageHandler(ref Message msg);

	#endregion
	#region Fields

	private MessageHandler _WndProc;
	private String _Name = "RedirectedWindow";
	private Boolean _Redirected = false;
	
	#endregion
	#region Constructor

	public MessageHookWindow(IntPtr handle, Boolean redirect)
	{
		AssignHandle(handle);
		this._Redirected = redirect; 									
	}

	#endregion
	#region Methods

	public void AddMessageHandler(MessageHandler handler)
	{
		MessageHandler current;
		MessageHandler expected;
		current = this._WndProc;
		do
		{
			expected = current;
			MessageHandler updated = (MessageHandler)Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref this._WndProc, updated, expected);

		}
		while ((object)current != (object)expected);
	}

	public void RemoveMessageHandler(MessageHandler handler)
	{
		MessageHandler current;
		MessageHandler expected;
		current = this._WndProc;
		do
		{
			expected = current;
			MessageHandler updated = (MessageHandler)Delegate.Remove(expected, handler);
			current = System.Threading.Interlocked.CompareExchange(ref this._WndProc, updated, expected);
		}
		while ((object)current != (object)expected);
	}
	

	public Boolean IsFilterEnabled()
	{
		return this._Redirected;
	}

	public void SetFilterEnabled(Boolean value)
	{
		this._Redirected = value;
	}

	protected override void WndProc(ref Message msg)
	{
		if (this._Redirected)
		{
			if (this.OnMessage(ref msg) != 0) return;
		}
		base.WndProc(ref msg);
	}

	/// <summary>
	/// Process the default handling of a message
	/// </summary>
	/// <param name="msg">(in,out)The Message being handled</param>
	public void ForwardToBaseWndProc(ref Message msg)
	{
		base.WndProc(ref msg);
	}

	public Int32 HiWord (Int32 n)
	{
		return (n >> 16) & 0xffff;
	}

	/// <summary>
	/// Retrieves the lowest 16 bits
	/// </summary>
	/// <param name="n">The parameter to retrieve the lowest bits from</param>
	/// <returns>The 16 bits</returns>
	public Int32 LoWord (Int32 n)
	{
		return n & 0xffff;
	}
	
	public Int32 MakeLong (Int32 low, Int32 high)
	{
		return (high << 16) | (low & 0xffff);
	}

	

	public IntPtr MakeLParam (Int32 low, Int32 high)
	{
		return (IntPtr)((high << 16) | (low & 0xffff));
	}

	#endregion
	#region Event Handlers

	private Int32 OnMessage(ref Message msg)
	{
		return _WndProc != null ?_WndProc(ref msg) : 0;
	}

	#endregion
}
