// SKELETON: replaced in issue 12
namespace ModbusKonfigurator.Calibration
{
    public class CalibrationPresenter
    {
    }
}
