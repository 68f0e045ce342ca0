/*
 * Immutable event data naming which module changed: its type, name, address, the name of the
 * changed property, and whether it reports a communication error.
 */
using HomeControl.Constants.Enumerations;
using System;

namespace HomeControl.DataItems
{
    public class ModuleChangedStateEventArgs : EventArgs
    {
        public DeviceTypeEnum Module
        { get; }

        public string ModuleName
        { get; }

        public byte ModuleAddress
        { get; }

        public string PropertyName
        { get; }

        public bool ComError
        { get; }

        /// <summary>
        /// The argument order differs from the property order: ComError comes second, right after
        /// the module type.
        /// </summary>
        public ModuleChangedStateEventArgs(DeviceTypeEnum Module, bool ComError, string ModuleName, byte ModuleAddress, string PropertyName)
        {
            this.Module = Module;
            this.ModuleName = ModuleName;
            this.ModuleAddress = ModuleAddress;
            this.PropertyName = PropertyName;
            this.ComError = ComError;
        }
    }
}
