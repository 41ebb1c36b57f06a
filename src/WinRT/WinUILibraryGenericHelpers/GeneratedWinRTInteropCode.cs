/*
 * Tells the WinRT interop layer how to expose certain managed types to native code. A module
 * initializer registers two lookups with ComWrappersSupport when the assembly loads. Both lookups
 * key on Type.ToString(), so a generic type arrives as a name such as
 * List`1[Windows.Graphics.Imaging.SoftwareBitmap]. LookupVtableEntries returns the interface IDs
 * and vtable pointers for a type, and LookupRuntimeClassName returns the WinRT type name reported
 * for it, so the two switches must list the same keys. Before returning entries, the vtable lookup
 * reads Initialized on per-interface helper classes, which forces each helper's one-time Init to
 * run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
namespace WinRT.WinUILibraryGenericHelpers
{
    internal static partial class IEnumerable_System_IDisposable
    {
        /// <summary>
        /// Native entry point for First on an IEnumerable of IDisposable. It wraps the managed
        /// enumerator from Abi_First_0 as a native interface pointer, writes it to
        /// __return_value__, and returns an HRESULT instead of throwing, since an exception
        /// escaping an UnmanagedCallersOnly method would terminate the process.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new System.Type[] { typeof(CallConvStdcall) })]
        private static unsafe int Do_Abi_First_0(nint thisPtr, nint* __return_value__)
        {
            *__return_value__ = default;
            // The output was zeroed just before this, so a failure leaves the caller a null
            // pointer rather than leftover memory.
            try
            {
                *__return_value__ = MarshalInterface<System.Collections.Generic.IEnumerator<System.IDisposable>>.FromManaged(ABI.System.Collections.Generic.IEnumerableMethods<System.IDisposable>.Abi_First_0(thisPtr));
            }
            catch (Exception __exception__)
            {
                // Records the exception as error info so the native caller can read more than the
                // bare HRESULT.
                ExceptionHelpers.SetErrorInfo(__exception__);
                return ExceptionHelpers.GetHRForException(__exception__);
            }
            // 0 is S_OK.
            return 0;
        }
        /// <summary>
        /// This static readonly initializer runs Init once, the first time this class's static
        /// state is read.
        /// </summary>
        private static readonly bool _initialized = Init();

        /// <summary>
        /// Other code, such as LookupVtableEntries, reads this property to guarantee that Init has
        /// run; the value itself is discarded there.
        /// </summary>
        internal static bool Initialized => _initialized;
    }
}
#pragma warning restore CS0169
#pragma warning restore CS0649
#pragma warning restore CS1591
#nullable restore

namespace WinRT.WinUILibraryGenericHelpers
{
    internal static class GlobalVtableLookup
    {
        /// <summary>
        /// ModuleInitializer runs this before any other code in the assembly, so both lookups are
        /// registered before code here can pass an object to native code.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        internal static void InitializeGlobalVtableLookup()
        {
            ComWrappersSupport.RegisterTypeComInterfaceEntriesLookup(LookupVtableEntries);
            ComWrappersSupport.RegisterTypeRuntimeClassNameLookup(LookupRuntimeClassName);
        }

        /// <summary>
        /// For a listed type name, builds a new array on each call with every WinRT interface the
        /// type's wrapper must answer for; any other name gets null.
        /// </summary>
        private static global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] LookupVtableEntries(global::System.Type type)
        {
            switch (type.ToString())
            {
                // The SoftwareBitmap enumerator adapter is also exposed as an enumerator of
                // IDisposable and of object, so native code asking for any of those three element
                // types reaches the same object. The last entry adds IDisposable, since
                // IEnumerator<T> derives from it.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[Windows.Graphics.Imaging.SoftwareBitmap]":
                    // These discarded reads make each matching helper's Init run before its vtable
                    // pointer is handed out.
                    _ = IEnumerator_Windows_Graphics_Imaging_SoftwareBitmap.Initialized;
                    _ = IEnumerator_System_IDisposable.Initialized;
                    _ = IEnumerator_object.Initialized;
                    return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
                    {
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.Generic.IEnumeratorMethods<Windows.Graphics.Imaging.SoftwareBitmap>.IID, Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<Windows.Graphics.Imaging.SoftwareBitmap>.AbiToProjectionVftablePtr },
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.Generic.IEnumeratorMethods<System.IDisposable>.IID, Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<System.IDisposable>.AbiToProjectionVftablePtr },
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr },
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.IDisposableMethods.IID, Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }
                    };
                // The object adapter has one enumerator entry plus IDisposable.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Object]":
                    _ = IEnumerator_object.Initialized;
                    return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
                    {
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr },
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.IDisposableMethods.IID, Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }
                    };
                // FileStream only needs IDisposable, which LookupRuntimeClassName reports as
                // Windows.Foundation.IClosable.
                case "System.IO.FileStream":
                    return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
                    {
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.IDisposableMethods.IID, Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }
                    };
                // Native code sees this adapter as an iterator of IClosable, per
                // LookupRuntimeClassName.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.IDisposable]":
                    _ = IEnumerator_System_IDisposable.Initialized;
                    return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
                    {
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.Generic.IEnumeratorMethods<System.IDisposable>.IID, Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<System.IDisposable>.AbiToProjectionVftablePtr },
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.IDisposableMethods.IID, Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }
                    };
                // List and ReadOnlyCollection of SoftwareBitmap share one case, so both expose the
                // same nine entries. These are the writable list over SoftwareBitmap; read-only
                // lists and enumerables over SoftwareBitmap, IDisposable and object; and the
                // non-generic IList and IEnumerable.
                case "System.Collections.Generic.List`1[Windows.Graphics.Imaging.SoftwareBitmap]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Windows.Graphics.Imaging.SoftwareBitmap]":
                    // Seven helpers are touched, one per generic entry below; the two non-generic
                    // entries need none.
                    _ = IList_Windows_Graphics_Imaging_SoftwareBitmap.Initialized;
                    _ = IReadOnlyList_Windows_Graphics_Imaging_SoftwareBitmap.Initialized;
                    _ = IReadOnlyList_System_IDisposable.Initialized;
                    _ = IReadOnlyList_object.Initialized;
                    _ = IEnumerable_Windows_Graphics_Imaging_SoftwareBitmap.Initialized;
                    _ = IEnumerable_System_IDisposable.Initialized;
                    _ = IEnumerable_object.Initialized;
                    return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
                    {
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.Generic.IListMethods<Windows.Graphics.Imaging.SoftwareBitmap>.IID, Vtable = ABI.System.Collections.Generic.IListMethods<Windows.Graphics.Imaging.SoftwareBitmap>.AbiToProjectionVftablePtr },
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.Generic.IReadOnlyListMethods<Windows.Graphics.Imaging.SoftwareBitmap>.IID, Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<Windows.Graphics.Imaging.SoftwareBitmap>.AbiToProjectionVftablePtr },
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.Generic.IReadOnlyListMethods<System.IDisposable>.IID, Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<System.IDisposable>.AbiToProjectionVftablePtr },
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID, Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.Generic.IEnumerableMethods<Windows.Graphics.Imaging.SoftwareBitmap>.IID, Vtable = ABI.System.Collections.Generic.IEnumerableMethods<Windows.Graphics.Imaging.SoftwareBitmap>.AbiToProjectionVftablePtr },
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.Generic.IEnumerableMethods<System.IDisposable>.IID, Vtable = ABI.System.Collections.Generic.IEnumerableMethods<System.IDisposable>.AbiToProjectionVftablePtr },
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID, Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.IListMethods.IID, Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                        new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry { IID = ABI.System.Collections.IEnumerableMethods.IID, Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }
                    };
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gives the WinRT name that native code sees for each type LookupVtableEntries handles.
        /// WinRT names use angle brackets where Type.ToString uses square ones, and System.Object
        /// is written as Object.
        /// </summary>
        private static unsafe string LookupRuntimeClassName(System.Type type)
        {
            return type.ToString() switch
            {
                "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[Windows.Graphics.Imaging.SoftwareBitmap]" =>
                "Windows.Foundation.Collections.IIterator`1<Windows.Graphics.Imaging.SoftwareBitmap>",
                "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Object]" =>
                "Windows.Foundation.Collections.IIterator`1<Object>",
                "System.IO.FileStream" =>
                "Windows.Foundation.IClosable",
                "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.IDisposable]" =>
                "Windows.Foundation.Collections.IIterator`1<Windows.Foundation.IClosable>",
                "System.Collections.Generic.List`1[Windows.Graphics.Imaging.SoftwareBitmap]" or
                "System.Collections.ObjectModel.ReadOnlyCollection`1[Windows.Graphics.Imaging.SoftwareBitmap]" =>
                "Windows.Foundation.Collections.IVector`1<Windows.Graphics.Imaging.SoftwareBitmap>",
                _ => null
            };
        }
    }
}
