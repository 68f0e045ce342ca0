namespace HomeControl.Constants.Enumerations
{
    /// <summary>
    /// Kind of module that raised a change or that a row or reading belongs to.
    /// </summary>
    public enum DeviceTypeEnum
    {
        hd,
        controlUnit
    }

    /// <summary>
    /// Operating modes, each with its own text in GeneralTexts.
    /// </summary>
    public enum OperatingModesEnum
    {
        IsAutomatic,
        IsTemporarilyOff,
        TimeTemperatureChange,
        IsManual,
        IsOff
    }

    public enum GroupModuleTypeEnum
    {
        undefined
    }

    /// <summary>
    /// Unit type read from TypCj: php is PH+, phm is PH-.
    /// </summary>
    public enum ControlUnitTypeEnum
    {
        undefined,
        php,
        phm
    }

    public enum CommunicationDataNameEnum
    {
        none
    }
}
