/*
 * Turns the text box's TextChanged and KeyPress events into one FilterValueChanged notification
 * through RaiseFilterValueChanged, which reads the box's current text at that moment; the model
 * set through Model picks the mode and gives the label its text.
 */
using System;
using System.Windows.Forms;

namespace UserAdministrator2.UI
{
    /// <summary>
    /// The filter box below a header: raises FilterValueChanged with the entered text, while
    /// typing or on the Enter key, as the model's FilterEntry setting says.
    /// </summary>
    partial class FilterControl : UserControl
    {
        public event HeaderControl.FilterValueChangedHandler FilterValueChanged;

        private UserAdministratorModel model;

        public FilterControl()
        {
            InitializeComponent();
        }

        internal UserAdministratorModel Model
        {
            get
            {
                return model;
            }
            set
            {
                model = value;
                // The model must be set before the box gets any text or key, since both handlers
                // read its FilterEntry, and must not be null, as CultureChanged reads its
                // TextManager at once.
                CultureChanged();
            }
        }

        /// <summary>
        /// Culture changed handler.
        /// </summary>
        public void CultureChanged()
        {
            filterLabel.Text = model.TextManager.GetString("FilterLabel");
        }

        private void RaiseFilterValueChanged()
        {
            FilterValueChangedEventArgs args = new FilterValueChangedEventArgs();
            args.CurrentFilterText = filterTextBox.Text;
            // With no subscriber the event is simply not raised.
            if (FilterValueChanged != null)
            {
                FilterValueChanged(this, args);
            }
        }

        private void filterTextBox_TextChanged(object sender, EventArgs e)
        {
            if (model.FilterEntry == UserAdministratorModel.FilterEntryType.eOnKeyPressed)
            {
                RaiseFilterValueChanged();
            }
        }

        private void filterTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (model.FilterEntry == UserAdministratorModel.FilterEntryType.eOnEnter)
                {
                    RaiseFilterValueChanged();
                }
                // Enter is consumed in both modes, so the key never reaches the text box.
                e.Handled = true;
            }
        }
    }
}
