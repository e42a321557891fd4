// Stand-in for the rest of Mono.Android and Support v4 that the app calls: the framework's resource ids, manifest
// permissions, Bundle, runtime attributes, location availability and the permission request.
using System;
using Android.App;

namespace Android
{
    public static class Resource
    {
        public static class Layout
        {
            public const int SimpleSpinnerItem = 0x01090008;
            public const int SimpleSpinnerDropDownItem = 0x01090009;
        }
    }

    public static class Manifest
    {
        public static class Permission
        {
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Locations
{
    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2,
    }
}

namespace Android.Support.V4.App
{
    public static class ActivityCompat
    {
        /// <summary>The stand-in grants every permission; there is no dialog.</summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
        }
    }
}
