/*
 * Declares COM interop interfaces that let managed code work with a presentation application's
 * objects: text-style collections, 3-D shape formatting, application-level commands, master
 * deletion, document views and web-publishing options. Each member is an InternalCall stub that
 * the runtime forwards to the native object. Strings are marshalled as BSTRs, loosely typed
 * results as VARIANTs or IDispatch pointers, and native enumerators as managed IEnumerator
 * objects. No state is kept on the managed side, so every property read or write is a call on the
 * COM object. Callers walk collections with GetEnumerator, or with Count plus Item, and go back up
 * the object tree through Application and Parent.
 */
namespace ppt2000
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using office2000;

    /// <summary>
    /// Indexed collection of the per-level formatting of one text style, where Item takes a level
    /// number. The members of Collection are declared again here because a ComImport interface does
    /// not inherit its base interface's slots. The runtime maps each member to a native slot by its
    /// position in the declaration, so moving or inserting a member changes which native method a
    /// call reaches.
    /// </summary>
    [ComImport, Guid("9149349A-5A91-11CF-8700-00AA0060263B"), TypeLibType((short) 0x10c0), DefaultMember("Item")]
    public interface TextStyleLevels : Collection
    {
        /// <summary>
        /// DispId -4 is the standard COM enumerator id. The custom marshaler wraps the native
        /// IEnumVARIANT in an IEnumerator, which lets a foreach loop walk the collection.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short) 1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();
        /// <summary>
        /// The Struct return type means the result arrives as a VARIANT and is converted to a boxed
        /// managed object, so callers must cast it.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [TypeLibFunc((short) 1)]
        object _Index([In] int index);
        [DispId(11)]
        int Count { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x7d1)]
        Application Application { [DispId(0x7d1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7d2)]
        object Parent { [DispId(0x7d2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// DispId 0 makes Item the value member, the one late-bound callers reach when they index
        /// the object directly. Here it returns a typed TextStyleLevel rather than a VARIANT.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextStyleLevel Item([In] int Level);
    }

    /// <summary>
    /// Collection of text styles, keyed by a PpTextStyleType value instead of a position. Like
    /// TextStyleLevels, it repeats the Collection members ahead of its own so that the slot order
    /// stays aligned.
    /// </summary>
    [ComImport, Guid("91493498-5A91-11CF-8700-00AA0060263B"), TypeLibType((short) 0x10c0), DefaultMember("Item")]
    public interface TextStyles : Collection
    {
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short) 1)]
        IEnumerator GetEnumerator();
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object _Index([In] int index);
        [DispId(11)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] get; }
        [DispId(0x7d1)]
        Application Application { [DispId(0x7d1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7d2)]
        object Parent { [DispId(0x7d2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// The enum argument is passed as its underlying integer. A value outside the enum's named
        /// members is not rejected on the managed side and reaches the native call as it is.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        TextStyle Item([In] PpTextStyleType Type);
    }

    /// <summary>
    /// Extrusion, rotation, lighting and material settings of a shape's 3-D effect. Unlike the
    /// collections in this file, Application comes back as a bare IDispatch object and Parent uses
    /// DispId 1. Code that walks up the tree from here must cast both results itself.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("91493483-5A91-11CF-8700-00AA0060263B")]
    public interface ThreeDFormat
    {
        [DispId(0x7d1)]
        object Application { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0x7d1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x7d2)]
        int Creator { [DispId(0x7d2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(1)] get; }
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IncrementRotationX([In] float Increment);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IncrementRotationY([In] float Increment);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetRotation();
        /// <summary>
        /// PresetThreeDFormat and PresetExtrusionDirection only have getters. SetThreeDFormat and
        /// SetExtrusionDirection are the only members of this interface that take those enum types
        /// as input.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetThreeDFormat([In] MsoPresetThreeDFormat PresetThreeDFormat);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtrusionDirection([In] MsoPresetExtrusionDirection PresetExtrusionDirection);
        [DispId(100)]
        float Depth { [DispId(100), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(100), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// ExtrusionColor only has a getter. The colour is changed through the returned ColorFormat
        /// object, not by assigning a new one.
        /// </summary>
        [DispId(0x65)]
        ColorFormat ExtrusionColor { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x66)]
        MsoExtrusionColorType ExtrusionColorType { [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Perspective and Visible use MsoTriState rather than bool, so they can report more than
        /// two states when read.
        /// </summary>
        [DispId(0x67)]
        MsoTriState Perspective { [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x68)]
        MsoPresetExtrusionDirection PresetExtrusionDirection { [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x69)]
        MsoPresetLightingDirection PresetLightingDirection { [DispId(0x69), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x69), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x6a)]
        MsoPresetLightingSoftness PresetLightingSoftness { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6a)] get; [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x6b)]
        MsoPresetMaterial PresetMaterial { [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x6c)]
        MsoPresetThreeDFormat PresetThreeDFormat { [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x6d)]
        float RotationX { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6d)] get; [DispId(0x6d), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(110)]
        float RotationY { [DispId(110), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(110), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x6f)]
        MsoTriState Visible { [DispId(0x6f), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6f), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Application-level commands: showing help, quitting, running a macro, opening file dialogs,
    /// starting a spelling check, activating the window, and reading and writing numbered option
    /// flags.
    /// </summary>
    [ComImport, DefaultMember("Name"), Guid("91493442-5A91-11CF-8700-00AA0060263B"), TypeLibType((short) 0x10c0)]
    public interface _Application
    {
        /// <summary>
        /// Both defaults are C# optional parameters, so their values are compiled into each calling
        /// assembly. A call with no arguments sends the help-file name shown here and context 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x7e4)]
        void Help([In, MarshalAs(UnmanagedType.BStr)] string HelpFile = "vbappt9.chm", [In] int ContextID = 0);
        [DispId(0x7e5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Quit();
        /// <summary>
        /// The macro arguments travel as an array of objects passed by reference and marshalled as
        /// a SAFEARRAY, so the callee can hand back a replaced array. The macro's result returns as
        /// a VARIANT that is converted to object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x7e6)]
        object Run([In, MarshalAs(UnmanagedType.BStr)] string MacroName, [In] ref object[] safeArrayOfParams);
        /// <summary>
        /// The PpFileDialogType value picks the kind of dialog and is passed as its integer value.
        /// The returned FileDialog is a typed interface rather than IDispatch.
        /// </summary>
        [TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x7e7)]
        FileDialog FileDialog([In] PpFileDialogType Type);
        [DispId(0x7e8)]
        [TypeLibFunc((short) 1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LaunchSpelling([In, MarshalAs(UnmanagedType.Interface)] DocumentWindow pWindow);
        [DispId(0x7f1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate();
        /// <summary>
        /// Option is a plain integer, not an enum, so nothing on the managed side checks it. When
        /// Persist is omitted it is sent as false.
        /// </summary>
        [TypeLibFunc((short) 0x40)]
        [DispId(0x7fb)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetOptionFlag([In] int Option, [In] bool Persist = false);
        /// <summary>
        /// Write counterpart of GetOptionFlag, using the same Option numbering. Both bool
        /// parameters are marshalled as VARIANT_BOOL, the default for COM interface methods.
        /// </summary>
        [DispId(0x7fc)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        void SetOptionFlag([In] int Option, [In] bool State, [In] bool Persist = false);
    }

    /// <summary>
    /// Interface for a master slide whose only member, Delete, removes it.
    /// </summary>
    [ComImport, Guid("9149346C-5A91-11CF-8700-00AA0060263B"), TypeLibType((short) 0x10c0)]
    public interface _Master
    {
        [DispId(0x7d8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
    }

    /// <summary>
    /// One view of a document: its type, zoom level, current slide, paste target and navigation.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("91493458-5A91-11CF-8700-00AA0060263B")]
    public interface View
    {
        [DispId(0x7d1)]
        Application Application { [DispId(0x7d1)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x7d2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0x7d2)] get; }
        [DispId(0x7d3)]
        PpViewType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d3)] get; }
        /// <summary>
        /// Zoom is a plain integer, and any range limit is applied only by the native object.
        /// </summary>
        [DispId(0x7d4)]
        int Zoom { [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x7d5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Paste();
        /// <summary>
        /// The getter and the setter both use IDispatch, so the compiler accepts any automation
        /// object here. Whether the object is a usable slide is decided by the native side at run
        /// time.
        /// </summary>
        [DispId(0x7d6)]
        object Slide { [DispId(0x7d6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [DispId(0x7d6), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.IDispatch)] set; }
        /// <summary>
        /// GotoSlide moves the view by index. Slide, by contrast, is read or assigned as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x7d7)]
        void GotoSlide([In] int index);
        /// <summary>
        /// DisplaySlideMiniature and ZoomToFit are tri-state flags rather than bools.
        /// </summary>
        [DispId(0x7d8)]
        MsoTriState DisplaySlideMiniature { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d8)] get; [DispId(0x7d8), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x7d9)]
        MsoTriState ZoomToFit { [DispId(0x7d9), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x7d9), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Settings that control how a presentation is saved as web pages. Every property here can be
    /// read and written except FolderSuffix.
    /// </summary>
    [ComImport, Guid("914934CE-5A91-11CF-8700-00AA0060263B"), TypeLibType((short) 0x10c0)]
    public interface WebOptions
    {
        [DispId(0x7d1)]
        MsoTriState IncludeNavigation { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d1)] get; [DispId(0x7d1), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x7d2)]
        PpFrameColors FrameColors { [DispId(0x7d2), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d2)] set; }
        [DispId(0x7d3)]
        MsoTriState ResizeGraphics { [DispId(0x7d3), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d3)] set; }
        [DispId(0x7d4)]
        MsoTriState ShowSlideAnimation { [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x7d4), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x7d5)]
        MsoTriState OrganizeInFolder { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d5)] get; [DispId(0x7d5), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x7d6)]
        MsoTriState UseLongFileNames { [DispId(0x7d6), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x7d6), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x7d7)]
        MsoTriState RelyOnVML { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d7)] get; [DispId(0x7d7), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x7d8)]
        MsoTriState AllowPNG { [DispId(0x7d8), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x7d8), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// ScreenSize and Encoding take shared enums from the office2000 namespace rather than
        /// presentation-specific ones.
        /// </summary>
        [DispId(0x7d9)]
        MsoScreenSize ScreenSize { [DispId(0x7d9), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x7d9), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x7da)]
        MsoEncoding Encoding { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7da)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7da)] set; }
        /// <summary>
        /// FolderSuffix has only a getter. UseDefaultFolderSuffix is the only member of this
        /// interface that affects it.
        /// </summary>
        [DispId(0x7db)]
        string FolderSuffix { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7db)] get; }
        [DispId(0x7dc)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UseDefaultFolderSuffix();
    }
}
