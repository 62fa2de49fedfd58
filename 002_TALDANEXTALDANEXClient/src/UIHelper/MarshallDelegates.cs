namespace TALDANEX.TALDANEXClient.UIHelper
{
    // The shapes of the form methods that worker threads and server events hand to
    // Control.Invoke, so that they run on the thread that owns the form.
    public delegate void MarshallThisFunc();
    public delegate void MarshallThisFuncString(string message);
    public delegate void MarshallThisFuncIntInt(int first, int second);
    public delegate void MarshallThisFuncStringInt(string message, int result);
    public delegate void MarshallThisFuncFailureInfo(FailureInfo failureInfo);
}
