using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
namespace Infragistics.Controls.Reports.Primitives
{
    internal class PopupWrapper
    {
        private readonly Popup _popup;
        private bool _isOpen;

        /// <summary>
        /// Initializes a new instance of the PopupWrapper class.
        /// </summary>
        public PopupWrapper(Popup popup)
        {
            _popup = popup;
        }

        /// <summary>
        /// Performs close operation.
        /// </summary>
        public void Close()
        {
            if (!_isOpen)
            {
                return;
            }

            _isOpen = false;

            if (_popup != null)
            {
                _popup.IsOpen = false;
            }
        }

        /// <summary>
        /// Performs show operation.
        /// </summary>
        public void Show()
        {
            if (_isOpen)
            {
                return;
            }

            _isOpen = true;

            if (_popup != null)
            {
                _popup.IsOpen = true;
            }
        }

        /// <summary>
        /// Sets focus.
        /// </summary>
        public void Focus()
        {
            if (_popup != null && _popup.Child != null)
            {
                ((Control)_popup.Child).Focus();
            }
        }

        /// <summary>
        /// Sets content.
        /// </summary>
        public void SetContent(UIElement element)
        {
            if (_popup != null)
            {
                Unsubscribe();
                var container = new ContentControl { Content = element };
                _popup.Child = container;
                Subscribe();
            }
        }

        /// <summary>
        ///  Gets or sets the width of the inner element.
        /// </summary>
        public double Width
        {
            get
            {
                return InnerElement.Width;
            }
            set
            {
                InnerElement.Width = value;
            }
        }

        /// <summary>
        /// Gets or sets the height of the inner element.
        /// </summary>
        public double Height
        {
            get
            {
                return InnerElement.Height;
            }
            set
            {
                InnerElement.Height = value;
            }
        }

        /// <summary>
        /// Gets the inner element.
        /// </summary>
        public FrameworkElement InnerElement
        {
            get
            {
                return _popup;
            }
        }

        /// <summary>
        /// Occurs when size was changed on inner element.
        /// </summary>
        public event SizeChangedEventHandler SizeChanged;

        /// <summary>
        /// Occurs when the key is pressed on inner element.
        /// </summary>
        public event KeyEventHandler KeyDown;

        /// <summary>
        /// Occurs when the left mouse button was pressed on inner element.
        /// </summary>
        public event MouseButtonEventHandler MouseLeftButtonDown;

        /// <summary>
        /// Occurs when the inner element loses focus.
        /// </summary>
        public event RoutedEventHandler LostFocus;

        private void Subscribe()
        {
            if (_popup.Child != null)
            {
                _popup.Child.LostFocus += Child_LostFocus;
                _popup.Child.MouseLeftButtonDown += Child_MouseLeftButtonDown;
                _popup.Child.KeyDown += Child_KeyDown;
                _popup.SizeChanged += InnerElement_SizeChanged;
            }
        }

        private void Unsubscribe()
        {
            if (_popup.Child != null)
            {
                _popup.Child.LostFocus -= Child_LostFocus;
                _popup.Child.MouseLeftButtonDown -= Child_MouseLeftButtonDown;
                _popup.Child.KeyDown -= Child_KeyDown;
                _popup.SizeChanged -= InnerElement_SizeChanged;
            }
        }

        private void InnerElement_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (SizeChanged != null)
            {
                SizeChanged(this, e);
            }
        }

        private void Child_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyDown != null)
            {
                KeyDown(this, e);
            }
        }

        private void Child_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseLeftButtonDown != null)
            {
                MouseLeftButtonDown(this, e);
            }
        }

        private void Child_LostFocus(object sender, RoutedEventArgs e)
        {
            if (LostFocus != null)
            {
                LostFocus(this, e);
            }
        }
    }
}
