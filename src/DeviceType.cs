namespace NetworkLayout
{
    /// <summary>
    /// DALI device types, numbered as IEC 62386 numbers them
    /// </summary>
    public enum DeviceType
    {
        FluorescentLamp = 0,
        SelfContainedEmergencyLighting = 1,
        DischargeLamp = 2,
        LowVoltageHalogenLamp = 3,
        IncandescentLampSupplyVoltageController = 4,
        ConversionIntoDCVoltage = 5,
        LedModule = 6,
        SwitchingFunction = 7,
        ColourControl = 8
    }
}
