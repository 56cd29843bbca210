/*
 * Converts values between units. An absolute value uses offsets: 100 °C becomes 100 × 1.8 + 32 =
 * 212 °F, and 1.5 bar becomes 150 kPa. A relative value scales only: 100 °C becomes 180 °F.
 */
using HartUniversalCommandsLib;
using ValueWithUnitLib;
using Xunit;

public class ValueWithUnitTests
{
    [Fact]
    public void AbsoluteValuesConvertWithOffsetsAndSpansByScaleOnly()
    {
        Assert.Equal(150.0, 1.5.CreateAbsoluteValueWithUnit(UnitsCodes.bar).GetInUnit(UnitsCodes.kPA).Value, 9);
        // Checks the explicit conversion to double. The 760 mmHg to 1 atm result is compared to 4
        // decimal places.
        Assert.Equal(1.0, (double)760.0.CreateAbsoluteValueWithUnit(UnitsCodes.mmHg).GetInUnit(UnitsCodes.ATM), 4);
        Assert.Equal(212.0, 100.0.CreateAbsoluteValueWithUnit(UnitsCodes.Celsius).GetInUnit(UnitsCodes.Fahrenheit).Value, 9);
        Assert.Equal(180.0, 100.0.CreateRelativeValueWithUnit(UnitsCodes.Celsius).GetInUnit(UnitsCodes.Fahrenheit).Value, 9);
    }
}
