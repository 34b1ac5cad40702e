// Stand-in for Android's platform resource ids (android.R), with Android's values.
namespace Android
{
    /// <summary>
    /// Only a handful of android.R ids are defined here; any other platform name is absent.
    /// </summary>
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Content = 16908290;
            public const int Empty = 16908292;
            public const int List = 16908298;
            public const int TabContent = 16908305;
            public const int TabHost = 16908306;
            public const int Tabs = 16908307;
            public const int Text1 = 16908308;
            public const int Text2 = 16908309;
        }

        public sealed class Layout
        {
            public const int SimpleListItem2 = 17367044;
        }

        public sealed class Color
        {
            public const int Transparent = 17170445;
        }
    }
}
