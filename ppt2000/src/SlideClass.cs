/*
 * Declares the COM class for a slide, letting .NET code call it through the _Slide and Slide
 * interfaces and handle its events through SldEvents_Event. Each member shown is an extern,
 * bodiless method that the runtime forwards to the COM object by dispatch ID.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ppt2000
{
    [ComImport]
    [Guid("91493445-5A91-11CF-8700-00AA0060263B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("ppt2000.SldEvents\0\0")]
    public class SlideClass : ppt2000._Slide, Slide, SldEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2011)]
        public virtual extern void Select();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2012)]
        public virtual extern void Cut();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2013)]
        public virtual extern void Copy();

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2015)]
        public virtual extern SlideRange Duplicate();

        [DispId(2016)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// FileName and FilterName are required BSTRs; ScaleWidth and ScaleHeight send 0 when
        /// omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2025)]
        public virtual extern void Export([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.BStr)] string FilterName, [In, Optional, DefaultParameterValue(0)] int ScaleWidth, [In, Optional, DefaultParameterValue(0)] int ScaleHeight);
    }
}
