/*
 * Connects COM event sources to .NET code. Four dispatch-only interfaces are declared with the
 * identity and dispatch ids of existing COM event sets, one delegate type matches each event
 * method, and sink helper classes implement those interfaces. When the COM side raises an event
 * through IDispatch, the runtime maps the dispatch id to the matching sink method. That method
 * calls the delegate stored in a public field if one is set, and otherwise does nothing. The sinks
 * hold no state besides those delegate fields and an int m_dwCookie that each constructor sets to
 * zero.
 */
namespace ImageUploaderControlLibrary
{
	/// <summary>
	/// The Guid is the interface identifier COM uses for this event set, so it must equal the one
	/// the component declares. ComImport marks the interface as defined outside .NET.
	/// InterfaceIsIDispatch means calls arrive only through IDispatch::Invoke and are matched by
	/// DispId, not by method position.
	/// </summary>
	[System.Runtime.InteropServices.Guid("413E73F0-681D-4902-93C9-0FD2E956FD96")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.ComImport()]
	public interface _IImageUploaderEvents
	{
		/// <summary>
		/// Each DispId must equal the number the component sends for that event. The ids are not
		/// contiguous: 10 and 13 are absent, so a call with either id has no method here.
		/// Renumbering would route calls to the wrong method or drop them.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		void Progress([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Status, int ProgressValue, int ValueMax, int Value, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StatusText);
		[System.Runtime.InteropServices.DispId(2)]
		void UploadFileCountChange();
		[System.Runtime.InteropServices.DispId(3)]
		void ViewChange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Pane);
		[System.Runtime.InteropServices.DispId(4)]
		void PaneResize();
		[System.Runtime.InteropServices.DispId(5)]
		void SelectionChange();
		[System.Runtime.InteropServices.DispId(6)]
		void InitComplete();
		/// <summary>
		/// Unlike most events in this set, this one returns an int, which goes back to the COM code
		/// that raised the event.
		/// </summary>
		[System.Runtime.InteropServices.DispId(7)]
		int BeforeUpload();
		[System.Runtime.InteropServices.DispId(8)]
		void SortModeChange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Pane);
		[System.Runtime.InteropServices.DispId(9)]
		int BeforePackageUpload();
		[System.Runtime.InteropServices.DispId(11)]
		void InnerComplete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Status, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string StatusText);
		[System.Runtime.InteropServices.DispId(12)]
		void AfterUpload([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Response);
		[System.Runtime.InteropServices.DispId(14)]
		void Error(int ErrorCode, int HttpErrorCode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ErrorPage, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string AdditionalInfo);
		[System.Runtime.InteropServices.DispId(15)]
		void FolderChange();
		/// <summary>
		/// The ids jump from 15 to 19, so 16 through 18 have no method in this interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(19)]
		void AfterPost([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Response);
	}

	[System.Runtime.InteropServices.Guid("A77F884F-051B-4B0F-9B42-BE28D2CFCA24")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.ComImport()]
	public interface _IThumbnailEvents
	{
		/// <summary>
		/// The thumbnail, shell combo box and upload pane event sets each start numbering again at
		/// 1, because dispatch ids only have meaning within one interface.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		void InitComplete();
		[System.Runtime.InteropServices.DispId(2)]
		void Click();
	}

	[System.Runtime.InteropServices.Guid("59B01BD7-1BB9-4EFA-9DBE-BA21B9958F08")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.ComImport()]
	public interface _IShellComboBoxEvents
	{
		[System.Runtime.InteropServices.DispId(1)]
		void InitComplete();
	}

	[System.Runtime.InteropServices.Guid("6BF192E1-B139-433B-A53B-CCB155799C21")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.ComImport()]
	public interface _IUploadPaneEvents
	{
		[System.Runtime.InteropServices.DispId(1)]
		void InitComplete();
	}

	/// <summary>
	/// Each delegate copies the parameter list and return type of one event method, so a sink can
	/// forward its arguments unchanged. Each name joins the event set and the method.
	/// </summary>
	public delegate void _IThumbnailEvents_InitCompleteEventHandler();
	public delegate void _IThumbnailEvents_ClickEventHandler();
	public delegate void _IShellComboBoxEvents_InitCompleteEventHandler();
	public delegate void _IUploadPaneEvents_InitCompleteEventHandler();
	public delegate void _IImageUploaderEvents_ProgressEventHandler(string Status, int ProgressValue, int ValueMax, int Value, string StatusText);
	public delegate void _IImageUploaderEvents_UploadFileCountChangeEventHandler();
	public delegate void _IImageUploaderEvents_ViewChangeEventHandler(string Pane);
	public delegate void _IImageUploaderEvents_PaneResizeEventHandler();
	public delegate void _IImageUploaderEvents_SelectionChangeEventHandler();
	public delegate void _IImageUploaderEvents_InitCompleteEventHandler();
	/// <summary>
	/// The two int-returning delegates carry a handler's answer back to the sink, which returns it
	/// to COM.
	/// </summary>
	public delegate int _IImageUploaderEvents_BeforeUploadEventHandler();
	public delegate void _IImageUploaderEvents_SortModeChangeEventHandler(string Pane);
	public delegate int _IImageUploaderEvents_BeforePackageUploadEventHandler();
	public delegate void _IImageUploaderEvents_InnerCompleteEventHandler(string Status, string StatusText);
	public delegate void _IImageUploaderEvents_AfterUploadEventHandler(string Response);
	public delegate void _IImageUploaderEvents_ErrorEventHandler(int ErrorCode, int HttpErrorCode, string ErrorPage, string AdditionalInfo);
	public delegate void _IImageUploaderEvents_FolderChangeEventHandler();
	public delegate void _IImageUploaderEvents_AfterPostEventHandler(string FileName, string Response);

	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed partial class _IThumbnailEvents_SinkHelper
		: _IThumbnailEvents
	{
		/// <summary>
		/// ClassInterfaceType.None stops the runtime from generating a class interface, so COM sees
		/// only _IThumbnailEvents, and FHidden keeps the class out of type library browsers. Each
		/// method checks its delegate field first, so an event with no handler does nothing instead
		/// of throwing a NullReferenceException back into the COM caller.
		/// </summary>
		public void InitComplete()
		{
			if (m_InitCompleteDelegate != null)
			{
				m_InitCompleteDelegate();
			}
		}
		public void Click()
		{
			if (m_ClickDelegate != null)
			{
				m_ClickDelegate();
			}
		}
		/// <summary>
		/// The constructor is internal, so only code in this assembly can create a sink. The
		/// explicit assignments repeat the defaults the fields would already have.
		/// </summary>
		internal _IThumbnailEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_InitCompleteDelegate = null;
			m_ClickDelegate = null;
		}
		/// <summary>
		/// The fields are public so the owning code can set or swap handlers directly. Assigning
		/// null to a delegate field turns that event back into a no-op.
		/// </summary>
		public int m_dwCookie;
		public _IThumbnailEvents_InitCompleteEventHandler m_InitCompleteDelegate;
		public _IThumbnailEvents_ClickEventHandler m_ClickDelegate;
	}

	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed partial class _IShellComboBoxEvents_SinkHelper
		: _IShellComboBoxEvents
	{
		/// <summary>
		/// Follows the same pattern as the thumbnail sink with a single event: a null delegate
		/// means the InitComplete call from COM is ignored.
		/// </summary>
		public void InitComplete()
		{
			if (m_InitCompleteDelegate != null)
			{
				m_InitCompleteDelegate();
			}
		}
		internal _IShellComboBoxEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_InitCompleteDelegate = null;
		}
		public int m_dwCookie;
		public _IShellComboBoxEvents_InitCompleteEventHandler m_InitCompleteDelegate;
	}

	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed partial class _IUploadPaneEvents_SinkHelper
		: _IUploadPaneEvents
	{
		/// <summary>
		/// A null m_InitCompleteDelegate makes this call return without effect.
		/// </summary>
		public void InitComplete()
		{
			if (m_InitCompleteDelegate != null)
			{
				m_InitCompleteDelegate();
			}
		}
		internal _IUploadPaneEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_InitCompleteDelegate = null;
		}
		public int m_dwCookie;
		public _IUploadPaneEvents_InitCompleteEventHandler m_InitCompleteDelegate;
	}

	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed partial class _IUploadItemEvents_SinkHelper
	{
		/// <summary>
		/// This sink implements no event interface and has no delegates; its only state is the
		/// cookie field, set to zero here.
		/// </summary>
		internal _IUploadItemEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
		public int m_dwCookie;
	}

	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed partial class _IUploadItemsEvents_SinkHelper
	{
		/// <summary>
		/// Like the single-item sink, this one has only the cookie field and no event methods.
		/// </summary>
		internal _IUploadItemsEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
		public int m_dwCookie;
	}

	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed partial class _IImageUploaderEvents_SinkHelper : _IImageUploaderEvents
	{
		/// <summary>
		/// Arguments reach the delegate in the same order as the COM call, with strings already
		/// converted from BSTRs by the interface marshaling.
		/// </summary>
		public void Progress(string Status, int ProgressValue, int ValueMax, int Value, string StatusText)
		{
			if (m_ProgressDelegate != null)
			{
				m_ProgressDelegate(Status, ProgressValue, ValueMax, Value, StatusText);
			}
		}
		public void UploadFileCountChange()
		{
			if (m_UploadFileCountChangeDelegate != null)
			{
				m_UploadFileCountChangeDelegate();
			}
		}
		public void ViewChange(string Pane)
		{
			if (m_ViewChangeDelegate != null)
			{
				m_ViewChangeDelegate(Pane);
			}
		}
		public void PaneResize()
		{
			if (m_PaneResizeDelegate != null)
			{
				m_PaneResizeDelegate();
			}
		}
		public void SelectionChange()
		{
			if (m_SelectionChangeDelegate != null)
			{
				m_SelectionChangeDelegate();
			}
		}
		public void InitComplete()
		{
			if (m_InitCompleteDelegate != null)
			{
				m_InitCompleteDelegate();
			}
		}
		/// <summary>
		/// With no handler this returns 0 to COM. If several handlers are combined into
		/// m_BeforeUploadDelegate, all of them run in order and only the last one's return value is
		/// passed back. For example, handlers returning 1 then 0 yield 0.
		/// </summary>
		public int BeforeUpload()
		{
			if (m_BeforeUploadDelegate != null)
			{
				return m_BeforeUploadDelegate();
			}
			return 0;
		}
		public void SortModeChange(string Pane)
		{
			if (m_SortModeChangeDelegate != null)
			{
				m_SortModeChangeDelegate(Pane);
			}
		}
		/// <summary>
		/// Follows the same rule as BeforeUpload: it returns 0 without a handler, and otherwise the
		/// result of the last combined handler.
		/// </summary>
		public int BeforePackageUpload()
		{
			if (m_BeforePackageUploadDelegate != null)
			{
				return m_BeforePackageUploadDelegate();
			}
			return 0;
		}
		public void InnerComplete(string Status, string StatusText)
		{
			if (m_InnerCompleteDelegate != null)
			{
				m_InnerCompleteDelegate(Status, StatusText);
			}
		}
		public void AfterUpload(string Response)
		{
			if (m_AfterUploadDelegate != null)
			{
				m_AfterUploadDelegate(Response);
			}
		}
		/// <summary>
		/// Both numeric codes and both strings pass straight through; the sink does not inspect
		/// them.
		/// </summary>
		public void Error(int ErrorCode, int HttpErrorCode, string ErrorPage, string AdditionalInfo)
		{
			if (m_ErrorDelegate != null)
			{
				m_ErrorDelegate(ErrorCode, HttpErrorCode, ErrorPage, AdditionalInfo);
			}
		}
		public void FolderChange()
		{
			if (m_FolderChangeDelegate != null)
			{
				m_FolderChangeDelegate();
			}
		}
		public void AfterPost(string FileName, string Response)
		{
			if (m_AfterPostDelegate != null)
			{
				m_AfterPostDelegate(FileName, Response);
			}
		}
		/// <summary>
		/// Every delegate field starts null, so until one is assigned the matching COM event is
		/// ignored. The two int events are answered with 0 instead.
		/// </summary>
		internal _IImageUploaderEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ProgressDelegate = null;
			m_UploadFileCountChangeDelegate = null;
			m_ViewChangeDelegate = null;
			m_PaneResizeDelegate = null;
			m_SelectionChangeDelegate = null;
			m_InitCompleteDelegate = null;
			m_BeforeUploadDelegate = null;
			m_SortModeChangeDelegate = null;
			m_BeforePackageUploadDelegate = null;
			m_InnerCompleteDelegate = null;
			m_AfterUploadDelegate = null;
			m_ErrorDelegate = null;
			m_FolderChangeDelegate = null;
			m_AfterPostDelegate = null;
		}
		public int m_dwCookie;
		/// <summary>
		/// There is one field per event method, and the field type fixes the signature a handler
		/// must have. Because the fields are public, += and -= work on them directly to add or
		/// remove handlers.
		/// </summary>
		public _IImageUploaderEvents_ProgressEventHandler m_ProgressDelegate;
		public _IImageUploaderEvents_UploadFileCountChangeEventHandler m_UploadFileCountChangeDelegate;
		public _IImageUploaderEvents_ViewChangeEventHandler m_ViewChangeDelegate;
		public _IImageUploaderEvents_PaneResizeEventHandler m_PaneResizeDelegate;
		public _IImageUploaderEvents_SelectionChangeEventHandler m_SelectionChangeDelegate;
		public _IImageUploaderEvents_InitCompleteEventHandler m_InitCompleteDelegate;
		public _IImageUploaderEvents_BeforeUploadEventHandler m_BeforeUploadDelegate;
		public _IImageUploaderEvents_SortModeChangeEventHandler m_SortModeChangeDelegate;
		public _IImageUploaderEvents_BeforePackageUploadEventHandler m_BeforePackageUploadDelegate;
		public _IImageUploaderEvents_InnerCompleteEventHandler m_InnerCompleteDelegate;
		public _IImageUploaderEvents_AfterUploadEventHandler m_AfterUploadDelegate;
		public _IImageUploaderEvents_ErrorEventHandler m_ErrorDelegate;
		public _IImageUploaderEvents_FolderChangeEventHandler m_FolderChangeDelegate;
		public _IImageUploaderEvents_AfterPostEventHandler m_AfterPostDelegate;
	}
}
