/*
 * Bridges .NET event subscriptions to COM connection points on a control's connection point
 * container. Each provider class holds one IConnectionPointContainer and, when the first handler
 * is added, looks up one connection point by a fixed interface GUID. Every add_X call creates a
 * new sink helper, advises it and keeps it in a list with its cookie and delegate. Every remove_X
 * call unadvises the first helper holding an equal delegate and releases the connection point once
 * that helper was the last one. Finalize, called directly or through Dispose, unadvises whatever
 * is left. Add, remove and Finalize all lock on the provider instance, so subscription changes
 * happen one call at a time.
 */
namespace ImageUploaderControlLibrary {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;
    using System.Threading;
    
    
    internal sealed partial class _IThumbnailEvents_EventProvider : IDisposable
    {
        
        /// <summary>
        /// Connects this provider: looks up the connection point for its event interface and starts
        /// an empty helper list. The add methods call it under the instance lock whenever
        /// m_ConnectionPoint is null, so it runs again after the last handler is removed or after
        /// Finalize has torn the connection down.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The Guid(byte[]) constructor reads the first three GUID fields little-endian, so
            // this byte order differs from the GUID's usual hyphenated text form.
            Guid GUID = new Guid(new byte[] {
                        0x4f,
                        0x88,
                        0x7f,
                        0xa7,
                        0x1b,
                        5,
                        15,
                        0x4b,
                        0x9b,
                        0x42,
                        190,
                        40,
                        210,
                        0xcf,
                        0xca,
                        0x24});
            // A failing lookup throws, so neither field below gets assigned and the provider stays
            // unconnected; the next add call tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref GUID, out pCP);
            this.m_ConnectionPoint = pCP;
            // The list always starts empty, because the helpers of an earlier connection were
            // unadvised and dropped with it.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one handler. Each call gets its own sink helper and its own advise, even for
        /// a delegate that is already subscribed, so adding the same delegate twice gives two
        /// registrations with two cookies.
        /// </summary>
        public void add_InitComplete(_IThumbnailEvents_InitCompleteEventHandler Delegate)
        {
			  // Add, remove and Finalize all take this same lock on the instance, so the list and
			  // the connection point are never changed by two calls at once.
			  Monitor.Enter(this);
			  try
			  {
				  // A null connection point means no subscription is live, either because none was
				  // ever made or because the connection was torn down. In both cases the lookup
				  // happens here.
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IThumbnailEvents_SinkHelper srcItfSinkHelper = new _IThumbnailEvents_SinkHelper();
				  int cookie = 0;
				  // Advise registers the helper as a sink and returns a cookie that names this one
				  // registration. If it throws, the helper never reaches the list, and a
				  // connection point that Init has just obtained stays held.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  // The cookie is stored on the helper because remove and Finalize have to pass it
				  // back to Unadvise to end exactly this registration.
				  srcItfSinkHelper.m_dwCookie = cookie;
				  // remove_InitComplete matches helpers on this field, so a helper built here is
				  // found only through that method.
				  srcItfSinkHelper.m_InitCompleteDelegate = Delegate;
				  // The list has one entry per successful advise, in subscription order, and
				  // remove scans it from the front.
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Ends at most one registration: the first helper whose InitComplete delegate equals the
        /// argument. Delegate equality compares target and method, so a new delegate built over the
        /// same method and object still matches. If nothing matches, nothing changes.
        /// </summary>
        public void remove_InitComplete(_IThumbnailEvents_InitCompleteEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  // A null list means Init never completed or the last registration is already
				  // gone, so there is nothing to unadvise.
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  // Count is read once, before any removal, and its value decides below whether
				  // this removal leaves the list empty.
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IThumbnailEvents_SinkHelper srcItfSinkHelper = ((_IThumbnailEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  // The null check skips helpers that carry no InitComplete delegate before
					  // Equals is called.
					  if (((srcItfSinkHelper.m_InitCompleteDelegate != null) 
								  && srcItfSinkHelper.m_InitCompleteDelegate.Equals(Delegate)))
					  {
						  // The helper leaves the list before Unadvise runs, so it is already out
						  // of the list even if Unadvise throws.
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  // With other helpers still registered, the connection point stays in
						  // use. For example, Count 3 leaves 2 entries, and the loop stops here
						  // because index would now skip the entry that moved into the removed
						  // slot.
						  if( Count > 1 ) 
							  break;
						  // Count was 1, so the list is now empty. The connection point is
						  // released and both fields are nulled, which puts the provider back into
						  // its unconnected state so the next add calls Init again.
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Same steps as add_InitComplete, but the delegate goes into the helper's Click field.
        /// Helpers for both events share one list and one connection point.
        /// </summary>
        public void add_Click(_IThumbnailEvents_ClickEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IThumbnailEvents_SinkHelper srcItfSinkHelper = new _IThumbnailEvents_SinkHelper();
				  int cookie = 0;
				  // Every advise gets its own cookie, so two helpers holding the same Click
				  // delegate can be unadvised separately.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_ClickDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Removes the first helper whose Click delegate equals the argument. The list can hold
        /// Click and InitComplete helpers mixed together, and only the Click field is checked here.
        /// </summary>
        public void remove_Click(_IThumbnailEvents_ClickEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  // This count covers helpers of both events, so removing the last Click handler
				  // keeps the connection point while any InitComplete helper remains.
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IThumbnailEvents_SinkHelper srcItfSinkHelper = ((_IThumbnailEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_ClickDelegate != null) 
								  && srcItfSinkHelper.m_ClickDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  // Example: one InitComplete helper and one Click helper give Count 2, so
						  // removing the Click one breaks here and the connection stays up for
						  // InitComplete.
						  if( Count > 1 ) 
							  break;
						  // Reached only when this helper was the only one left. Releasing the
						  // wrapper and clearing both fields makes the next add_Click or
						  // add_InitComplete reconnect through Init.
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Only stores the container and does not contact it further; no connection point is looked
        /// up until a handler is added. The cast throws InvalidCastException if the object does not
        /// implement IConnectionPointContainer.
        /// </summary>
        public _IThumbnailEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Tears down through Finalize and then calls GC.SuppressFinalize. Calling it a second time
        /// does nothing more, because Finalize returns early once m_ConnectionPoint is null.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Unadvises every helper still in the list, in list order, then releases the connection
        /// point and clears both fields. It uses the same lock as add and remove.
        /// </summary>
        public void Finalize()
        {
			  Monitor.Enter(this);
			  try
			  {
				  // Null covers both a provider that never connected and one already torn down by
				  // the last remove or an earlier call.
				  if( m_ConnectionPoint == null )
				  {
					  return;
				  }
				  // The list cannot be null here: Init assigns it right after m_ConnectionPoint,
				  // and every teardown clears both fields together.
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IThumbnailEvents_SinkHelper srcItfSinkHelper = ((_IThumbnailEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  // The list is only walked here, not edited, and it is dropped as a whole
					  // afterwards. If an Unadvise throws, the lock is still released by the
					  // finally block, but the later helpers and the connection point are left as
					  // they were.
					  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
				  }
				  // ReleaseComObject decrements the runtime callable wrapper's reference count, so
				  // the COM object can be freed without waiting for garbage collection.
				  Marshal.ReleaseComObject(m_ConnectionPoint);
				  m_ConnectionPoint = null;
				  m_aEventSinkHelpers = null;
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Assigned once by the constructor and read only by Init; this class never releases it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Sink helpers, one per live advise, each holding its cookie and one delegate. Null while
        /// the provider is unconnected.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Non-null from a successful Init until the last remove or Finalize. The add methods and
        /// Finalize test its null state to tell whether a connection exists.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }


    internal sealed partial class _IShellComboBoxEvents_EventProvider : IDisposable
    {
        
        /// <summary>
        /// Connects on demand, exactly as the thumbnail provider does, but to the connection point
        /// for this provider's own event interface.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Byte-array form of the interface GUID. Its first four bytes, then the next two
            // pairs, are stored least significant byte first.
            Guid GUID = new Guid(new byte[] {
                        0xd7,
                        0x1b,
                        0xb0,
                        0x59,
                        0xb9,
                        0x1b,
                        250,
                        0x4e,
                        0x9d,
                        190,
                        0xba,
                        0x21,
                        0xb9,
                        0x95,
                        0x8f,
                        8});
            // The connection point comes back as a runtime callable wrapper, which this provider
            // owns until it passes it to ReleaseComObject.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref GUID, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Connects if needed, then advises a new helper and records its cookie and InitComplete
        /// delegate, all under the instance lock.
        /// </summary>
        public void add_InitComplete(_IShellComboBoxEvents_InitCompleteEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IShellComboBoxEvents_SinkHelper srcItfSinkHelper = new _IShellComboBoxEvents_SinkHelper();
				  int cookie = 0;
				  // A failing Advise throws before the helper is added to the list, so the list
				  // never holds a helper without a valid cookie.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_InitCompleteDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Removes one registration per call. A delegate that was added twice needs two remove
        /// calls before both of its subscriptions end.
        /// </summary>
        public void remove_InitComplete(_IShellComboBoxEvents_InitCompleteEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  // Example: after the same handler is added twice, Count is 2. The first removal
				  // breaks after unadvising with one helper left; the second sees Count 1 and
				  // releases the connection point.
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IShellComboBoxEvents_SinkHelper srcItfSinkHelper = ((_IShellComboBoxEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_InitCompleteDelegate != null) 
								  && srcItfSinkHelper.m_InitCompleteDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  if( Count > 1 ) 
							  break;
						  // This was the last registration, so the wrapper is released and both
						  // fields are cleared; a later add reconnects through Init.
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Casts and stores the container without connecting; the connection point is found lazily
        /// on the first add_InitComplete.
        /// </summary>
        public _IShellComboBoxEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs the teardown in Finalize, then asks the garbage collector not to finalize this
        /// object.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Tears down every remaining registration under the instance lock, then releases the
        /// connection point.
        /// </summary>
        public void Finalize()
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  return;
				  }
				  // This Count is the number of helpers still advised, because remove takes each
				  // unsubscribed helper out of the list.
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IShellComboBoxEvents_SinkHelper srcItfSinkHelper = ((_IShellComboBoxEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
				  }
				  // Releases the wrapper only after every cookie has been unadvised, because
				  // Unadvise needs a live connection point.
				  Marshal.ReleaseComObject(m_ConnectionPoint);
				  m_ConnectionPoint = null;
				  m_aEventSinkHelpers = null;
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Null until the first add, and null again once the last helper is removed or Finalize
        /// runs.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }


    internal sealed partial class _IUploadPaneEvents_EventProvider : IDisposable
    {
        
        /// <summary>
        /// Connects to this provider's event interface the same lazy way as the other providers;
        /// add_InitComplete calls it when no connection point is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            Guid GUID = new Guid(new byte[] {
                        0xe1,
                        0x92,
                        0xf1,
                        0x6b,
                        0x39,
                        0xb1,
                        0x3b,
                        0x43,
                        0xa5,
                        0x3b,
                        0xcc,
                        0xb1,
                        0x55,
                        0x79,
                        0x9c,
                        0x21});
            // The out parameter carries the connection point only when the call succeeds, because
            // a failing call throws before the assignment below.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref GUID, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call advises a new sink helper that holds just this InitComplete delegate, together
        /// with the cookie needed to unadvise it later.
        /// </summary>
        public void add_InitComplete(_IUploadPaneEvents_InitCompleteEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IUploadPaneEvents_SinkHelper srcItfSinkHelper = new _IUploadPaneEvents_SinkHelper();
				  int cookie = 0;
				  // The cookie belongs to this registration alone and is the only handle remove
				  // has for ending it.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_InitCompleteDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Matches by delegate equality and removes only the first matching helper, then stops
        /// scanning.
        /// </summary>
        public void remove_InitComplete(_IUploadPaneEvents_InitCompleteEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  // A snapshot of the list length taken before RemoveAt; 1 means this removal
				  // leaves the provider with no subscribers.
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IUploadPaneEvents_SinkHelper srcItfSinkHelper = ((_IUploadPaneEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_InitCompleteDelegate != null) 
								  && srcItfSinkHelper.m_InitCompleteDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  // Breaking right after RemoveAt also keeps the loop from reading past
						  // the list, which has become one entry shorter than Count.
						  if( Count > 1 ) 
							  break;
						  // The last registration is gone, so the provider releases its connection
						  // point and returns to the unconnected state.
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Stores the container for Init to use later; nothing is advised until a handler is added.
        /// </summary>
        public _IUploadPaneEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Dispose and Finalize run the same teardown, and SuppressFinalize follows it so the
        /// garbage collector does not finalize this object.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Unadvises all remaining helpers, releases the connection point and clears state. A
        /// second call finds m_ConnectionPoint null and returns.
        /// </summary>
        public void Finalize()
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  return;
				  }
				  // Every helper in the list still holds a live cookie, because remove takes
				  // helpers out of the list before it unadvises them.
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IUploadPaneEvents_SinkHelper srcItfSinkHelper = ((_IUploadPaneEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
				  }
				  Marshal.ReleaseComObject(m_ConnectionPoint);
				  m_ConnectionPoint = null;
				  m_aEventSinkHelpers = null;
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }


    internal sealed partial class _IUploadItemEvents_EventProvider : IDisposable
    {
        
        /// <summary>
        /// Looks up the connection point for this provider's event interface by GUID and starts an
        /// empty helper list, using the same pattern as the other providers.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The first three GUID fields appear here least significant byte first, as the
            // Guid(byte[]) constructor expects.
            Guid GUID = new Guid(new byte[] {
                        0x59,
                        0x45,
                        0x79,
                        0xf1,
                        0x3b,
                        0x56,
                        0x2f,
                        0x4b,
                        0xab,
                        0xb0,
                        0x54,
                        14,
                        20,
                        0xf1,
                        8,
                        0xe5});
            // The lookup throws on failure, leaving both fields below unassigned.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref GUID, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Only stores the container; connecting is left to Init.
        /// </summary>
        public _IUploadItemEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Delegates the teardown to Finalize, then calls GC.SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Under the instance lock, unadvises every helper in the list and releases the connection
        /// point; it returns at once if no connection point is held.
        /// </summary>
        public void Finalize()
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  return;
				  }
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  // The cast assumes the list holds only this provider's helper type; the list
					  // is private and built only by Init.
					  _IUploadItemEvents_SinkHelper srcItfSinkHelper = ((_IUploadItemEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
				  }
				  // Releasing the wrapper and nulling both fields together keeps the rule that the
				  // list is non-null whenever m_ConnectionPoint is.
				  Marshal.ReleaseComObject(m_ConnectionPoint);
				  m_ConnectionPoint = null;
				  m_aEventSinkHelpers = null;
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }


    internal sealed partial class _IUploadItemsEvents_EventProvider : IDisposable
    {
        
        /// <summary>
        /// Connects lazily to this provider's own event interface: it finds the connection point by
        /// GUID and creates the helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            Guid GUID = new Guid(new byte[] {
                        0xf8,
                        12,
                        0x47,
                        0xf7,
                        0x43,
                        0x20,
                        4,
                        0x47,
                        190,
                        0x94,
                        0xf8,
                        0xee,
                        0x4e,
                        5,
                        0x1b,
                        0x63});
            // Both fields are assigned only after FindConnectionPoint returns, so a throwing
            // lookup leaves no half-connected state.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref GUID, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Casts the container and keeps it; the cast throws InvalidCastException if the object
        /// lacks IConnectionPointContainer.
        /// </summary>
        public _IUploadItemsEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Calling Dispose more than once adds nothing, because the first teardown nulls
        /// m_ConnectionPoint and later calls return early.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Same teardown as the other providers: unadvise each cookie in list order, release the
        /// connection point, clear both fields.
        /// </summary>
        public void Finalize()
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  return;
				  }
				  // Count cannot change during the loop, because the lock is held and the loop
				  // does not edit the list.
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IUploadItemsEvents_SinkHelper srcItfSinkHelper = ((_IUploadItemsEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
				  }
				  // Runs only after every registration has been unadvised through this same
				  // wrapper.
				  Marshal.ReleaseComObject(m_ConnectionPoint);
				  m_ConnectionPoint = null;
				  m_aEventSinkHelpers = null;
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }


    internal sealed partial class _IImageUploaderEvents_EventProvider : IDisposable
    {
        
        /// <summary>
        /// Same lazy connect scheme, but for the control's own events' connection point.
        /// </summary>
        private void Init()
        {
            // Every add/remove pair below shares the single connection point found here and keeps
            // its helpers in one common list.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            Guid GUID = new Guid(new byte[] {
                        0xf0,
                        0x73,
                        0x3e,
                        0x41,
                        0x1d,
                        0x68,
                        2,
                        0x49,
                        0x93,
                        0xc9,
                        15,
                        0xd2,
                        0xe9,
                        0x56,
                        0xfd,
                        0x96});
            // If this throws, no add in this provider can succeed, because each one calls Init
            // again and fails the same way.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref GUID, out pCP);
            this.m_ConnectionPoint = pCP;
            // One list holds helpers for every event of this interface; each helper carries only
            // the delegate its add method set.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Connects if needed, then advises a new helper holding this Progress delegate and its
        /// cookie.
        /// </summary>
        public void add_Progress(_IImageUploaderEvents_ProgressEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // One advise per handler: three Progress handlers mean three registered sinks on
				  // the same connection point.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_ProgressDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Finds the first helper whose Progress delegate equals the argument, then unadvises it
        /// and removes it from the list.
        /// </summary>
        public void remove_Progress(_IImageUploaderEvents_ProgressEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  // This count spans every event's helpers. With one Progress and one Error
				  // helper, removing Progress sees Count 2 and leaves the connection up for Error.
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_ProgressDelegate != null) 
								  && srcItfSinkHelper.m_ProgressDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  if( Count > 1 ) 
							  break;
						  // Only the very last helper of any event triggers this release; a later
						  // add of any event reconnects through Init.
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Same subscribe steps, with the delegate stored in the helper's UploadFileCountChange
        /// field.
        /// </summary>
        public void add_UploadFileCountChange(_IImageUploaderEvents_UploadFileCountChangeEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // Advise comes before the helper is added to the list, so a throwing Advise
				  // leaves the list unchanged.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_UploadFileCountChangeDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Removes one UploadFileCountChange registration; helpers for other events are skipped by
        /// the field check.
        /// </summary>
        public void remove_UploadFileCountChange(_IImageUploaderEvents_UploadFileCountChangeEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  // A list emptied by remove or Finalize is null rather than empty, so the null
				  // check above handles that case before this line.
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_UploadFileCountChangeDelegate != null) 
								  && srcItfSinkHelper.m_UploadFileCountChangeDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  // Another helper of any event is still registered, so the connection
						  // point is kept.
						  if( Count > 1 ) 
							  break;
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Subscribes a ViewChange handler through its own helper and cookie.
        /// </summary>
        public void add_ViewChange(_IImageUploaderEvents_ViewChangeEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // The cookie is only meaningful to this connection point. After a teardown and a
				  // new Init, older cookies are gone together with the list that held them.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_ViewChangeDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Unsubscribes the first equal ViewChange delegate; a delegate that was never added leaves
        /// everything unchanged.
        /// </summary>
        public void remove_ViewChange(_IImageUploaderEvents_ViewChangeEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_ViewChangeDelegate != null) 
								  && srcItfSinkHelper.m_ViewChangeDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  // Example: with five helpers, Count is 5, so removing one breaks here
						  // and four stay advised.
						  if( Count > 1 ) 
							  break;
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Adds a PaneResize handler; it connects on first use just like every other add in this
        /// provider.
        /// </summary>
        public void add_PaneResize(_IImageUploaderEvents_PaneResizeEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // Each helper's registration is independent, so any single one can be unadvised
				  // without touching the rest.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_PaneResizeDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Removes the first matching PaneResize helper; it checks only the PaneResize field of
        /// each helper.
        /// </summary>
        public void remove_PaneResize(_IImageUploaderEvents_PaneResizeEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_PaneResizeDelegate != null) 
								  && srcItfSinkHelper.m_PaneResizeDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  // The break also ends the scan, so at most one matching helper is
						  // removed per call.
						  if( Count > 1 ) 
							  break;
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Subscribes a SelectionChange handler by advising a new sink helper.
        /// </summary>
        public void add_SelectionChange(_IImageUploaderEvents_SelectionChangeEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // The out cookie is copied onto the helper right away; remove and Finalize
				  // depend on it.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_SelectionChangeDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Unsubscribes one SelectionChange registration matched by delegate equality.
        /// </summary>
        public void remove_SelectionChange(_IImageUploaderEvents_SelectionChangeEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_SelectionChangeDelegate != null) 
								  && srcItfSinkHelper.m_SelectionChangeDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  if( Count > 1 ) 
							  break;
						  // Reached only when Count was 1. Releasing here means the provider holds
						  // no COM reference while it has no subscribers.
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Adds an InitComplete handler to the shared list of this control's event helpers.
        /// </summary>
        public void add_InitComplete(_IImageUploaderEvents_InitCompleteEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // A new connection point obtained by Init is advised here first; if Advise
				  // throws, that connection point stays held with an empty list.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_InitCompleteDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Removes the first helper whose InitComplete delegate equals the argument.
        /// </summary>
        public void remove_InitComplete(_IImageUploaderEvents_InitCompleteEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_InitCompleteDelegate != null) 
								  && srcItfSinkHelper.m_InitCompleteDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  // Example: one InitComplete and two Progress helpers give Count 3;
						  // removing InitComplete breaks here with two helpers left.
						  if( Count > 1 ) 
							  break;
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Subscribes a BeforeUpload handler through a dedicated helper and cookie.
        /// </summary>
        public void add_BeforeUpload(_IImageUploaderEvents_BeforeUploadEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // Adding the same BeforeUpload delegate again gives a second, separate
				  // registration on this connection point.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_BeforeUploadDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Ends one BeforeUpload registration, the first match in subscription order.
        /// </summary>
        public void remove_BeforeUpload(_IImageUploaderEvents_BeforeUploadEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_BeforeUploadDelegate != null) 
								  && srcItfSinkHelper.m_BeforeUploadDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  // Other registrations remain, so only this helper's cookie is unadvised.
						  if( Count > 1 ) 
							  break;
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Adds a SortModeChange handler; it calls Init first when unconnected.
        /// </summary>
        public void add_SortModeChange(_IImageUploaderEvents_SortModeChangeEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // The helper is advised before it holds any delegate; its SortModeChange field
				  // is set right after the cookie.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_SortModeChangeDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Removes the first helper whose SortModeChange delegate equals the argument.
        /// </summary>
        public void remove_SortModeChange(_IImageUploaderEvents_SortModeChangeEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_SortModeChangeDelegate != null) 
								  && srcItfSinkHelper.m_SortModeChangeDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  // More than one helper was registered before this removal, so the
						  // connection point stays.
						  if( Count > 1 ) 
							  break;
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Subscribes a BeforePackageUpload handler with its own advise.
        /// </summary>
        public void add_BeforePackageUpload(_IImageUploaderEvents_BeforePackageUploadEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // Each helper is registered separately, so this advise is unrelated to any other
				  // event's helper.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_BeforePackageUploadDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Unsubscribes one BeforePackageUpload handler; it does nothing if none matches.
        /// </summary>
        public void remove_BeforePackageUpload(_IImageUploaderEvents_BeforePackageUploadEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_BeforePackageUploadDelegate != null) 
								  && srcItfSinkHelper.m_BeforePackageUploadDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  if( Count > 1 ) 
							  break;
						  // The final helper is gone, so the connection point is released and the
						  // list is discarded.
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Adds an InnerComplete handler via a new sink helper.
        /// </summary>
        public void add_InnerComplete(_IImageUploaderEvents_InnerCompleteEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // Advise runs under the instance lock, so the cookie and the list entry are
				  // recorded before any other add or remove can run.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_InnerCompleteDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Removes the first helper holding an equal InnerComplete delegate.
        /// </summary>
        public void remove_InnerComplete(_IImageUploaderEvents_InnerCompleteEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_InnerCompleteDelegate != null) 
								  && srcItfSinkHelper.m_InnerCompleteDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  // Count counts helpers from every event, not only InnerComplete ones.
						  if( Count > 1 ) 
							  break;
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Subscribes an AfterUpload handler, connecting first if needed.
        /// </summary>
        public void add_AfterUpload(_IImageUploaderEvents_AfterUploadEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // The helper joins the list only after Advise succeeds.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_AfterUploadDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Ends one AfterUpload registration, matched by delegate equality.
        /// </summary>
        public void remove_AfterUpload(_IImageUploaderEvents_AfterUploadEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_AfterUploadDelegate != null) 
								  && srcItfSinkHelper.m_AfterUploadDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  if( Count > 1 ) 
							  break;
						  // Example: a single AfterUpload helper gives Count 1, so the connection
						  // point is released and the next add reconnects.
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Adds an Error handler, with its own sink helper registered on the shared connection
        /// point.
        /// </summary>
        public void add_Error(_IImageUploaderEvents_ErrorEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // Two Error handlers mean two helpers and two cookies on the same connection
				  // point.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_ErrorDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Removes the first helper whose Error delegate equals the argument.
        /// </summary>
        public void remove_Error(_IImageUploaderEvents_ErrorEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_ErrorDelegate != null) 
								  && srcItfSinkHelper.m_ErrorDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  // Other helpers remain, so the connection point is kept and only this
						  // cookie is unadvised.
						  if( Count > 1 ) 
							  break;
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Subscribes a FolderChange handler through a dedicated advise.
        /// </summary>
        public void add_FolderChange(_IImageUploaderEvents_FolderChangeEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // The returned cookie is copied onto the helper at once so that the helper can
				  // be unadvised later.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_FolderChangeDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Unsubscribes one FolderChange registration; a handler that was never added changes
        /// nothing.
        /// </summary>
        public void remove_FolderChange(_IImageUploaderEvents_FolderChangeEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_FolderChangeDelegate != null) 
								  && srcItfSinkHelper.m_FolderChangeDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  if( Count > 1 ) 
							  break;
						  // Last helper removed, so the provider drops its connection point
						  // reference and resets to unconnected.
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Adds an AfterPost handler by advising a new helper that holds it.
        /// </summary>
        public void add_AfterPost(_IImageUploaderEvents_AfterPostEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  Init();
				  }
				  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = new _IImageUploaderEvents_SinkHelper();
				  int cookie = 0;
				  // As with every add here, a repeat of the same delegate is advised again rather
				  // than merged.
				  m_ConnectionPoint.Advise( srcItfSinkHelper, out cookie);
				  srcItfSinkHelper.m_dwCookie = cookie;
				  srcItfSinkHelper.m_AfterPostDelegate = Delegate;
				  m_aEventSinkHelpers.Add(srcItfSinkHelper);
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Removes the first helper whose AfterPost delegate equals the argument.
        /// </summary>
        public void remove_AfterPost(_IImageUploaderEvents_AfterPostEventHandler Delegate)
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_aEventSinkHelpers == null )
				  {
					  return;
				  }
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  if (((srcItfSinkHelper.m_AfterPostDelegate != null) 
								  && srcItfSinkHelper.m_AfterPostDelegate.Equals(Delegate)))
					  {
						  m_aEventSinkHelpers.RemoveAt(index);
						  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
						  if( Count > 1 ) 
							  break;
						  // Count was 1, so no helper of any event remains: the wrapper is
						  // released and both fields are cleared.
						  Marshal.ReleaseComObject(m_ConnectionPoint);
						  m_ConnectionPoint = null;
						  m_aEventSinkHelpers = null;
						  break;
					  }
				  }
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Keeps the container for Init; no event connection exists until an add method runs.
        /// </summary>
        public _IImageUploaderEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs Finalize's teardown, then calls GC.SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Unadvises every helper of every event in list order, then releases the shared connection
        /// point.
        /// </summary>
        public void Finalize()
        {
			  Monitor.Enter(this);
			  try
			  {
				  if( m_ConnectionPoint == null )
				  {
					  return;
				  }
				  // Non-null here, because m_ConnectionPoint is non-null and Init sets both
				  // fields.
				  int Count = m_aEventSinkHelpers.Count;
				  for (int index = 0; index < Count; index++)
				  {
					  _IImageUploaderEvents_SinkHelper srcItfSinkHelper = ((_IImageUploaderEvents_SinkHelper)(m_aEventSinkHelpers[index]));
					  m_ConnectionPoint.Unadvise(srcItfSinkHelper.m_dwCookie);
				  }
				  // Comes after every Unadvise, because each of those calls goes through this same
				  // wrapper.
				  Marshal.ReleaseComObject(m_ConnectionPoint);
				  m_ConnectionPoint = null;
				  m_aEventSinkHelpers = null;
			  }
			  finally
			  {
				  Monitor.Exit(this);
			  }
        }
        
        /// <summary>
        /// Set once in the constructor; Init reads it each time the provider connects.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Helpers for all of this interface's events, one per live advise; null when unconnected.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Shared by every event pair in this provider; null means no advise is live and the next
        /// add calls Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }
}
