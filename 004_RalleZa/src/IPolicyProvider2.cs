internal interface IPolicyProvider2
{
    IVMwareDataSink GetPolicy();
}
