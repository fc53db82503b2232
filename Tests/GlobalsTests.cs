/*
 * Checks that search strings typed in any case and with leading zeros are normalised into device
 * addresses. Also checks that IODevice and IPDevice sort through their own comparisons when an
 * ArrayList is sorted.
 */
using System.Collections;
using Globals;
using Xunit;

public class GlobalsTests
{
    /// <summary>
    /// Leading zeros are dropped, letters are upper-cased, and the N part appears only when it was
    /// typed.
    /// </summary>
    [Theory]
    [InlineData("n012l03d007", "N12L3D7")]
    [InlineData("L02d010", "L2D10")]
    [InlineData("N5l2M010", "N5L2M10")]
    [InlineData("l02m010", "L2M10")]
    public void UpdateSearchStringNormalisesTheFourAddressForms(string typed, string expected)
    {
        Assert.Equal(expected, CommonMethods.UpdateSearchString(typed));
    }

    private static IODevice Device(int number, bool isInput, bool isInputModule)
    {
        IODevice objDevice = new IODevice();
        objDevice.IDeviceNumber = number;
        objDevice.IsInput = isInput;
        objDevice.IsInputModule = isInputModule;
        return objDevice;
    }

    [Fact]
    public void IODevicesSortOutputsFirstThenDetectorsThenInputModulesEachByNumber()
    {
        IODevice detector2 = Device(2, true, false), detector1 = Device(1, true, false);
        IODevice monitor1 = Device(1, true, true), control3 = Device(3, false, false), control1 = Device(1, false, false);
        ArrayList devices = new ArrayList { monitor1, detector2, control3, detector1, control1 };
        devices.Sort();
        // Outputs come first, then detectors, then input modules, each by number, so control1
        // comes before control3 and monitor1 comes last.
        Assert.Equal(new object[] { control1, control3, detector1, detector2, monitor1 }, devices.ToArray());
    }

    [Fact]
    public void IPDevicesSortDetectorsBeforeInputModulesEachByNumber()
    {
        IPDevice detector5 = new IPDevice { IPNumber = 5 }, detector2 = new IPDevice { IPNumber = 2 };
        // IsInputModule is false unless it is set, so detector5 and detector2 count as detectors.
        IPDevice module1 = new IPDevice { IPNumber = 1, IsInputModule = true };
        ArrayList devices = new ArrayList { module1, detector5, detector2 };
        devices.Sort();
        Assert.Equal(new object[] { detector2, detector5, module1 }, devices.ToArray());
    }
}
