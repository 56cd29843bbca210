/*
 * Converts a value between units by way of the base unit of its kind: the value is multiplied by
 * the source scale, shifted by the difference of the two offsets, and divided by the target scale.
 * The extension methods choose whether the offsets apply. Instances do not change; each conversion
 * returns a new one carrying the target unit and the same relative flag.
 */
using System.Collections.Generic;
using HartUniversalCommandsLib;

namespace ValueWithUnitLib
{
    /// <summary>
    /// A value with its unit. An absolute value converts with the units' scales and offsets; a
    /// relative value, such as a span, converts by scale only.
    /// </summary>
    public class ValueWithUnit
    {
        /// <summary>
        /// Scale and offset to the base unit of the kind: pascal for pressure, kelvin for
        /// temperature. A unit not listed is taken as it is.
        /// </summary>
        private static readonly Dictionary<UnitsCodes, double[]> Units = new Dictionary<UnitsCodes, double[]>
        {
            { UnitsCodes.InH2O, new[] { 248.84, 0 } },
            { UnitsCodes.InHg, new[] { 3386.389, 0 } },
            { UnitsCodes.FtH2O, new[] { 2986.08, 0 } },
            { UnitsCodes.mmH2O, new[] { 9.7890, 0 } },
            { UnitsCodes.mmHg, new[] { 133.322387, 0 } },
            { UnitsCodes.psi, new[] { 6894.757, 0 } },
            { UnitsCodes.bar, new[] { 100000.0, 0 } },
            { UnitsCodes.mbar, new[] { 100.0, 0 } },
            { UnitsCodes.g_SqCm, new[] { 98.0665, 0 } },
            { UnitsCodes.kg_SqCm, new[] { 98066.5, 0 } },
            { UnitsCodes.PA, new[] { 1.0, 0 } },
            { UnitsCodes.kPA, new[] { 1000.0, 0 } },
            { UnitsCodes.torr, new[] { 133.322368, 0 } },
            { UnitsCodes.ATM, new[] { 101325.0, 0 } },
            { UnitsCodes.in_H2O_60_degrees_F, new[] { 248.843, 0 } },
            { UnitsCodes.m_H2O_4_degrees_C, new[] { 9806.38, 0 } },
            { UnitsCodes.MPa, new[] { 1000000.0, 0 } },
            { UnitsCodes.in_H2O_4_degrees_C, new[] { 249.0889, 0 } },
            { UnitsCodes.mm_H2O_4_degrees_C, new[] { 9.80638, 0 } },
            { UnitsCodes.Celsius, new[] { 1.0, 273.15 } },
            { UnitsCodes.Fahrenheit, new[] { 5.0 / 9, 459.67 * 5 / 9 } },
            { UnitsCodes.Rankine, new[] { 5.0 / 9, 0 } },
            { UnitsCodes.Kelvin, new[] { 1.0, 0 } },
        };

        /// <summary>
        /// True for differences such as spans, where the offsets cancel out.
        /// </summary>
        private readonly bool relative;

        public ValueWithUnit(double value, UnitsCodes unit, bool relative)
        {
            Value = value;
            Unit = unit;
            this.relative = relative;
        }

        public double Value { get; }
        public UnitsCodes Unit { get; }

        public ValueWithUnit GetInUnit(UnitsCodes unit)
        {
            // Example, 25 °C to °F as an absolute value: (25 × 1 + 273.15 − 255.372) / 0.5556 =
            // 77. As a relative value: 25 × 1 / 0.5556 = 45. For pressure, 1 bar in kPa is 1 ×
            // 100000 / 1000 = 100.
            double[] from = Scale(Unit), to = Scale(unit);
            double offset = relative ? 0 : from[1] - to[1];
            return new ValueWithUnit((Value * from[0] + offset) / to[0], unit, relative);
        }

        private static double[] Scale(UnitsCodes unit)
        {
            // Scale 1 and offset 0 mean that converting between two unlisted units leaves the
            // number unchanged.
            return Units.TryGetValue(unit, out double[] scale) ? scale : new[] { 1.0, 0 };
        }

        /// <summary>
        /// Gives the number in the value's own unit, without any conversion.
        /// </summary>
        public static explicit operator double(ValueWithUnit value)
        {
            return value.Value;
        }
    }

    public static class ValueWithUnitExtensions
    {
        /// <summary>
        /// Absolute: conversion applies the offsets, as for a reading of 20 °C.
        /// </summary>
        public static ValueWithUnit CreateAbsoluteValueWithUnit(this double value, UnitsCodes unit)
        {
            return new ValueWithUnit(value, unit, false);
        }

        /// <summary>
        /// Relative: conversion ignores the offsets, as for a span of 20 K.
        /// </summary>
        public static ValueWithUnit CreateRelativeValueWithUnit(this double value, UnitsCodes unit)
        {
            return new ValueWithUnit(value, unit, true);
        }
    }
}
