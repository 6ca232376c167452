/*
 * Shows a ContentControl inside a WPF Popup that is sized to cover its host, with optional
 * placement beside a target element, Open and Close storyboards, focus handling and a process-wide
 * stack of open dialogs. Setting IsOpen drives everything: IsOpenChanged calls GotoOpenedState or
 * GotoClosedState, but both wait until OnApplyTemplate and the Loaded event have each run, and
 * then GotoInitialState applies the pending state. On first open, InitializeInnerParts moves
 * Content into a wrapper Grid and moves the template's Root content into a background Grid that
 * becomes the popup content. The static __OpenDialogs list is kept in opening order, with its last
 * entry topmost, and it drives ZOrderChanged, Escape routing and the hand-off of focus between
 * stacked dialogs. UpdatePositioning and TryPlaceOnPreferredPlace turn this control's own
 * HorizontalAlignment, VerticalAlignment and Margin into a pixel margin for the wrapper.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media;

using Infragistics.Controls.Reports.Primitives;

namespace Infragistics.Controls.Reports.Primitives
{
	/// <summary>
    /// Aids in defining custom popup framework.
    /// </summary>
	[TemplatePart(Name = DialogRoot, Type = typeof(ContentControl))]
    public class OverflowDialog : ContentControl
    {
		#region Dependency Properties

		/// <summary>
		/// Identifies IsOpenDependencyProperty 
		/// </summary>	
		public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
            "IsOpen",
            typeof(bool),
            typeof( OverflowDialog ),
            new PropertyMetadata(new PropertyChangedCallback(IsOpenChanged))
        );
        
		/// <summary>
		/// Identifies UseTransitionsProperty 
		/// </summary>	
		public static readonly DependencyProperty UseTransitionsProperty = DependencyProperty.Register("UseTransitions", 
		typeof(bool), typeof(OverflowDialog), new PropertyMetadata(true));
		
		/// <summary>
		/// Identifies CloseOnMouseLeftButtonDownProperty 
		/// </summary>	
		public static readonly DependencyProperty CloseOnMouseLeftButtonDownProperty = DependencyProperty.Register(
            "CloseOnMouseLeftButtonDown",
            typeof(bool),
            typeof( OverflowDialog ),
			null
        );
        
		/// <summary>
		/// Identifies CloseOnFocusLostProperty 
		/// </summary>	
		public static readonly DependencyProperty CloseOnFocusLostProperty = DependencyProperty.Register(
            "CloseOnFocusLost",
            typeof(bool),
            typeof( OverflowDialog ),
            new PropertyMetadata(false, CloseOnFocusLostPropertyChanged)
        );

	    /// <summary>
	    /// Runs when CloseOnFocusLost changes. It only acts when the property is turned on while
	    /// the dialog is open, focus lies outside the popup and AutoSetFocus is set. Turning it
	    /// off, or setting it while closed, does nothing here.
	    /// </summary>
	    private static void CloseOnFocusLostPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	    {
		    var control = (OverflowDialog)d;

			var closeOnFocusLost = (bool)e.NewValue;
		    if (closeOnFocusLost && control.IsOpen && !control.IsFocusInsidePopup() &&
		        control.AutoSetFocus)
		    {
				// Focus Popup because if Modal with focus in root, the focus will not be 
				// removed from root and CloseOnFocusLost will raise next time something within Root is clicked.
				control.FocusPopup();
		    }
	    }
		
		/// <summary>
		/// Identifies AutoSetFocusProperty 
		/// </summary>	
		public static readonly DependencyProperty AutoSetFocusProperty = DependencyProperty.Register(
            "AutoSetFocus",
            typeof(bool),
            typeof( OverflowDialog ),
			new PropertyMetadata(true)
        );
        

		/// <summary>
		/// Identifies ExternalChromeMarginProperty 
		/// </summary>	
		public static readonly DependencyProperty ExternalChromeMarginProperty = DependencyProperty.Register(
            "ExternalChromeMargin",
            typeof(int),
            typeof(OverflowDialog),
			null
        );

		#endregion

		#region Properties

        /// <summary>
        /// Gets or sets the object used to define the coordinate space relative 
        /// to which the child object is positioned.
        /// </summary>
        public FrameworkElement PlacementTarget { get; set; }

        /// <summary>
        /// Gets Inner control inside the dialog.
        /// </summary>
        public UIElement InnerElement
        {
            // Null until InitializeInnerParts runs on first open. After that it holds the element
            // that was originally the Content, even though Content itself now holds a wrapper.
            get { return _userDefinedContent; }
        }
		/// <summary>
		/// Gets/Sets the value of the ExternalChromeMargin.
		/// </summary>
		public int ExternalChromeMargin
		{
			get
			{
				return (int)GetValue(ExternalChromeMarginProperty);
			}
			set
			{
				SetValue(ExternalChromeMarginProperty, value);
			}
		}
		/// <summary>
		/// Gets/Sets the value of the UseTransitions.
		/// </summary>
		public bool UseTransitions
		{
			get
			{
				return (bool)GetValue(UseTransitionsProperty);
			}
			set
			{
				SetValue(UseTransitionsProperty, value);
			}
		}
		/// <summary>
		/// Gets/Sets the value of the IsOpen.
		/// </summary>
		public bool IsOpen
		{
			get
			{
				return (bool)GetValue(IsOpenProperty);
			}
			set
			{
				SetValue(IsOpenProperty, value);
			}
		}
		/// <summary>
		/// Gets/Sets the value of the CloseOnFocusLost.
		/// </summary>
		public bool CloseOnFocusLost
		{
			get
			{
				return (bool)GetValue(CloseOnFocusLostProperty);
			}
			set
			{
				SetValue(CloseOnFocusLostProperty, value);
			}
		}
		/// <summary>
		/// Gets/Sets the value of the CloseOnMouseLeftButtonDown.
		/// </summary>
		public bool CloseOnMouseLeftButtonDown
		{
			get
			{
				return (bool)GetValue(CloseOnMouseLeftButtonDownProperty);
			}
			set
			{
				SetValue(CloseOnMouseLeftButtonDownProperty, value);
			}
		}
		/// <summary>
		/// Gets/Sets the value of the AutoSetFocus.
		/// </summary>
		public bool AutoSetFocus
		{
			get
			{
				return (bool)GetValue(AutoSetFocusProperty);
			}
			set
			{
				SetValue(AutoSetFocusProperty, value);
			}
		}
        #endregion Properties

		#region Events
		/// <summary>
		/// Static backing field shared by every instance, so PopupOpening subscribers hear about
		/// every dialog that opens, not just one.
		/// </summary>
		private static EventHandler popupOpening;

		/// <summary>
		/// Occurs when any <see cref="OverflowDialog"/> (or child of)is opening.
		/// </summary>
		public static event EventHandler PopupOpening
		{
			// Lock-free subscribe: the handler is combined into a snapshot of the list and
			// published with CompareExchange. The loop retries whenever another thread changed the
			// field between the read and the swap. Every accessor in this region follows the same
			// pattern.
			add
			{
				EventHandler original;
				EventHandler value2 = popupOpening;
				do
				{
					original = value2;
					EventHandler value3 = (EventHandler)Delegate.Combine(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref popupOpening, value3, original);
				}
				while (value2 != original);
			}
			// Same retry loop as add, but using Delegate.Remove. Removing a handler that is not
			// subscribed leaves the list unchanged.
			remove
			{
				EventHandler original;
				EventHandler value2 = popupOpening;
				do
				{
					original = value2;
					EventHandler value3 = (EventHandler)Delegate.Remove(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref popupOpening, value3, original);
				}
				while (value2 != original);
			}
		}

		/// <summary>
		/// Static like popupOpening, so PopupClosing reports the closing of any dialog.
		/// </summary>
		private static EventHandler popupClosing;

		/// <summary>
		/// Occurs when any <see cref="OverflowDialog"/> (or child of)is closing.
		/// </summary>
		public static event EventHandler PopupClosing
		{
			add
			{
				EventHandler original;
				EventHandler value2 = popupClosing;
				do
				{
					original = value2;
					EventHandler value3 = (EventHandler)Delegate.Combine(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref popupClosing, value3, original);
				}
				while (value2 != original);
			}
			remove
			{
				EventHandler original;
				EventHandler value2 = popupClosing;
				do
				{
					original = value2;
					EventHandler value3 = (EventHandler)Delegate.Remove(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref popupClosing, value3, original);
				}
				while (value2 != original);
			}
		}

        /// <summary>
        /// Raised by UpdateOpenDialogsOnOpening and UpdateOpenDialogsOnClosing, which also raise it
        /// on other dialogs in the stack. IsTopmost tells whether the dialog is now the last entry
        /// in __OpenDialogs.
        /// </summary>
        private EventHandler<ZOrderChangedEventArgs> zOrderChangedHandler;

		/// <summary>
		/// Occurs when ZOrder of the Dialog changes.
		/// </summary>
		public event EventHandler<ZOrderChangedEventArgs> ZOrderChanged
		{
			add
			{
				EventHandler<ZOrderChangedEventArgs> original;
				EventHandler<ZOrderChangedEventArgs> value2 = zOrderChangedHandler;
				do
				{
					original = value2;
					EventHandler<ZOrderChangedEventArgs> value3 =
						(EventHandler<ZOrderChangedEventArgs>)Delegate.Combine(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref zOrderChangedHandler, value3, original);
				}
				while (value2 != original);
			}
			remove
			{
				EventHandler<ZOrderChangedEventArgs> original;
				EventHandler<ZOrderChangedEventArgs> value2 = zOrderChangedHandler;
				do
				{
					original = value2;
					EventHandler<ZOrderChangedEventArgs> value3 = (EventHandler<ZOrderChangedEventArgs>)
						Delegate.Remove(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref zOrderChangedHandler, value3, original);
				}
				while (value2 != original);
			}
		}

		/// <summary>
		/// Invoked by RaiseOpened. That runs either directly at the end of GotoOpenedState or when
		/// the Open storyboard completes.
		/// </summary>
		private EventHandler openedHandler;
		/// <summary>
		/// Occurs after the Dialog has opened.
		/// </summary>
		public event EventHandler Opened
		{
			add
			{
				EventHandler original;
				EventHandler value2 = openedHandler;
				do
				{
					original = value2;
					EventHandler value3 = (EventHandler)Delegate.Combine(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref openedHandler, value3, original);
				}
				while (value2 != original);
			}
			remove
			{
				EventHandler original;
				EventHandler value2 = openedHandler;
				do
				{
					original = value2;
					EventHandler value3 = (EventHandler)Delegate.Remove(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref openedHandler, value3, original);
				}
				while (value2 != original);
			}
		}

		/// <summary>
		/// Invoked by Close, but only when the close was not the initial closed state applied at
		/// startup.
		/// </summary>
		private EventHandler closedHandler;

		/// <summary>
		/// Occurs after the Dialog has closed.
		/// </summary>
		public event EventHandler Closed
		{
			add
			{
				EventHandler original;
				EventHandler value2 = closedHandler;
				do
				{
					original = value2;
					EventHandler value3 = (EventHandler)Delegate.Combine(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref closedHandler, value3, original);
				}
				while (value2 != original);
			}
			remove
			{
				EventHandler original;
				EventHandler value2 = closedHandler;
				do
				{
					original = value2;
					EventHandler value3 = (EventHandler)Delegate.Remove(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref closedHandler, value3, original);
				}
				while (value2 != original);
			}
		}

		private EventHandler openingHandler;

		/// <summary>
		/// Occurs when the Dialog starts to open.
		/// </summary>
		public event EventHandler Opening
		{
			add
			{
				EventHandler original;
				EventHandler value2 = openingHandler;
				do
				{
					original = value2;
					EventHandler value3 = (EventHandler)Delegate.Combine(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref openingHandler, value3, original);
				}
				while (value2 != original);
			}
			remove
			{
				EventHandler original;
				EventHandler value2 = openingHandler;
				do
				{
					original = value2;
					EventHandler value3 = (EventHandler)Delegate.Remove(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref openingHandler, value3, original);
				}
				while (value2 != original);
			}
		}

		/// <summary>
		/// Handlers receive ClosingEventArgs saying whether the close was triggered by focus
		/// leaving the popup.
		/// </summary>
		private EventHandler<ClosingEventArgs> closingHandler;

		/// <summary>
		/// Occurs when the Dialog starts to close.
		/// </summary>
		public event EventHandler<ClosingEventArgs> Closing
		{
			add
			{
				EventHandler<ClosingEventArgs> original;
				EventHandler<ClosingEventArgs> value2 = closingHandler;
				do
				{
					original = value2;
					EventHandler<ClosingEventArgs> value3 = (EventHandler<ClosingEventArgs>)
						Delegate.Combine(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref closingHandler, value3, original);
				}
				while (value2 != original);
			}
			remove
			{
				EventHandler<ClosingEventArgs> original;
				EventHandler<ClosingEventArgs> value2 = closingHandler;
				do
				{
					original = value2;
					EventHandler<ClosingEventArgs> value3 = (EventHandler<ClosingEventArgs>)
						Delegate.Remove(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref closingHandler, value3, original);
				}
				while (value2 != original);
			}
		}

		/// <summary>
		/// Only one dialog's Escape handlers fire per key press: OnKeyDown picks the topmost dialog
		/// in the stack that has any subscriber.
		/// </summary>
		private KeyEventHandler escapeHandler;

		/// <summary>
		/// Occurs when the Esc key is pressed and the Dialog is open.
		/// </summary>
		public event KeyEventHandler Escape
		{
			add
			{
				KeyEventHandler original;
				KeyEventHandler value2 = escapeHandler;
				do
				{
					original = value2;
					KeyEventHandler value3 = (KeyEventHandler)
						Delegate.Combine(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref escapeHandler, value3, original);
				}
				while (value2 != original);
			}
			remove
			{
				KeyEventHandler original;
				KeyEventHandler value2 = escapeHandler;
				do
				{
					original = value2;
					KeyEventHandler value3 = (KeyEventHandler)
						Delegate.Remove(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref escapeHandler, value3, original);
				}
				while (value2 != original);
			}
		}

		/// <summary>
		/// Raised from PopupSizeChanged after the wrapper has already been repositioned.
		/// </summary>
		private SizeChangedEventHandler dialogSizeChangedHandler;

		/// <summary>
		/// Occurs when Dialog's size changes.
		/// </summary>
		public event SizeChangedEventHandler DialogSizeChanged
		{
			add
			{
				SizeChangedEventHandler original;
				SizeChangedEventHandler value2 = dialogSizeChangedHandler;
				do
				{
					original = value2;
					SizeChangedEventHandler value3 = (SizeChangedEventHandler)
						Delegate.Combine(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref dialogSizeChangedHandler, value3, original);
				}
				while (value2 != original);
			}
			remove
			{
				SizeChangedEventHandler original;
				SizeChangedEventHandler value2 = dialogSizeChangedHandler;
				do
				{
					original = value2;
					SizeChangedEventHandler value3 = (SizeChangedEventHandler)
						Delegate.Remove(original, value);
					value2 = System.Threading.Interlocked.CompareExchange(
						ref dialogSizeChangedHandler, value3, original);
				}
				while (value2 != original);
			}
		}
		#endregion Events

		#region Contructor

		/// <summary>
		/// Creates an instance of OverflowDialog.
		/// </summary>
		public OverflowDialog()
		{
			// Loaded sets the second of the two readiness flags, and LayoutUpdated keeps the popup
			// sized to the host while the dialog is open.
			DefaultStyleKey = typeof(OverflowDialog);
			LayoutUpdated += OnLayoutUpdated;
			Loaded += OnLoaded;
		}
		#endregion Constructor

		#region Members

		/// <summary>
		/// Required template part. OnApplyTemplate throws if it is missing or is not a
		/// ContentControl. Its Resources may hold storyboards keyed Open and Close.
		/// </summary>
		private const string DialogRoot = "Root";
		private const string CloseStoryboardName = "Close";
		private const string OpenStoryboardName = "Open";
		/// <summary>
		/// Open dialogs in the order they were opened; the last entry is the topmost. It is static,
		/// so every instance reads and changes the same list.
		/// </summary>
		private static readonly List<OverflowDialog> __OpenDialogs = new List<OverflowDialog>();
		/// <summary>
		/// One hour, used as a seek target past the end of any shorter storyboard, so Seek jumps
		/// straight to the final state.
		/// </summary>
		private static readonly TimeSpan __EndTimeSpan = new TimeSpan(1, 0, 0);

		/// <summary>
		/// Created in OnApplyTemplate. Members that use it, such as FocusPopup and IsInsideDialog,
		/// expect the template to have been applied first.
		/// </summary>
		private PopupWrapper _popup;
		/// <summary>
		/// The element that had keyboard focus before opening. Close restores focus to it, and
		/// UpdateOpenDialogsOnClosing may pass it on to the dialog above.
		/// </summary>
		private Control _previouslyFocusedControl;
		/// <summary>
		/// Records an IsOpen request made before the template and Loaded were both ready, so
		/// GotoInitialState can apply it later.
		/// </summary>
		private bool _openAutomatically;
		private bool _templateAlreadyApplied;
		private bool _modalAlreadyLoaded;
		private DependencyObject _parent;
		private bool _hasNoParent;
		private ContentControl _dialogRoot;
		/// <summary>
		/// Null until InitializeInnerParts runs. Its null check makes InitializeInnerParts run only
		/// once, and keeps positioning and layout sizing idle before the first open.
		/// </summary>
		private FrameworkElement _background;
		private Grid _contentWrapper;
		private Canvas _chromeUnclip;
		private UIElement _userDefinedContent;
		/// <summary>
		/// Target element the wrapper is placed beside. Null means the wrapper is centered in the
		/// host.
		/// </summary>
		private FrameworkElement _relativeTo;
		private double _arrowMargin;
		private Storyboard _open;
		private Storyboard _close;
		/// <summary>
		/// Placement candidates that TryPlaceOnPreferredPlace tries in order. Null or empty keeps
		/// the current alignments and Margin.
		/// </summary>
		private Placement[] _preferredPlace;
		private double _arrowHeight;
		/// <summary>
		/// Set by PopupLostFocus just before it closes the dialog; read and reset by RaiseClosing.
		/// </summary>
		private bool _closedByFocusLost;
		/// <summary>
		/// True when RaiseOpened moved focus into a TextBox. Close then restores the earlier focus
		/// even if AutoSetFocus is off.
		/// </summary>
		private bool _focusSet;
        #endregion Members

		#region Public static

		#region CloseAllOpenedDialogs

		/// <summary>
		/// Closes all <see cref="OverflowDialog"/> that are current open.
		/// </summary>
		/// <remarks>
		/// Use <see cref="PopupOpening"/> and <see cref="PopupClosing"/> to maintain information on
		/// what dialogs are currently open.
		/// </remarks>
		public static void CloseAllOpenedDialogs()
		{
			if (__OpenDialogs.Count == 0)
				return;
			// Copied first because each IsOpen = false removes that dialog from __OpenDialogs,
			// which would change the list during iteration.
			var copy = new OverflowDialog[__OpenDialogs.Count];
			__OpenDialogs.CopyTo(copy);
			foreach (var dialog in copy)
				dialog.IsOpen = false;
		}
		#endregion CloseAllOpenedDialogs
		
		#region GetModalOnTop

		/// <summary>
		/// Gets the modal on top.
		/// </summary>
		/// <param name="first">The first.</param>
		/// <param name="second">The second.</param>
		/// <returns>The dialog that is on top.</returns>
		/// <exception cref="ArgumentNullException"></exception>
		/// <exception cref="InvalidOperationException">is not in the dialog collection</exception>
		public static OverflowDialog GetModalOnTop(OverflowDialog first, OverflowDialog second)
		{
			if (first == null)
				throw new ArgumentNullException("first");
			if (second == null)
				throw new ArgumentNullException("second");

			// Both indices point into __OpenDialogs, where a later index means higher in the
			// stack. Because of the else-if, a dialog passed as both arguments only fills
			// indexFirst, so the call throws. Both arguments must be distinct open dialogs.
			int indexFirst = -1;
			int indexSecond = -1;
			for (int i = 0; i < __OpenDialogs.Count; i++)
			{
				if (ReferenceEquals(__OpenDialogs[i], first))
					indexFirst = i;
				else if (ReferenceEquals(__OpenDialogs[i], second))
					indexSecond = i;
			}
			if (indexFirst == -1 || indexSecond == -1)
				throw new InvalidOperationException("The modal dialog is not in the dialog collection.");
			// The higher index wins: with first at index 0 and second at index 2, second is
			// returned.
			return indexFirst <= indexSecond ? second : first;
		}
		#endregion GetModalOnTop

		#region GetModalDialogFor

		/// <summary>
		/// Returns the top dialog on which the element is in.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <returns></returns>
		public static OverflowDialog GetModalDialogFor(FrameworkElement element)
		{
			// Scans from index 0, the first-opened dialog. When dialogs are nested, the earliest
			// one containing the element is returned. Returns null when no open dialog contains
			// it.
			for (int i = 0; i < __OpenDialogs.Count; i++)
			{
				if (__OpenDialogs[i].IsInsideDialog(element))
					return __OpenDialogs[i];
			}
			return null;
		}
		#endregion GetModalDialogFor

		#region IsInsideDialog

		/// <summary>
		/// Determines if the specified element is in dialog.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <returns>
		/// 	<c>true</c> if the specified element is in dialog; otherwise, <c>false</c>.
		/// </returns>
		public bool IsInsideDialog(FrameworkElement element)
		{
			// The element counts as inside when it is the popup's inner element or has that
			// element among its visual ancestors. This uses _popup, so OnApplyTemplate must
			// already have run.
			if (ReferenceEquals(element, _popup.InnerElement))
				return true;
			foreach (FrameworkElement ancestor in element.GetVisualAncestors())
			{
				if (ReferenceEquals(ancestor, _popup.InnerElement))
					return true;
			}
			return false;
		}
		#endregion IsInsideDialog
		
		#region FocusPopup
		/// <summary>
		/// Focus Popup.
		/// </summary>
		public void FocusPopup()
		{
			_popup.Focus();
		}
		#endregion FocusPopup

		#endregion Public static

		#region Public

		#region OnApplyTemplate

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			_dialogRoot = GetTemplateChild(DialogRoot) as ContentControl;
			if (_dialogRoot == null)
				throw new ArgumentException(SR.MissingMainPanelErrorMsg);
			// Outside the designer the template root is hidden. InitializeInnerParts later moves
			// its content into the popup, so only the popup shows it.
			if (!DesignerProperties.GetIsInDesignMode(_dialogRoot))
				_dialogRoot.Visibility = Visibility.Collapsed;
			var popup = new Popup();
			popup.AllowsTransparency = true;
			// PlacementTarget is read only once, here, for the popup. RootVisual and the host size
			// getters read it again on every call.
			popup.PlacementTarget = PlacementTarget ?? Window.GetWindow(this);
			popup.Placement = PlacementMode.Relative;
			// With StaysOpen false, WPF closes the underlying Popup when a click lands outside it.
			popup.StaysOpen = false;
			_popup = new PopupWrapper(popup);

			_templateAlreadyApplied = true;
			// Either storyboard may be absent. Without an Open storyboard, opening and closing
			// finish at once without animation.
			_open = _dialogRoot.Resources[OpenStoryboardName] as Storyboard;
			if (_open != null)
				_open.Completed += OpenStoryboardComplete;
			_close = _dialogRoot.Resources[CloseStoryboardName] as Storyboard;
			if (_close != null)
				_close.Completed += CloseStoryboardComplete;

			// If Loaded has already run, this applies the pending open or closed state; otherwise
			// OnLoaded does it later.
			GotoInitialState();
		}

		#endregion OnApplyTemplate

		#region SetRelativePositionedElement

		/// <summary>
		/// Positions this popup so that it relative to the specified FrameworkElement.
		/// </summary>
		/// <param name="element">The Framework element.</param>
		public void SetRelativePositionedElement(FrameworkElement element)
		{
			// Uses no chrome margin, no arrow and no preferred placements, so the control's
			// current alignments and Margin decide the position.
			SetRelativePositionedElement(element, 0, 0);
		}

		private void SetRelativePositionedElement(FrameworkElement element,
			double chromeMargin, double chromeHeight, params Placement[] preferredPlace)
		{
			// The values are stored even before the wrapper exists, so they take effect once the
			// dialog opens. A null element centers the wrapper in the host instead of following a
			// target.
			_preferredPlace = preferredPlace;
			_relativeTo = element;
			_arrowMargin = chromeMargin;
			_arrowHeight = chromeHeight;
			if (_contentWrapper == null)
				return;
			if (_relativeTo == null)
			{
				_contentWrapper.HorizontalAlignment = HorizontalAlignment.Center;
				_contentWrapper.VerticalAlignment = VerticalAlignment.Center;
			}
			else
				UpdatePositioning();

		}
		#endregion SetRelativePositionedElement

		#endregion Public

		#region Private

		#region FindFirstTextBox

		private TextBox FindFirstTextBox()
		{
			return _userDefinedContent != null
					? FindTextBoxRecursive(15, _userDefinedContent)
					: null;
		}


		// Recursive.
		private static TextBox FindTextBoxRecursive(int maxDepth, DependencyObject node)
		{
			// Depth-first search of the visual tree that returns the first TextBox in child order.
			// With maxDepth 0 the node itself is still tested but its children are not, so
			// FindFirstTextBox's value of 15 reaches 15 levels below the content.
			TextBox result = node as TextBox;
			if (result != null)
				return result;
			int count = VisualTreeHelper.GetChildrenCount(node);
			if (count == 0 || maxDepth == 0)
				return null;
			for (int i = 0; i < count; i++)
			{

				result = FindTextBoxRecursive(maxDepth - 1, VisualTreeHelper.GetChild(node, i));
				if (result != null)
					return result;
			}
			return null;
		}
		#endregion FindFirstTextBox

		#region IsOpenChanged

		private static void IsOpenChanged(DependencyObject sender,
			DependencyPropertyChangedEventArgs args)
		{
			// Every change of IsOpen passes through here. A change to false passes firstTime =
			// false, so Closing and Closed are raised.
			OverflowDialog control = (OverflowDialog)sender;
			bool newValue = (bool)args.NewValue;
			if (newValue)
				control.GotoOpenedState();
			else
				control.GotoClosedState(false);
		}
		#endregion IsOpenChanged

		#region PopupSizeChanged
		/// <summary>
		/// The background grid resizes with the host (see OnLayoutUpdated), so the wrapper is
		/// placed again whenever the host size changes while open.
		/// </summary>
		private void PopupSizeChanged(object sender, SizeChangedEventArgs e)
		{
			UpdatePositioning();
			if (dialogSizeChangedHandler != null)
				dialogSizeChangedHandler(this, e);
		}
		#endregion PopupSizeChanged
		
		#region UpdatePositioning
		private void UpdatePositioning()
		{
			// Positioning needs the dialog open, the template applied and InitializeInnerParts
			// done.
			if (!IsOpen ||
				!_templateAlreadyApplied ||
				_background == null)
				return;

			// Without a target, the centered alignments set by SetRelativePositionedElement stay
			// in effect.
			if (_relativeTo == null)
				return;
			GeneralTransform rootToScreen;
			try
			{
				// Positioning is skipped when the transform cannot be computed, for example when
				// RootVisual is null or the two elements share no common visual ancestor. It is
				// tried again on the next size change.
				rootToScreen = _relativeTo.TransformToVisual(RootVisual);
			}
			catch (InvalidOperationException)
			{
				return;
			}
			catch (ArgumentException)
			{
				return;
			}

			InitializeInnerParts();

			// Target bounds in RootVisual coordinates, the same space the wrapper margin is
			// expressed in.
			Rect relativeTo = rootToScreen.TransformBounds(new Rect(0, 0,
				_relativeTo.ActualWidth, _relativeTo.ActualHeight));

			// Top-left alignment makes the margin set below act as an absolute offset.
			// UpdateLayout refreshes ActualWidth and ActualHeight, which both
			// TryPlaceOnPreferredPlace and the offsets below need.
			_contentWrapper.HorizontalAlignment = HorizontalAlignment.Left;
			_contentWrapper.VerticalAlignment = VerticalAlignment.Top;
			_contentWrapper.UpdateLayout();

			// This call may rewrite this control's HorizontalAlignment, VerticalAlignment and
			// Margin. The switches below read those values as placement instructions for the
			// wrapper, not as layout for this control.
			TryPlaceOnPreferredPlace(relativeTo);

			double offsetLeft = 0, offsetTop = 0, marginLeft = 0, marginTop = 0;
			// Left puts the wrapper's right edge at the target's left edge, Right starts it at the
			// target's right edge, Center centers it on the target, and Stretch starts it at the
			// target's left edge plus Margin.Left. Example: a target at X = 200, a wrapper 120
			// wide and Margin.Right = 10 with Left gives X = 200 - 10 - 120 = 70.
			switch (HorizontalAlignment)
			{
				case HorizontalAlignment.Left:
					marginLeft = -Margin.Right;
					offsetLeft = -_contentWrapper.ActualWidth;
					break;
				case HorizontalAlignment.Right:
					marginLeft = Margin.Left;
					offsetLeft = relativeTo.Width;
					break;
				case HorizontalAlignment.Stretch:
					offsetLeft = Margin.Left;
					break;
				case HorizontalAlignment.Center:
					marginLeft = Margin.Left - Margin.Right;
					offsetLeft = (relativeTo.Width - _contentWrapper.ActualWidth) / 2;
					break;
			}
			// The vertical rules mirror the horizontal ones: Bottom starts below the target, Top
			// ends above it, and Center centers on it. Example: target Y = 300 and height 40, a
			// wrapper 100 tall, Center with zero margins gives Y = 300 + (40 - 100) / 2 = 270.
			switch (VerticalAlignment)
			{
				case VerticalAlignment.Bottom:
					marginTop = Margin.Top;
					offsetTop = relativeTo.Height;
					break;
				case VerticalAlignment.Top:
					offsetTop = -_contentWrapper.ActualHeight;
					marginTop = -Margin.Bottom;
					break;
				case VerticalAlignment.Stretch:
					offsetTop = Margin.Top;
					break;
				case VerticalAlignment.Center:
					marginTop = Margin.Top - Margin.Bottom;
					offsetTop = (relativeTo.Height - _contentWrapper.ActualHeight) / 2;
					break;
			}
			// On the first positioning the wrapper is moved into a Canvas that becomes the
			// Content. A Canvas does not limit its child to its own size, so the Max values below
			// bound the wrapper instead.
			if (Content == _contentWrapper)
			{
				if (_chromeUnclip == null)
					_chromeUnclip = new Canvas();
				Content = _chromeUnclip;
				_chromeUnclip.Children.Add(_contentWrapper);
			}
			_contentWrapper.MaxHeight = HostActualHeight;
			// The width is capped at the host width minus the target width.
			_contentWrapper.MaxWidth = HostActualWidth - _relativeTo.ActualWidth;
			// The final offset is the target corner plus the alignment offset and margin, rounded
			// to whole pixels.
			_contentWrapper.Margin = new Thickness(Math.Round(relativeTo.X + marginLeft + offsetLeft),
				Math.Round(relativeTo.Y + marginTop + offsetTop),
				0, 0);
		}

		[SuppressMessage("Microsoft.Maintainability",
			"CA1502:AvoidExcessiveComplexity",
			Justification = "Removing the lambdas would require passing a lot of parameters.")]
		private void TryPlaceOnPreferredPlace(Rect relativeTo)
		{
			if (_preferredPlace == null || _preferredPlace.Length == 0)
				return;
			var root = RootVisual as FrameworkElement;
			if (root == null)
				return;
			// ExternalChromeMargin is counted once on each side of the content.
			int twoTimesExternalMargin = ExternalChromeMargin * 2;

			Size contentSize = new Size(_contentWrapper.ActualWidth, _contentWrapper.ActualHeight);
			Size screenSize = new Size(root.ActualWidth, root.ActualHeight);

			// A side has room when the content, arrow margin, arrow height and both external
			// margins fit strictly between the target and that edge of the root. Example: content
			// 100 high, arrow margin 4, arrow height 10 and external margin 5 need 124 <
			// relativeTo.Y for Top.
			bool roomTopEnough = contentSize.Height + _arrowMargin + _arrowHeight + twoTimesExternalMargin
				< relativeTo.Y;
			bool roomBottomEnough = relativeTo.Bottom + contentSize.Height + _arrowMargin + _arrowHeight +
				twoTimesExternalMargin < screenSize.Height;
			bool roomLeftEnough = contentSize.Width + _arrowMargin + _arrowHeight + twoTimesExternalMargin
				< relativeTo.X;
			bool roomRightEnough = relativeTo.Right + contentSize.Width + _arrowMargin + _arrowHeight +
				twoTimesExternalMargin < screenSize.Width;
			// The leg of a right isosceles triangle whose hypotenuse is the arrow height, h / √2,
			// so an arrow height of 10 gives about 7.07. Corner placements use it as the diagonal
			// gap.
			var arrowLeg = Math.Sqrt(_arrowHeight * _arrowHeight / 2);
			// Shift along x that keeps the content on screen. For Center it pushes the content
			// back inside when an edge would cross the screen: a target centered at x = 20,
			// content 100 wide and external margin 5 give a left limit of -35 and a shift of 35.
			// For Left and Right it returns the negative overflow, or otherwise the smaller of
			// arrowLeg and the free space.
			var computeHorizontalOffset = new Func<double>(
				() =>
				{
					if (HorizontalAlignment == HorizontalAlignment.Center)
					{
						double anchor = relativeTo.Right - relativeTo.Width / 2;
						double leftLimit = anchor - (contentSize.Width / 2 + ExternalChromeMargin);
						double rightLimit = anchor + (contentSize.Width / 2 + ExternalChromeMargin);
						if (leftLimit < 0)
							return -leftLimit;
						if (rightLimit > screenSize.Width)
							return screenSize.Width - rightLimit;
						return 0;
					}
					if (HorizontalAlignment == HorizontalAlignment.Left)
					{
						double leftOfDialogScreenPos = relativeTo.Left - contentSize.Width - twoTimesExternalMargin;
						if (leftOfDialogScreenPos < 0)
							return leftOfDialogScreenPos;
						return Math.Min(arrowLeg, leftOfDialogScreenPos);
					}
					if (HorizontalAlignment == HorizontalAlignment.Right)
					{
						double rightOfDialogScreenPos = relativeTo.Right + contentSize.Width + twoTimesExternalMargin;
						if (rightOfDialogScreenPos > screenSize.Width)
							return screenSize.Width - rightOfDialogScreenPos;
						return Math.Min(arrowLeg, screenSize.Width - rightOfDialogScreenPos);
					}
					return 0;
				});
			// Same rules along y, with Top and Bottom in place of Left and Right.
			var computeVerticalOffset = new Func<double>(
				() =>
				{
					if (VerticalAlignment == VerticalAlignment.Center)
					{
						double anchor = relativeTo.Bottom - relativeTo.Height / 2;
						double topLimit = anchor - (contentSize.Height / 2 + ExternalChromeMargin);
						double bottomLimit = anchor + (contentSize.Height / 2 + ExternalChromeMargin);
						if (topLimit < 0)
							return -topLimit;
						if (bottomLimit > screenSize.Height)
							return screenSize.Height - bottomLimit;
						return 0;
					}
					if (VerticalAlignment == VerticalAlignment.Top)
					{
						double topOfDialogScreenPos = relativeTo.Top - contentSize.Height - twoTimesExternalMargin;
						if (topOfDialogScreenPos < 0)
							return topOfDialogScreenPos;
						return Math.Min(arrowLeg, topOfDialogScreenPos);
					}
					if (VerticalAlignment == VerticalAlignment.Bottom)
					{
						double bottomOfDialogScreenPos = relativeTo.Bottom + contentSize.Height +
							twoTimesExternalMargin;
						if (bottomOfDialogScreenPos > screenSize.Height)
							return screenSize.Height - bottomOfDialogScreenPos;
						return Math.Min(arrowLeg, screenSize.Height - bottomOfDialogScreenPos);
					}
					return 0;
				});
			// The first candidate whose side has room wins. It sets the alignments and a Margin
			// that puts the arrow-sized gap on the side facing the target. If no candidate fits,
			// the alignments and Margin stay as they were.
			for (int i = 0; i < _preferredPlace.Length; i++)
			{
				switch (_preferredPlace[i])
				{
					case Placement.Bottom:
						if (roomBottomEnough)
						{
							HorizontalAlignment = HorizontalAlignment.Center;
							VerticalAlignment = VerticalAlignment.Bottom;
							Margin = new Thickness(computeHorizontalOffset(),
								_arrowHeight, 0, 0);
							return;
						}
						break;
					case Placement.Top:
						if (roomTopEnough)
						{
							HorizontalAlignment = HorizontalAlignment.Center;
							VerticalAlignment = VerticalAlignment.Top;
							Margin = new Thickness(computeHorizontalOffset(),
								0, 0, _arrowHeight);
							return;
						}
						break;
					case Placement.Left:
						if (roomLeftEnough)
						{
							HorizontalAlignment = HorizontalAlignment.Left;
							VerticalAlignment = VerticalAlignment.Center;
							Margin = new Thickness(0,
								computeVerticalOffset(), _arrowHeight, 0);
							return;
						}
						break;
					case Placement.Right:
						if (roomRightEnough)
						{
							HorizontalAlignment = HorizontalAlignment.Right;
							VerticalAlignment = VerticalAlignment.Center;
							Margin = new Thickness(_arrowHeight,
								computeVerticalOffset(), 0, 0);
							return;
						}
						break;
					case Placement.TopRight:
						// A corner needs room on only one of its two sides. With room on both,
						// both gaps are arrowLeg; with room on one, the other axis gets the
						// on-screen shift instead.
						if (roomRightEnough || roomTopEnough)
						{
							HorizontalAlignment = HorizontalAlignment.Right;
							VerticalAlignment = VerticalAlignment.Top;
							if (roomRightEnough == roomTopEnough) // Equality
								Margin = new Thickness(arrowLeg,
									0, 0, arrowLeg);
							else
								if (roomRightEnough) // Room Right only
									Margin = new Thickness(arrowLeg,
										0, 0, computeVerticalOffset());
								else
									Margin = new Thickness(computeHorizontalOffset(),
										0, 0, arrowLeg);
							return;
						}
						break;
					case Placement.TopLeft:
						if (roomLeftEnough || roomTopEnough)
						{
							HorizontalAlignment = HorizontalAlignment.Left;
							VerticalAlignment = VerticalAlignment.Top;
							if (roomLeftEnough == roomTopEnough) // Equality
								Margin = new Thickness(0,
									0, arrowLeg, arrowLeg);
							else
								if (roomLeftEnough) // Room Left only
									Margin = new Thickness(0,
										0, arrowLeg, computeVerticalOffset());
								else
									Margin = new Thickness(0,
										0, computeHorizontalOffset(), arrowLeg);
							return;
						}
						break;
					case Placement.BottomLeft:
						if (roomLeftEnough || roomBottomEnough)
						{
							HorizontalAlignment = HorizontalAlignment.Left;
							VerticalAlignment = VerticalAlignment.Bottom;
							if (roomLeftEnough == roomBottomEnough) // Equality
								Margin = new Thickness(0,
									arrowLeg, arrowLeg, 0);
							else
								if (roomLeftEnough) // Room Left only
									Margin = new Thickness(0,
										computeVerticalOffset(), arrowLeg, 0);
								else
									Margin = new Thickness(0,
										arrowLeg, computeHorizontalOffset(), 0);
							return;
						}
						break;
					case Placement.BottomRight:
						if (roomRightEnough || roomBottomEnough)
						{
							HorizontalAlignment = HorizontalAlignment.Right;
							VerticalAlignment = VerticalAlignment.Bottom;
							if (roomRightEnough == roomBottomEnough) // Equality
								Margin = new Thickness(arrowLeg,
									arrowLeg, 0, 0);
							else
								if (roomRightEnough) // Room Right only
									Margin = new Thickness(arrowLeg,
										computeVerticalOffset(), 0, 0);
								else
									Margin = new Thickness(computeHorizontalOffset(),
										arrowLeg, 0, 0);
							return;
						}
						break;
				}
			}
		}
		#endregion UpdatePositioning
		
		#region OnKeyDown
		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			// Escape goes to the topmost open dialog that has an Escape subscriber, not
			// necessarily the dialog whose popup received the key. The key is marked handled only
			// if some handler ran.
			if (e.Key == Key.Escape)
			{
				// Search top-down.
				for (int i = __OpenDialogs.Count - 1; i >= -1; i--)
				{
					// -1 will call the escape of this dialog, rather than going through 
					// all dialogs.
					var target = i == -1 ? this : __OpenDialogs[i];
					if (target.escapeHandler != null)
					{
						target.escapeHandler(target, e);
						e.Handled = true;
						return;
					}
				}
			}
		}
		#endregion OnKeyDown
		
		#region OnLayoutUpdated
		private void OnLayoutUpdated(object sender, EventArgs e)
		{
			// Runs on every layout pass while open, keeping the background and popup the same size
			// as the host so the overlay follows window resizes.
			if (!IsOpen ||
				!_templateAlreadyApplied ||
				_background == null) 
				return;
			_background.Width = _popup.Width = HostActualWidth;
			_background.Height = _popup.Height = HostActualHeight;
		}
		#endregion OnLayoutUpdated

		#region EventHandlers
		#region CloseStoryboardComplete
		/// <summary>
		/// Runs when the Close storyboard completes, whether it played out or was seeked to its
		/// end, and finishes the close.
		/// </summary>
		private void CloseStoryboardComplete(object sender, EventArgs e)
		{
			Close(false);
		}
		#endregion CloseStoryboardComplete

		#region OpenStoryboardComplete
		private void OpenStoryboardComplete(object sender, EventArgs e)
		{
			RaiseOpened();
		}
		#endregion OpenStoryboardComplete
		#endregion EventHandlers

		#region GotoClosedState
		private void GotoClosedState(bool firstTime)
		{
			// In the designer the dialog stays as laid out and nothing is hidden.
			if (DesignerProperties.GetIsInDesignMode(this))
				return;
			// Until the template and Loaded are both ready, only the pending state is recorded and
			// no events are raised.
			if (!_templateAlreadyApplied || !_modalAlreadyLoaded)
			{
				_openAutomatically = false;
				return;
			}
			if (!firstTime) // Evaluate before changing the dialogs
				RaiseClosing();

			// Only GotoOpenedState attaches these handlers, so the startup close (firstTime) has
			// nothing to detach.
			if (!firstTime)
			{
				_popup.KeyDown -= OnKeyDown;
				_popup.MouseLeftButtonDown -= OnMouseLeftButtonDown;
			}
			// Removes this dialog from the stack, either notifying the new top or handing the
			// saved focus target to the dialog above.
			UpdateOpenDialogsOnClosing();

			// When an Open storyboard exists, teardown is left to CloseStoryboardComplete, and the
			// startup close always jumps to the end without animating. This branch calls _close,
			// so it expects the template to define Close as well.
			if (_open != null)
			{
				_open.Stop();
				if (UseTransitions && !firstTime)
				{
					_close.Begin();
					return;
				}
				// Simplified version, it jumps to the end of the close
				// storyboard for finishing this task.
				_close.Begin();
				_close.Seek(__EndTimeSpan);
				return;
			}
			// Without storyboards the close finishes at once.
			Close(firstTime);
		}

		private void Close(bool firstTime)
		{
			// The dialog was reopened before the close animation finished, so teardown is skipped
			// and the new open is not undone.
			if (IsOpen)
				return;
			// Focus returns to the element focused before opening when AutoSetFocus is on or
			// RaiseOpened moved focus into a TextBox.
			if (AutoSetFocus || _focusSet)
				if (_previouslyFocusedControl != null)
					_previouslyFocusedControl.Focus();
			_previouslyFocusedControl = null;
			_popup.Close();
			// Closed is withheld for the startup close, just as GotoClosedState skips Closing in
			// that case.
			if (!firstTime)
				RaiseClosed();
		}
		#endregion GotoClosedState

		#region GotoOpenedState
		private void GotoOpenedState()
		{
			// Deferred like GotoClosedState; GotoInitialState opens the dialog once both readiness
			// flags are set.
			if (!_templateAlreadyApplied || !_modalAlreadyLoaded)
			{
				_openAutomatically = true;
				return;
			}
			InitializeInnerParts();
			_popup.Width = HostActualWidth;
			_popup.Height = HostActualHeight;
			// Captured before the popup is shown, while focus is still on the element outside.
			_previouslyFocusedControl = Keyboard.FocusedElement as Control;
			// Pushed onto the stack before Opening fires, so Opening handlers already see this
			// dialog as topmost.
			UpdateOpenDialogsOnOpening();
			_popup.Show();

			RaiseOpening();
			// Attached on each open and removed in GotoClosedState, so these handlers are active
			// only while the dialog is open.
			_popup.KeyDown += OnKeyDown;
			_popup.MouseLeftButtonDown += OnMouseLeftButtonDown;
			if (_parent == null && !_hasNoParent)
			{
				_parent = VisualTreeHelper.GetParent(this);
				if (_parent == null)
					_hasNoParent = true;
			}
			// Needs _background, which InitializeInnerParts set above, and IsOpen, which is
			// already true here.
			UpdatePositioning();
			if (_open != null)
			{
				// When a storyboard exists, RaiseOpened runs from OpenStoryboardComplete;
				// otherwise it runs directly below.
				if (UseTransitions)
				{
					_open.Begin();
					return;
				}

				// Simplified version, it jumps to the end of an open
				// storyboard for finishing this task.
				_open.Begin();
				_open.Seek(__EndTimeSpan);
				return;
			}
			RaiseOpened();
		}
		#endregion GotoOpenedState

		#region InitializeInnerParts
		/// <summary>
		/// Runs once per dialog, guarded by _background. Content must be a UIElement, because it is
		/// cast. Content is cleared before the element joins the wrapper, since a WPF element can
		/// have only one logical parent. The same is done for the Root content before it goes into
		/// the background grid.
		/// </summary>
		private void InitializeInnerParts()
		{
			if (_background != null)
				return;
			_contentWrapper = new Grid();
			_userDefinedContent = (UIElement)Content;
			Content = null;
			_contentWrapper.Children.Add(_userDefinedContent);
			Content = _contentWrapper;
			UIElement root = (UIElement)_dialogRoot.Content;
			_dialogRoot.Content = null;
			_background = new Grid
			{
				HorizontalAlignment = HorizontalAlignment.Stretch,
				VerticalAlignment = VerticalAlignment.Stretch
			};
			((Grid)_background).Children.Add(root);
			// From here on, size changes of the background reposition the wrapper and raise
			// DialogSizeChanged.
			_background.SizeChanged += PopupSizeChanged;
			_popup.SetContent(_background);
			_popup.LostFocus += PopupLostFocus;
		}
		#endregion InitializeInnerParts

		#region PopupLostFocus
		private void PopupLostFocus(object sender, RoutedEventArgs e)
		{
			if (!CloseOnFocusLost)
				return;
			if (!IsOpen)
				return;
			// Focus moving within the popup keeps it open; only focus leaving it closes the
			// dialog. _closedByFocusLost tells Closing handlers why the dialog closed.
			if (!IsFocusInsidePopup())
			{
				_closedByFocusLost = true;
				IsOpen = false;
			}
		}
		#endregion PopupLostFocus

		#region Raise* Methods

		#region RaiseOpened
		private void RaiseOpened()
		{
			// Focus goes to the first TextBox in the content. If none takes focus and AutoSetFocus
			// is on, the popup itself gets focus instead.
			_focusSet = false;
			var textBox = FindFirstTextBox();
			if (textBox != null)
				_focusSet = textBox.Focus();
			if (AutoSetFocus && !_focusSet)
				_popup.Focus();
			if (openedHandler != null)
				openedHandler(this, EventArgs.Empty);
		}
		#endregion RaiseOpened

		#region RaiseClosed
		private void RaiseClosed()
		{
			if (closedHandler != null)
				closedHandler(this, EventArgs.Empty);
		}
		#endregion RaiseClosed

		#region RaiseOpening
		private void RaiseOpening()
		{
			// Instance handlers run before the static PopupOpening ones.
			if (openingHandler != null)
				openingHandler(this, EventArgs.Empty);
			if (popupOpening != null)
				popupOpening(this, EventArgs.Empty);
		}
		#endregion RaiseOpening

		#region RaiseClosing
		private void RaiseClosing()
		{
			// Raised while this dialog is still in __OpenDialogs, because GotoClosedState calls
			// this before updating the stack.
			if (closingHandler != null)
				closingHandler(this, new ClosingEventArgs(_closedByFocusLost));

			if (popupClosing != null)
				popupClosing(this, EventArgs.Empty);
			// Reset so the next close reports false unless focus loss triggers it again.
			_closedByFocusLost = false;
		}
		#endregion RaiseClosing
		
		#endregion Raise* Methods

		#region ReopenGotoInitialState
		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Unsubscribes after the first Loaded, so later reloads do not apply the initial state
			// again.
			_modalAlreadyLoaded = true;
			GotoInitialState();
			Loaded -= OnLoaded;
		}

		private void GotoInitialState()
		{
			// Whichever of OnApplyTemplate and OnLoaded runs second reaches this branch. It
			// applies IsOpen or a request recorded in _openAutomatically; a closed start uses
			// firstTime = true, so neither Closing nor Closed is raised.
			if (_templateAlreadyApplied && _modalAlreadyLoaded)
			{
				if (_openAutomatically || IsOpen)
					GotoOpenedState();
				else
					GotoClosedState(true);
			}
		}
		#endregion ReopenGotoInitialState
		
		#region OnMouseLeftButtonDown

		private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// When enabled and the dialog is open, a left-button press reported by the popup
			// closes it.
			if (!CloseOnMouseLeftButtonDown)
				return;
			if (!IsOpen)
				return;
			IsOpen = false;
		}
		#endregion OnMouseLeftButtonDown

		#region IsFocusInsidePopup
		private bool IsFocusInsidePopup()
		{
			// Focus is looked up in the Window, or in the HwndSource root when the control has no
			// Window. With neither, this reports false.
			DependencyObject rootVisual = null;
			var parent = Window.GetWindow(this);
			if (parent != null)
				rootVisual = parent;
			else
			{
				var hwnd = PresentationSource.FromDependencyObject(this) as System.Windows.Interop.HwndSource;
				if (hwnd == null)
					return false;
				rootVisual = hwnd.RootVisual;
			}
			// Marks that root as a focus scope so FocusManager.GetFocusedElement can answer for
			// it. The setting stays in place afterwards.
			FocusManager.SetIsFocusScope(rootVisual, true);
			var visualFocus = FocusManager.GetFocusedElement(rootVisual) as FrameworkElement;
			if (visualFocus != null)
			{
				// Focus counts as inside when an ancestor of the focused element is the wrapper or
				// the popup's inner element.
				foreach (FrameworkElement ancestor in visualFocus.GetVisualAncestors())
				{
					if (ReferenceEquals(ancestor, _contentWrapper) || ReferenceEquals(ancestor, _popup.InnerElement))
						return true;
				}
			}
			return false;
		}
		#endregion IsFocusInsidePopup

		#region UpdateOpenDialogsOn* Methods

		private void UpdateOpenDialogsOnClosing()
		{
			// If this dialog is on top, it is popped and the new top is told it is topmost. If it
			// is lower in the stack, the dialog just above inherits its saved focus target, so
			// focus later returns to where it was before this one opened. If it is not in the
			// list, nothing happens.
			if (__OpenDialogs.Contains(this))
			{
				if (ReferenceEquals(__OpenDialogs[__OpenDialogs.Count - 1], this))
				{
					__OpenDialogs.RemoveAt(__OpenDialogs.Count - 1);
					if (__OpenDialogs.Count > 0 &&
						__OpenDialogs[__OpenDialogs.Count - 1].zOrderChangedHandler != null)
						__OpenDialogs[__OpenDialogs.Count - 1].zOrderChangedHandler(__OpenDialogs[__OpenDialogs.Count - 1],
							new ZOrderChangedEventArgs { IsTopmost = true });
				}
				else
				{
					// Stops at Count - 1 because the last entry was handled above, which also
					// keeps i + 1 in range.
					for (int i = 0; i < __OpenDialogs.Count - 1; i++)
					{
						if (ReferenceEquals(__OpenDialogs[i], this))
						{
							__OpenDialogs[i + 1]._previouslyFocusedControl = _previouslyFocusedControl;
							_previouslyFocusedControl = null;
							__OpenDialogs.RemoveAt(i);
							break;
						}
					}
				}
			}
		}
		private void UpdateOpenDialogsOnOpening()
		{
			// The old top hears IsTopmost = false before this dialog is pushed and told that it is
			// topmost.
			if (__OpenDialogs.Count > 0 && __OpenDialogs[__OpenDialogs.Count - 1].zOrderChangedHandler != null)
				__OpenDialogs[__OpenDialogs.Count - 1].zOrderChangedHandler(__OpenDialogs[__OpenDialogs.Count - 1],
					new ZOrderChangedEventArgs { IsTopmost = false });
			__OpenDialogs.Add(this);
			if (zOrderChangedHandler != null)
				zOrderChangedHandler(this, new ZOrderChangedEventArgs { IsTopmost = true });
		}
		#endregion UpdateOpenDialogsOn* Methods

		#region Properties

		/// <summary>
		/// Coordinate space for all positioning.
		/// </summary>
		private UIElement RootVisual
		{
			get
			{
				// Always return either PlacementTarget != null or Window
				return PlacementTarget ?? Window.GetWindow(this);
			}
		}
		/// <summary>
		/// Width of the area the overlay covers: PlacementTarget when set, otherwise the Window.
		/// When PlacementTarget is null, the control must be inside a Window.
		/// </summary>
		private double HostActualWidth
		{
			get
			{
				if (PlacementTarget == null)
					return Window.GetWindow(this).ActualWidth;
				return PlacementTarget.ActualWidth;
			}
		}

		private double HostActualHeight
		{
			get
			{
				if (PlacementTarget == null)
					return Window.GetWindow(this).ActualHeight;
				return PlacementTarget.ActualHeight;
			}
		}

		#endregion Properties

		#endregion Private
	}
}
