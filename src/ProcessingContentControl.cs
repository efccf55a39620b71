/*
 * A ContentControl that has its own default style key and a bool IsContentProcessing dependency
 * property, which defaults to false, for styles and bindings to set and react to.
 */
using System.Windows;
using System.Windows.Controls;

namespace Quick_Dislipidemie_2 {
    public class ProcessingContentControl : ContentControl {
        #region Public Properties

        /// <summary>
        /// Registering this as a dependency property lets it take part in binding, styling and
        /// triggers.
        /// </summary>
        public static readonly DependencyProperty IsContentProcessingProperty
                       = DependencyProperty.Register( "IsContentProcessing",
                                                      typeof( bool ),
                                                      typeof( ProcessingContentControl ),
                                                      new UIPropertyMetadata( false ) );

        /// <summary>
        /// The wrapper must do nothing beyond GetValue and SetValue, because WPF skips it when XAML
        /// or a binding sets the value.
        /// </summary>
        public bool IsContentProcessing {
            get { return (bool)GetValue( IsContentProcessingProperty ); }
            set { SetValue( IsContentProcessingProperty, value ); }
        }
        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// This makes WPF look up the theme style keyed by ProcessingContentControl instead of
        /// ContentControl's style.
        /// </summary>
        static ProcessingContentControl() {
            DefaultStyleKeyProperty.OverrideMetadata( typeof( ProcessingContentControl ),
                                                      new FrameworkPropertyMetadata( typeof( ProcessingContentControl ) ) );
        }
        #endregion
    }
}
