/*
 * Describes, for several WinUI classes, which WinRT interfaces their native-visible wrappers
 * expose. Each class implements IWinRTExposedTypeDetails with a single GetExposedInterfaces
 * method. That method builds a new array of ComInterfaceEntry values, each pairing an interface ID
 * with the vtable pointer that the interop layer supplies for it. The classes hold no state and do
 * not call one another.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Runtime.CompilerServices;
using WinRT;
using WinRT.Interop;
using static WinRT.Interop.WindowsRuntimeObjectReferenceValueGetter;
#pragma warning disable CS0169
#pragma warning disable CS0649
#pragma warning disable CS1591
#nullable enable
#nullable disable
namespace WinRT.WinUILibraryVtableClasses
{
    /// <summary>
    /// The window class exposes a single interface, IComponentConnector.
    /// </summary>
    internal sealed class WinUILibrary_ErrorWindowWinRTTypeDetails : IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
            return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
            {
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.IID, Vtable = ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.AbiToProjectionVftablePtr },
            };
        }
    }
    /// <summary>
    /// The control exposes eight interfaces. The UIElement, FrameworkElement and Control overrides
    /// interfaces let the native base classes call overridden methods on the managed control. The
    /// rest are the composition animation and visual element interfaces, IDisposable and
    /// IComponentConnector.
    /// </summary>
    internal sealed class MediaLibrary_FFmpegControlWinRTTypeDetails : IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
            // A new array is built on each call, so callers never share or alter one another's
            // list; C# allows the trailing comma after the last entry.
            return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
            {
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.Microsoft.UI.Xaml.IUIElementOverridesMethods.IID, Vtable = ABI.Microsoft.UI.Xaml.IUIElementOverridesMethods.AbiToProjectionVftablePtr },
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.Microsoft.UI.Composition.IAnimationObjectMethods.IID, Vtable = ABI.Microsoft.UI.Composition.IAnimationObjectMethods.AbiToProjectionVftablePtr },
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.Microsoft.UI.Composition.IVisualElementMethods.IID, Vtable = ABI.Microsoft.UI.Composition.IVisualElementMethods.AbiToProjectionVftablePtr },
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.Microsoft.UI.Composition.IVisualElement2Methods.IID, Vtable = ABI.Microsoft.UI.Composition.IVisualElement2Methods.AbiToProjectionVftablePtr },
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.Microsoft.UI.Xaml.IFrameworkElementOverridesMethods.IID, Vtable = ABI.Microsoft.UI.Xaml.IFrameworkElementOverridesMethods.AbiToProjectionVftablePtr },
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.Microsoft.UI.Xaml.Controls.IControlOverridesMethods.IID, Vtable = ABI.Microsoft.UI.Xaml.Controls.IControlOverridesMethods.AbiToProjectionVftablePtr },
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.IDisposableMethods.IID, Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr },
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.IID, Vtable = ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.AbiToProjectionVftablePtr },
            };
        }
    }
    /// <summary>
    /// The user type metadata class is exposed only as IXamlType.
    /// </summary>
    internal sealed class WinUILibrary_WinUILibrary_XamlTypeInfo_XamlUserTypeWinRTTypeDetails : IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
            return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
            {
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.Microsoft.UI.Xaml.Markup.IXamlTypeMethods.IID, Vtable = ABI.Microsoft.UI.Xaml.Markup.IXamlTypeMethods.AbiToProjectionVftablePtr },
            };
        }
    }
    /// <summary>
    /// The member metadata class is exposed only as IXamlMember.
    /// </summary>
    internal sealed class WinUILibrary_WinUILibrary_XamlTypeInfo_XamlMemberWinRTTypeDetails : IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
            return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
            {
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.Microsoft.UI.Xaml.Markup.IXamlMemberMethods.IID, Vtable = ABI.Microsoft.UI.Xaml.Markup.IXamlMemberMethods.AbiToProjectionVftablePtr },
            };
        }
    }
    /// <summary>
    /// The provider is exposed only as IXamlMetadataProvider, the interface the XAML framework
    /// queries to obtain IXamlType objects by type or name.
    /// </summary>
    internal sealed class WinUILibrary_WinUILibrary_XamlTypeInfo_XamlMetaDataProviderWinRTTypeDetails : IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
            return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
            {
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.IID, Vtable = ABI.Microsoft.UI.Xaml.Markup.IXamlMetadataProviderMethods.AbiToProjectionVftablePtr },
            };
        }
    }
}
#pragma warning restore CS0169
#pragma warning restore CS0649
#pragma warning restore CS1591
#nullable restore
