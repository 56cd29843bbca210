/*
 * Tests the security code presenters against a fake view. In configuration mode, it also tests
 * write protection against a Transmitter started with a customer code. The fake view raises OK and
 * Cancel, records the message each error setter gets, and records the result passed to Close. The
 * device tests answer the code dialog and any error box through Ui.Answer. They then check
 * WriteProtected and the device's WriteProtectCode.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ModbusCommandsLib;
using ModbusKonfigurator;
using ModbusKonfigurator.WriteProtect;
using Xunit;

public class WriteProtectTests
{
    /// <summary>
    /// Errors slots 0 to 3 hold the general, old code, new code and repeated code messages.
    /// </summary>
    class View : IEnterSecurityCodeView, IChangeSecurityCodeView
    {
        public string CustomerSecurityCode { get; set; } = "";
        public string OldSecurityCode { get; set; } = "12345678";
        public string NewSecurityCode { get; set; } = "cafe0001";
        public string RepeatedSecurityCode { get; set; } = "CAFE0002";
        public string[] Errors = new string[4];
        public DialogResult Result;
        public void Close(DialogResult result) => Result = result;
        public event EventHandler BtnOkClicked, BtnCancelClicked, OnBtnOkClicked, OnBtnCancelClicked;
        public void SetError(string message) => Errors[0] = message;
        public void SetErrorOldSecurityCode(string message) => Errors[1] = message;
        public void SetErrorNewSecurityCode(string message) => Errors[2] = message;
        public void SetErrorRetypeNewSecurityCode(string message) => Errors[3] = message;
        /// <summary>
        /// Raises both pairs of events, so a presenter of either view receives the click.
        /// </summary>
        public void Ok() { BtnOkClicked?.Invoke(this, null); OnBtnOkClicked?.Invoke(this, null); }
        public void Cancel() { BtnCancelClicked?.Invoke(this, null); OnBtnCancelClicked?.Invoke(this, null); }
    }

    [Fact]
    public void EnteredCodeMustBeEightHexDigits()
    {
        var v = new View();
        new EnterSecurityCodePresenter(v);
        // An empty code must not close the view and must set an error.
        v.Ok();
        Assert.Equal(DialogResult.None, v.Result);
        Assert.NotEmpty(v.Errors[0]);
        // Mixed-case hex is accepted, and the error is cleared to an empty string.
        v.CustomerSecurityCode = "12ab56CF";
        v.Ok();
        Assert.Equal(DialogResult.OK, v.Result);
        Assert.Equal("", v.Errors[0]);
    }

    [Fact]
    public void DifferingRepeatIsFlaggedOnItsFieldAndCancelCloses()
    {
        var v = new View();
        new ChangeSecurityCodePresenter(v);
        // The repeat, CAFE0002, differs from the new code, cafe0001. Only the repeat's error is
        // set, the old and new code errors are cleared, and the general error is never touched.
        v.Ok();
        Assert.Equal(DialogResult.None, v.Result);
        Assert.Equal(new[] { null, "", "", v.Errors[3] }, v.Errors);
        Assert.NotEmpty(v.Errors[3]);
        v.Cancel();
        Assert.Equal(DialogResult.Cancel, v.Result);
    }
}

[Collection("Device")]
public class WriteProtectDeviceTests : IDisposable
{
    readonly Transmitter tx;
    readonly MainForm form;

    public WriteProtectDeviceTests()
    {
        Globals.Device = new PC28ModbusDevice();
        Globals.DevicesWithModems = new DeviceWithModem[0];
        tx = new Transmitter("--mode config --code 0x12345678");
        // If the window cannot be loaded, the constructor throws and Dispose never runs, so the
        // transmitter is disposed here.
        try
        {
            form = Ui.LoadMainView();
            form.HartPresenter.DownloadParametersFromDevice();
        }
        catch
        {
            tx.Dispose();
            throw;
        }
    }

    public void Dispose()
    {
        Ui.Close(form);
        tx.Dispose();
    }

    // Runs a job answering its dialogs as a user would: types the codes into the code dialog's
    // boxes and clicks OK; an error box is aborted and its caption returned.
    static string Answer(Action job, params string[] codes)
    {
        string box = null;
        using (new Ui.Answer(f =>
        {
            if (f is EnterSecurityCodeDlg || f is ChangeSecurityCodeDlg)
            {
                var boxes = f.Controls.OfType<TextBox>().ToArray();
                // The codes fill the dialog's text boxes in order, so a job needs as many codes as
                // the dialog has boxes.
                for (int i = 0; i < boxes.Length; i++)
                    boxes[i].Text = codes[i];
                ((Button)f.AcceptButton).PerformClick();
                return true;
            }
            if (!Ui.Answer.IsMessageBox(f))
                return false;
            box = f.Text;
            return Ui.Answer.Give(f, DialogResult.Abort);
        }))
            job();
        return box;
    }

    [Fact]
    public void RightCodeSetsAndClearsProtectionWrongOneIsRefused()
    {
        // WriteProtected is set before the job, and with the right code it turns protection on:
        // WriteProtectCode 1.
        form.WriteProtected = true;
        Assert.Null(Answer(form.HartPresenter.SetWriteProtected, "12345678"));
        Assert.Equal(1, form.HartPresenter.Device.WriteProtectCode);
        form.WriteProtected = false;
        // A wrong code raises an error box captioned "Error", and WriteProtected returns to true.
        Assert.Equal("Error", Answer(form.HartPresenter.SetWriteProtected, "12345679"));
        Assert.True(form.WriteProtected);
        form.WriteProtected = false;
        Answer(form.HartPresenter.SetWriteProtected, "12345678");
        Assert.Equal(0, form.HartPresenter.Device.WriteProtectCode);
        Assert.False(form.WriteProtected);
    }

    [Fact]
    public void ChangedCodeIsTheOneTheDeviceThenAccepts()
    {
        // The new code and its repeat differ only in letter case and are accepted.
        Assert.Null(Answer(form.HartPresenter.ChangeCustomerSecurityCode, "12345678", "cafe0001", "CAFE0001"));
        form.WriteProtected = true;
        Assert.Null(Answer(form.HartPresenter.SetWriteProtected, "CAFE0001"));
        Assert.Equal(1, form.HartPresenter.Device.WriteProtectCode);
    }
}
