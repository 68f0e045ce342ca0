/*
 * Models one device for display: its type, name, image, operating mode, output, set value and
 * actual value. Setting the image, name, operating mode text, output, set value or actual value
 * raises PropertyValueChanged with the item as sender and empty args, so a listener has to re-read
 * the whole item. Type, Index, OperatingModeValue and RequestDataIsActive change without notice.
 * The three String properties are read-only views that format the stored values.
 */
using HomeControl.Constants.Enumerations;
using System;
using System.Windows.Media;

namespace HomeControl.DataItems
{
    public class DeviceDataItem
    {
        #region Fields and properties
        /// <summary>
        /// Raised on every assignment, even when the value is unchanged, and carries no property
        /// name.
        /// </summary>
        public event EventHandler PropertyValueChanged;
        public DeviceTypeEnum Type
        {
            get;
            set;
        }

        private ImageSource mModuleImage;
        public ImageSource ModuleImage
        {
            get { return mModuleImage; }
            set
            {
                mModuleImage = value;
                InvokePropertyValueChangedEvent(this);
            }
        }

        private string mModuleName;
        public string Name
        {
            get { return mModuleName; }
            set
            {
                mModuleName = value;
                InvokePropertyValueChangedEvent(this);
            }
        }

        /// <summary>
        /// While true, ActValueString shows a placeholder. Setting this raises no event, so a view
        /// sees the switch only after another property changes.
        /// </summary>
        public bool RequestDataIsActive
        {
            get; set;
        }

        public int Index
        {
            get;
            set;
        }

        /// <summary>
        /// Not kept in step with the OperatingMode text; each has to be set on its own.
        /// </summary>
        public OperatingModesEnum OperatingModeValue
        {
            get;
            set;
        }

        private string mOperatingMode;
        public string OperatingMode
        {
            get
            { return mOperatingMode; }
            set
            {
                mOperatingMode = value;
                InvokePropertyValueChangedEvent(this);
            }
        }

        private byte mOutputValue;
        public byte OutputValue
        {
            get { return mOutputValue; }
            set
            {
                mOutputValue = value;
                InvokePropertyValueChangedEvent(this);
            }
        }

        private double mActualValue;
        private double mSetValue;

        public double SetValue
        {
            get { return mSetValue; }
            set
            {
                mSetValue = value;
                InvokePropertyValueChangedEvent(this);
            }
        }



        public double ActValue
        {
            get { return mActualValue; }
            set
            {
                mActualValue = value;
                InvokePropertyValueChangedEvent(this);
            }
        }

        /// <summary>
        /// Example: SetValue 21.456 reads as 21.5, with the current culture's decimal separator.
        /// </summary>
        public string SetValueString
        {
            get
            {
                return FormattedTemperature(SetValue);
            }
        }
        public string ActValueString
        {
            get
            {
                // The placeholder replaces only the actual value; SetValueString and
                // OutputValueString keep showing data.
                if (RequestDataIsActive)
                {
                    return "--.-";
                }
                else
                {
                    return FormattedTemperature(ActValue);
                }
            }
        }

        public string OutputValueString
        {
            get
            {
                // N0 gives a whole number. A byte never reaches a thousands separator, so 200
                // reads as 200.
                return mOutputValue.ToString("N0");
            }
        }
        #endregion Fields and properties
        #region Methods

        private string FormattedTemperature(double DoubleValue)
        {
            // One decimal place with current-culture separators; for example, 19 gives 19.0.
            return string.Format("{0:N1}", DoubleValue);
        }

        private void InvokePropertyValueChangedEvent(object Sender)
        {
            // With no handler attached, the null-conditional call does nothing.
            PropertyValueChanged?.Invoke(Sender, EventArgs.Empty);
        }
        #endregion Methods
    }
}
