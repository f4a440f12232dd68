/*
 * Each member is a distinct power of two, so several can be combined into one value:
 * MicrosoftCrmSdkProxy | MicrosoftXrmSdk is 5.
 */
using System;

namespace WelveLio.Helpers
{
    [Flags]
    public enum eVsProjectReference
    {
        MicrosoftCrmSdkProxy = 1,
        MicrosoftXrmClient = 2,
        MicrosoftXrmSdk = 4,
        MicrosoftXrmSdkDeployment = 8,
        MicrosoftXrmSdkWorkflow = 16,
        SystemActivities = 32,
        SystemRuntimeSerialization = 64,
        SSCrmLinq = 128
    }
}
