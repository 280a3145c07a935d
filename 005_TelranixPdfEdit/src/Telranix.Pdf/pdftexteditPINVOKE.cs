/*
 * Declares the exported functions of the native pdftextedit_dotnet library as static extern
 * methods. These methods take managed wrappers as HandleRef and hand native objects back as raw
 * IntPtr values. The class also installs the managed callbacks through which that library reports
 * errors, converts strings and signals cancellation. Five static fields each create one helper
 * object, and creating a helper runs its static constructor, which passes delegates held in static
 * fields to a native registration function. A reported error becomes a .NET exception parked per
 * thread in SWIGPendingException, most callbacks chaining any exception already parked there, and
 * Pending and Retrieve then expose and clear it.
 */
namespace Telranix.Pdf
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every extern below names the same library, so all of them resolve against one loaded module.
    /// The runtime binds each EntryPoint string on that method's first call, so a name the library
    /// does not export surfaces as EntryPointNotFoundException at that call, not when the class
    /// loads.
    /// </summary>
    internal class pdftexteditPINVOKE
    {
        /// <summary>
        /// Constructing this object runs SWIGExceptionHelper's static constructor. That constructor
        /// registers the eleven message-only error callbacks and the three callbacks that also
        /// carry a parameter name.
        /// </summary>
        protected static pdftexteditPINVOKE.SWIGExceptionHelper swigExceptionHelper = new pdftexteditPINVOKE.SWIGExceptionHelper();

        /// <summary>
        /// Constructing this object runs SWIGStringHelper's static constructor, which registers
        /// CreateString as the library's narrow-string callback.
        /// </summary>
        protected static pdftexteditPINVOKE.SWIGStringHelper swigStringHelper = new pdftexteditPINVOKE.SWIGStringHelper();

        /// <summary>
        /// Constructing this object registers the two wide-string converters with the library: one
        /// reads 2-byte units and one reads 4-byte units.
        /// </summary>
        protected static pdftexteditPINVOKE.SWIGWStringHelper swigWStringHelper = new pdftexteditPINVOKE.SWIGWStringHelper();

        /// <summary>
        /// Constructing this object registers the two callbacks that turn a wide-character error
        /// message into a pending ApplicationException.
        /// </summary>
        protected static pdftexteditPINVOKE.SWIGWStringExceptionHelper swigWStringExceptionHelper = new pdftexteditPINVOKE.SWIGWStringExceptionHelper();

        /// <summary>
        /// Private, unlike the four helper fields above. Constructing it registers the
        /// parameterless cancellation callback that parks an OperationCanceledException.
        /// </summary>
        private static pdftexteditPINVOKE.CanceledExceptionHelper canceledExceptionHelper = new pdftexteditPINVOKE.CanceledExceptionHelper();

        /// <summary>
        /// Field accessors for a native PDTFontAttrs record: each _set takes the record's handle
        /// plus the new value, and each _get takes the handle and returns the value. HandleRef,
        /// unlike a bare IntPtr, keeps the managed wrapper reachable until the native call returns,
        /// so the garbage collector cannot finalize it mid-call. info is the one field here passed
        /// as another native object's handle.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_info_set___")]
        public static extern void PDTFontAttrs_info_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// info_get returns a bare address rather than a managed object, so reading through it
        /// needs a wrapper built around that IntPtr.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_info_get___")]
        public static extern global::System.IntPtr PDTFontAttrs_info_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// size and the other float fields cross as 32-bit IEEE floats with no conversion, so a
        /// value such as 12.5 arrives unchanged on the native side and comes back unchanged from
        /// the getter.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_size_set___")]
        public static extern void PDTFontAttrs_size_set(global::System.Runtime.InteropServices.HandleRef jarg1, float jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_size_get___")]
        public static extern float PDTFontAttrs_size_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// color crosses as one 32-bit unsigned integer whose bits marshalling copies as they are.
        /// 0xFF0000 on the managed side is 0xFF0000 natively, whatever channel layout the two sides
        /// agree on.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_color_set___")]
        public static extern void PDTFontAttrs_color_set(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_color_get___")]
        public static extern uint PDTFontAttrs_color_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// escapement is the only signed integer field of this record, so a negative int passes
        /// through as it is.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_escapement_set___")]
        public static extern void PDTFontAttrs_escapement_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_escapement_get___")]
        public static extern int PDTFontAttrs_escapement_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// charSpacing is a plain float round trip, like size.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_charSpacing_set___")]
        public static extern void PDTFontAttrs_charSpacing_set(global::System.Runtime.InteropServices.HandleRef jarg1, float jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_charSpacing_get___")]
        public static extern float PDTFontAttrs_charSpacing_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// horzScaling is also a plain float, with no range check on this side of the boundary.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_horzScaling_set___")]
        public static extern void PDTFontAttrs_horzScaling_set(global::System.Runtime.InteropServices.HandleRef jarg1, float jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_horzScaling_get___")]
        public static extern float PDTFontAttrs_horzScaling_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// highlight, strikeout and underline share color's uint form, so one helper that builds a
        /// color value can feed all four setters.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_highlight_set___")]
        public static extern void PDTFontAttrs_highlight_set(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_highlight_get___")]
        public static extern uint PDTFontAttrs_highlight_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_strikeout_set___")]
        public static extern void PDTFontAttrs_strikeout_set(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_strikeout_get___")]
        public static extern uint PDTFontAttrs_strikeout_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_underline_set___")]
        public static extern void PDTFontAttrs_underline_set(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTFontAttrs_underline_get___")]
        public static extern uint PDTFontAttrs_underline_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Takes no arguments and returns the address of a newly created native record. The IntPtr
        /// carries no ownership, so nothing in this declaration records who must later pass that
        /// address to delete_PDTFontAttrs.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_new_PDTFontAttrs___")]
        public static extern global::System.IntPtr new_PDTFontAttrs();

        /// <summary>
        /// Counterpart of new_PDTFontAttrs. It receives the record through HandleRef, so the
        /// wrapper stays reachable for the whole call.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_delete_PDTFontAttrs___")]
        public static extern void delete_PDTFontAttrs(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Paragraph record accessors follow the font record's pattern. alignment is a plain int,
        /// so an enum value must be cast, and an out-of-range number reaches the native side
        /// without any check in this declaration.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTParaAttrs_alignment_set___")]
        public static extern void PDTParaAttrs_alignment_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTParaAttrs_alignment_get___")]
        public static extern int PDTParaAttrs_alignment_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// lineSpacing, paraSpacing, firstLineIndent and indent are floats copied bit for bit in
        /// both directions.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTParaAttrs_lineSpacing_set___")]
        public static extern void PDTParaAttrs_lineSpacing_set(global::System.Runtime.InteropServices.HandleRef jarg1, float jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTParaAttrs_lineSpacing_get___")]
        public static extern float PDTParaAttrs_lineSpacing_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTParaAttrs_paraSpacing_set___")]
        public static extern void PDTParaAttrs_paraSpacing_set(global::System.Runtime.InteropServices.HandleRef jarg1, float jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTParaAttrs_paraSpacing_get___")]
        public static extern float PDTParaAttrs_paraSpacing_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTParaAttrs_firstLineIndent_set___")]
        public static extern void PDTParaAttrs_firstLineIndent_set(global::System.Runtime.InteropServices.HandleRef jarg1, float jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTParaAttrs_firstLineIndent_get___")]
        public static extern float PDTParaAttrs_firstLineIndent_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTParaAttrs_indent_set___")]
        public static extern void PDTParaAttrs_indent_set(global::System.Runtime.InteropServices.HandleRef jarg1, float jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTParaAttrs_indent_get___")]
        public static extern float PDTParaAttrs_indent_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the address of a new native paragraph record; delete_PDTParaAttrs below is its
        /// counterpart.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_new_PDTParaAttrs___")]
        public static extern global::System.IntPtr new_PDTParaAttrs();

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_delete_PDTParaAttrs___")]
        public static extern void delete_PDTParaAttrs(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// List level style accessors: type is a plain int, passed as it is.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListLevelStyle_type_set___")]
        public static extern void PDTListLevelStyle_type_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListLevelStyle_type_get___")]
        public static extern int PDTListLevelStyle_type_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// symbol travels as a single char value. No CharSet is set on this DllImport, so the
        /// default character set decides how wide the value is natively.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListLevelStyle_symbol_set___")]
        public static extern void PDTListLevelStyle_symbol_set(global::System.Runtime.InteropServices.HandleRef jarg1, char jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListLevelStyle_symbol_get___")]
        public static extern char PDTListLevelStyle_symbol_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// bulletFont is set from another native object's handle and read back as a bare address.
        /// Only the pointer crosses, so any copying happens on the native side.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListLevelStyle_bulletFont_set___")]
        public static extern void PDTListLevelStyle_bulletFont_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListLevelStyle_bulletFont_get___")]
        public static extern global::System.IntPtr PDTListLevelStyle_bulletFont_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Creation and deletion pair for the list level style record, in the same form as the two
        /// attribute records above.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_new_PDTListLevelStyle___")]
        public static extern global::System.IntPtr new_PDTListLevelStyle();

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_delete_PDTListLevelStyle___")]
        public static extern void delete_PDTListLevelStyle(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// List attribute accessors: type and level are ints. style and fontAttrs below are nested
        /// native objects: each is set through a second handle and read back as an address, like
        /// PDTFontAttrs.info.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListAttrs_type_set___")]
        public static extern void PDTListAttrs_type_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListAttrs_type_get___")]
        public static extern int PDTListAttrs_type_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListAttrs_level_set___")]
        public static extern void PDTListAttrs_level_set(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListAttrs_level_get___")]
        public static extern int PDTListAttrs_level_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListAttrs_style_set___")]
        public static extern void PDTListAttrs_style_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListAttrs_style_get___")]
        public static extern global::System.IntPtr PDTListAttrs_style_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListAttrs_fontAttrs_set___")]
        public static extern void PDTListAttrs_fontAttrs_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_PDTListAttrs_fontAttrs_get___")]
        public static extern global::System.IntPtr PDTListAttrs_fontAttrs_get(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Creation and deletion pair for the list attribute record.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_new_PDTListAttrs___")]
        public static extern global::System.IntPtr new_PDTListAttrs();

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_delete_PDTListAttrs___")]
        public static extern void delete_PDTListAttrs(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// BuildForPage and BuildForFormXObject each return the address of a layout built from
        /// their handle arguments; the FormXObject variant takes a second handle.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_Layout_BuildForPage___")]
        public static extern global::System.IntPtr Layout_BuildForPage(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_Layout_BuildForFormXObject___")]
        public static extern global::System.IntPtr Layout_BuildForFormXObject(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Text-block positions in a layout cross as 32-bit unsigned ints. An unchecked C# cast
        /// turns -1 into 4294967295, which reaches the native side as an ordinary index.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_Layout_NewTextBlock___")]
        public static extern global::System.IntPtr Layout_NewTextBlock(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

        /// <summary>
        /// InsertTextBlock takes the layout, an index and the block's handle, and returns nothing.
        /// With no status value, a failure shows up, if at all, as a pending exception set by one
        /// of the callbacks registered below.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_Layout_InsertTextBlock___")]
        public static extern void Layout_InsertTextBlock(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_Layout_RemoveTextBlock___")]
        public static extern void Layout_RemoveTextBlock(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

        /// <summary>
        /// The block count comes back as uint, so comparing it with a C# int loop variable needs a
        /// cast on one side.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_Layout_GetNumTextBlocks___")]
        public static extern uint Layout_GetNumTextBlocks(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_Layout_GetTextBlock___")]
        public static extern global::System.IntPtr Layout_GetTextBlock(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

        /// <summary>
        /// Maps a block's handle back to a uint position within the layout.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_Layout_FindTextBlockIndex___")]
        public static extern uint Layout_FindTextBlockIndex(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// GetCharsBegin and GetCharsEnd return addresses of character iterators over the whole
        /// layout. GetCharIterAtPoint takes a second handle for the point. The two ForItem variants
        /// add an item handle and then either a uint or a point handle.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_Layout_GetCharsBegin___")]
        public static extern global::System.IntPtr Layout_GetCharsBegin(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_Layout_GetCharsEnd___")]
        public static extern global::System.IntPtr Layout_GetCharsEnd(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_Layout_GetCharIterAtPoint___")]
        public static extern global::System.IntPtr Layout_GetCharIterAtPoint(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_Layout_GetCharIterForItem___")]
        public static extern global::System.IntPtr Layout_GetCharIterForItem(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_Layout_GetCharIterForItemAtPoint___")]
        public static extern global::System.IntPtr Layout_GetCharIterForItemAtPoint(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

        /// <summary>
        /// The two layout constructor entry points differ only in arguments: the first takes none,
        /// and the second takes one native object handle.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_new_Layout__SWIG_0___")]
        public static extern global::System.IntPtr new_Layout__SWIG_0();

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_new_Layout__SWIG_1___")]
        public static extern global::System.IntPtr new_Layout__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_delete_Layout___")]
        public static extern void delete_Layout(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// A bool result with no MarshalAs uses the default 4-byte BOOL form, so any nonzero native
        /// value reads as true. The comparison itself runs in the library on the two native blocks.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextBlock_Equals___")]
        public static extern bool TextBlock_Equals(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// GetPosition and GetSize return addresses of native values, while GetRotation returns a
        /// plain float.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextBlock_GetPosition___")]
        public static extern global::System.IntPtr TextBlock_GetPosition(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextBlock_GetSize___")]
        public static extern global::System.IntPtr TextBlock_GetSize(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextBlock_GetRotation___")]
        public static extern float TextBlock_GetRotation(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// IsReflected is another default-marshalled bool result.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextBlock_IsReflected___")]
        public static extern bool TextBlock_IsReflected(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the address of a native box value for the block.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextBlock_GetGraphicBBox___")]
        public static extern global::System.IntPtr TextBlock_GetGraphicBBox(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// GetCharBegin and GetCharEnd take the block plus a second handle and return iterator
        /// addresses. GetCharByIndex adds a uint index.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextBlock_GetCharBegin___")]
        public static extern global::System.IntPtr TextBlock_GetCharBegin(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextBlock_GetCharEnd___")]
        public static extern global::System.IntPtr TextBlock_GetCharEnd(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextBlock_GetCharByIndex___")]
        public static extern global::System.IntPtr TextBlock_GetCharByIndex(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3);

        /// <summary>
        /// Returns the address of a native object made from the block.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextBlock_CreateTextElement___")]
        public static extern global::System.IntPtr TextBlock_CreateTextElement(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// SetExplicitWidth sends true as 1 and false as 0 in the default BOOL form, matching how
        /// IsExplicitWidth's result is read back.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextBlock_IsExplicitWidth___")]
        public static extern bool TextBlock_IsExplicitWidth(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextBlock_SetExplicitWidth___")]
        public static extern void TextBlock_SetExplicitWidth(global::System.Runtime.InteropServices.HandleRef jarg1, bool jarg2);

        /// <summary>
        /// Text block constructor entry points: the first takes no arguments, and the second takes
        /// one handle. delete_TextBlock follows.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_new_TextBlock__SWIG_0___")]
        public static extern global::System.IntPtr new_TextBlock__SWIG_0();

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_new_TextBlock__SWIG_1___")]
        public static extern global::System.IntPtr new_TextBlock__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_delete_TextBlock___")]
        public static extern void delete_TextBlock(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// The Get...Begin and Get...End pairs for block, paragraph, line, word and span each take
        /// one iterator handle and return an address. MoveNext, MovePrev and Move below return
        /// nothing, so their effect is on the iterator whose handle they receive.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetBlockBegin___")]
        public static extern global::System.IntPtr CharIterator_GetBlockBegin(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetBlockEnd___")]
        public static extern global::System.IntPtr CharIterator_GetBlockEnd(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetParaBegin___")]
        public static extern global::System.IntPtr CharIterator_GetParaBegin(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetParaEnd___")]
        public static extern global::System.IntPtr CharIterator_GetParaEnd(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetLineBegin___")]
        public static extern global::System.IntPtr CharIterator_GetLineBegin(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetLineEnd___")]
        public static extern global::System.IntPtr CharIterator_GetLineEnd(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetWordBegin___")]
        public static extern global::System.IntPtr CharIterator_GetWordBegin(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetWordEnd___")]
        public static extern global::System.IntPtr CharIterator_GetWordEnd(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetSpanBegin___")]
        public static extern global::System.IntPtr CharIterator_GetSpanBegin(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetSpanEnd___")]
        public static extern global::System.IntPtr CharIterator_GetSpanEnd(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// GetAbove and GetBelow take only the iterator. Their AtPage variants add a second handle.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetAbove___")]
        public static extern global::System.IntPtr CharIterator_GetAbove(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetAboveAtPage___")]
        public static extern global::System.IntPtr CharIterator_GetAboveAtPage(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetBelow___")]
        public static extern global::System.IntPtr CharIterator_GetBelow(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetBelowAtPage___")]
        public static extern global::System.IntPtr CharIterator_GetBelowAtPage(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Copy returns a new address. To keep one position while moving another, take a copy
        /// first, because the movement methods act on the iterator passed in.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_Copy___")]
        public static extern global::System.IntPtr CharIterator_Copy(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_MoveNext___")]
        public static extern void CharIterator_MoveNext(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_MovePrev___")]
        public static extern void CharIterator_MovePrev(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Move takes a signed count, so Move(-3) and Move(3) both pass through unchanged. Distance
        /// likewise returns a signed int computed from two iterators.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_Move___")]
        public static extern void CharIterator_Move(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_Distance___")]
        public static extern int CharIterator_Distance(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Less and Equal compare two iterators in the library and return default-marshalled BOOL
        /// values.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_Less___")]
        public static extern bool CharIterator_Less(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_Equal___")]
        public static extern bool CharIterator_Equal(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// The return is declared as a UTF-16 string, so the interop marshaller copies the native
        /// text into a managed string and releases the native buffer with CoTaskMemFree. A null
        /// native pointer comes back as null.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetUnicodeChar___")]
        [return: MarshalAs(UnmanagedType.LPWStr)]
        public static extern string CharIterator_GetUnicodeChar(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Page index of the iterator's position, as an unsigned int.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetPageIndex___")]
        public static extern uint CharIterator_GetPageIndex(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// GetQuad and GetOutlineQuad return addresses of native geometry values rather than
        /// managed structs.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetQuad___")]
        public static extern global::System.IntPtr CharIterator_GetQuad(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetOutlineQuad___")]
        public static extern global::System.IntPtr CharIterator_GetOutlineQuad(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// These accessors return addresses of native objects tied to the iterator's position: the
        /// text block, font, paragraph and list attribute records, the transform and the text run.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetTextBlock___")]
        public static extern global::System.IntPtr CharIterator_GetTextBlock(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetFontAttrs___")]
        public static extern global::System.IntPtr CharIterator_GetFontAttrs(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetParaAttrs___")]
        public static extern global::System.IntPtr CharIterator_GetParaAttrs(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetListAttrs___")]
        public static extern global::System.IntPtr CharIterator_GetListAttrs(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetTransform___")]
        public static extern global::System.IntPtr CharIterator_GetTransform(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_CharIterator_GetTextRun___")]
        public static extern global::System.IntPtr CharIterator_GetTextRun(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Iterator constructor entry points: the first takes no arguments, and the second takes
        /// one handle. delete_CharIterator follows.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_new_CharIterator__SWIG_0___")]
        public static extern global::System.IntPtr new_CharIterator__SWIG_0();

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_new_CharIterator__SWIG_1___")]
        public static extern global::System.IntPtr new_CharIterator__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_delete_CharIterator___")]
        public static extern void delete_CharIterator(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Each TextCommand edit takes leading handles, then the edit's value if it has one, and
        /// returns an address. DeleteText, for example, takes three handles and no value.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_DeleteText___")]
        public static extern global::System.IntPtr TextCommand_DeleteText(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

        /// <summary>
        /// The text is marshalled as a null-terminated UTF-16 temporary that is freed after the
        /// call, and a null string arrives as a null pointer. Because the native copy ends at the
        /// first null, an embedded '\0' cuts the text short on that side.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_InsertText___")]
        public static extern global::System.IntPtr TextCommand_InsertText(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, [MarshalAs(UnmanagedType.LPWStr)] string jarg4);

        /// <summary>
        /// ReplaceText takes four handles before its UTF-16 text, one more than InsertText.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ReplaceText___")]
        public static extern global::System.IntPtr TextCommand_ReplaceText(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, [MarshalAs(UnmanagedType.LPWStr)] string jarg5);

        /// <summary>
        /// Both strings go out as narrow, null-terminated text in the platform's ANSI encoding,
        /// unlike the UTF-16 text of InsertText and ReplaceText, so characters outside that
        /// encoding do not survive unchanged.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ChangeFont___")]
        public static extern global::System.IntPtr TextCommand_ChangeFont(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, [MarshalAs(UnmanagedType.LPStr)] string jarg4, [MarshalAs(UnmanagedType.LPStr)] string jarg5);

        /// <summary>
        /// The value types of the Change... commands below mirror the PDTFontAttrs fields of the
        /// same names: size float, color uint, escapement int, horzScaling and charSpacing float,
        /// and the highlight, strikeout and underline colors uint. The font style is an int.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ChangeFontStyle___")]
        public static extern global::System.IntPtr TextCommand_ChangeFontStyle(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, int jarg4);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ChangeFontSize___")]
        public static extern global::System.IntPtr TextCommand_ChangeFontSize(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, float jarg4);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ChangeFontColor___")]
        public static extern global::System.IntPtr TextCommand_ChangeFontColor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, uint jarg4);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ChangeEscapement___")]
        public static extern global::System.IntPtr TextCommand_ChangeEscapement(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, int jarg4);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ChangeHorzScaling___")]
        public static extern global::System.IntPtr TextCommand_ChangeHorzScaling(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, float jarg4);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ChangeCharSpacing___")]
        public static extern global::System.IntPtr TextCommand_ChangeCharSpacing(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, float jarg4);

        /// <summary>
        /// The three decoration-color commands share the uint color form used by PDTFontAttrs.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ChangeHighlightColor___")]
        public static extern global::System.IntPtr TextCommand_ChangeHighlightColor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, uint jarg4);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ChangeStrikeoutColor___")]
        public static extern global::System.IntPtr TextCommand_ChangeStrikeoutColor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, uint jarg4);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ChangeUnderlineColor___")]
        public static extern global::System.IntPtr TextCommand_ChangeUnderlineColor(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, uint jarg4);

        /// <summary>
        /// ChangeParaAttrs passes all of its inputs as handles, so the paragraph values travel
        /// inside a native record rather than as separate arguments.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ChangeParaAttrs___")]
        public static extern global::System.IntPtr TextCommand_ChangeParaAttrs(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

        /// <summary>
        /// NewTextBlock takes five handles, the most of any command here.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_NewTextBlock___")]
        public static extern global::System.IntPtr TextCommand_NewTextBlock(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

        /// <summary>
        /// DeleteTextBlock and MergeTextBlocks each take three handles, and UpdateTextBlocks takes
        /// two.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_DeleteTextBlock___")]
        public static extern global::System.IntPtr TextCommand_DeleteTextBlock(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_MergeTextBlocks___")]
        public static extern global::System.IntPtr TextCommand_MergeTextBlocks(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_UpdateTextBlocks___")]
        public static extern global::System.IntPtr TextCommand_UpdateTextBlocks(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// The block-level commands take two handles, a uint block index and then either a handle
        /// or, for RotateTextBlock, a float.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_MoveTextBlock___")]
        public static extern global::System.IntPtr TextCommand_MoveTextBlock(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_RotateTextBlock___")]
        public static extern global::System.IntPtr TextCommand_RotateTextBlock(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3, float jarg4);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ScaleTextBlock___")]
        public static extern global::System.IntPtr TextCommand_ScaleTextBlock(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ResizeTextBlock___")]
        public static extern global::System.IntPtr TextCommand_ResizeTextBlock(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

        /// <summary>
        /// SyncWithContent ends with a bool flag, sent in the default 4-byte BOOL form.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_SyncWithContent___")]
        public static extern global::System.IntPtr TextCommand_SyncWithContent(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3, bool jarg4);

        /// <summary>
        /// ChangeListStyle passes the style as a handle, while ChangeListLevel passes the level as
        /// a plain int.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ChangeListStyle___")]
        public static extern global::System.IntPtr TextCommand_ChangeListStyle(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_ChangeListLevel___")]
        public static extern global::System.IntPtr TextCommand_ChangeListLevel(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, int jarg4);

        /// <summary>
        /// Redo and Undo take only the command's handle and return nothing.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_Redo___")]
        public static extern void TextCommand_Redo(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_Undo___")]
        public static extern void TextCommand_Undo(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Default-marshalled BOOL result queried from the command.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_TextCommand_IsFontSubstituted___")]
        public static extern bool TextCommand_IsFontSubstituted(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Command constructor entry points: the first takes no arguments, and the second takes one
        /// handle. delete_TextCommand follows.
        /// </summary>
        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_new_TextCommand__SWIG_0___")]
        public static extern global::System.IntPtr new_TextCommand__SWIG_0();

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_new_TextCommand__SWIG_1___")]
        public static extern global::System.IntPtr new_TextCommand__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

        [DllImport("pdftextedit_dotnet", EntryPoint = "CSharp_TelranixfPdf_delete_TextCommand___")]
        public static extern void delete_TextCommand(global::System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Turns typed error reports from the library into pending .NET exceptions. Each callback
        /// builds one exception from the native message and stores it with
        /// SWIGPendingException.Set. Nothing is thrown from the callback in the normal case, so
        /// control returns to native code as usual.
        /// </summary>
        protected class SWIGExceptionHelper
        {
            /// <summary>
            /// Signature shared by the eleven callbacks that carry only a message.
            /// </summary>
            public delegate void ExceptionDelegate(string message);
            /// <summary>
            /// Signature shared by the three callbacks that also name the offending parameter.
            /// </summary>
            public delegate void ExceptionArgumentDelegate(string message, string paramName);

            /// <summary>
            /// The library holds function pointers to these delegates after registration, so the
            /// delegates must stay reachable. A delegate referenced only from a local could be
            /// collected, and a later native call through its pointer would land in freed code.
            /// Static fields keep them alive for the process.
            /// </summary>
            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate applicationDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingApplicationException);

            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate arithmeticDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingArithmeticException);

            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate divideByZeroDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingDivideByZeroException);

            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate indexOutOfRangeDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingIndexOutOfRangeException);

            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate invalidCastDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingInvalidCastException);

            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate invalidOperationDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingInvalidOperationException);

            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate ioDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingIOException);

            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate nullReferenceDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingNullReferenceException);

            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate outOfMemoryDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingOutOfMemoryException);

            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate overflowDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingOverflowException);

            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate systemDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingSystemException);

            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionArgumentDelegate argumentDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionArgumentDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingArgumentException);

            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionArgumentDelegate argumentNullDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionArgumentDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingArgumentNullException);

            private static pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionArgumentDelegate argumentOutOfRangeDelegate = new pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionArgumentDelegate(pdftexteditPINVOKE.SWIGExceptionHelper.SetPendingArgumentOutOfRangeException);

            /// <summary>
            /// Registration is positional: the eleven delegates must match the order of the native
            /// function's parameters, since only position tells them apart. Swapping two would, for
            /// example, raise an OverflowException for an arithmetic report.
            /// </summary>
            [DllImport("pdftextedit_dotnet", EntryPoint = "SWIGRegisterExceptionCallbacks_pdftextedit")]
            public static extern void SWIGRegisterExceptionCallbacks_pdftextedit(pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate applicationDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate arithmeticDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate divideByZeroDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate indexOutOfRangeDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate invalidCastDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate invalidOperationDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate ioDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate nullReferenceDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate outOfMemoryDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate overflowDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionDelegate systemExceptionDelegate);

            /// <summary>
            /// The C# method name differs from its EntryPoint; only the EntryPoint string is used
            /// to find the export.
            /// </summary>
            [DllImport("pdftextedit_dotnet", EntryPoint = "SWIGRegisterExceptionArgumentCallbacks_pdftextedit")]
            public static extern void SWIGRegisterExceptionCallbacksArgument_pdftextedit(pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionArgumentDelegate argumentDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionArgumentDelegate argumentNullDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.ExceptionArgumentDelegate argumentOutOfRangeDelegate);

            /// <summary>
            /// Retrieve runs while the constructor arguments are evaluated, before Set. An
            /// exception already pending on this thread is therefore removed and becomes the inner
            /// exception, and Set's duplicate check does not fire. Example: if an IOException is
            /// pending and this callback receives message m, one ApplicationException(m) is left
            /// pending, with that IOException as its InnerException.
            /// </summary>
            private static void SetPendingApplicationException(string message)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.ApplicationException(message, pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            /// <summary>
            /// Same chaining as above; each of the following message-only callbacks differs only in
            /// the exception type it builds.
            /// </summary>
            private static void SetPendingArithmeticException(string message)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.ArithmeticException(message, pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            private static void SetPendingDivideByZeroException(string message)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.DivideByZeroException(message, pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            private static void SetPendingIndexOutOfRangeException(string message)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.IndexOutOfRangeException(message, pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            private static void SetPendingInvalidCastException(string message)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.InvalidCastException(message, pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            private static void SetPendingInvalidOperationException(string message)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.InvalidOperationException(message, pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            /// <summary>
            /// IOException is in System.IO, hence the longer qualified name; it chains like the
            /// rest.
            /// </summary>
            private static void SetPendingIOException(string message)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.IO.IOException(message, pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            private static void SetPendingNullReferenceException(string message)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.NullReferenceException(message, pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            private static void SetPendingOutOfMemoryException(string message)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.OutOfMemoryException(message, pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            private static void SetPendingOverflowException(string message)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.OverflowException(message, pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            private static void SetPendingSystemException(string message)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.SystemException(message, pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            /// <summary>
            /// ArgumentException has a constructor taking message, parameter name and inner
            /// exception, so this callback can chain the earlier exception directly.
            /// </summary>
            private static void SetPendingArgumentException(string message, string paramName)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            /// <summary>
            /// ArgumentNullException has no constructor taking parameter name, message and inner
            /// exception together. The earlier exception's message is therefore folded into the
            /// text, and the earlier exception object is not kept. Example: a pending message "read
            /// failed" plus the callback message "value is null" gives "value is null Inner
            /// Exception: read failed".
            /// </summary>
            private static void SetPendingArgumentNullException(string message, string paramName)
            {
                global::System.Exception pendingException = pdftexteditPINVOKE.SWIGPendingException.Retrieve();
                if (pendingException != null)
                {
                    message = message + " Inner Exception: " + pendingException.Message;
                }

                // This constructor takes paramName first, the reverse of the callback's own
                // parameter order.
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
            }

            /// <summary>
            /// Same folding as the null-argument case, for the same constructor limitation: a
            /// pending exception contributes only its message text.
            /// </summary>
            private static void SetPendingArgumentOutOfRangeException(string message, string paramName)
            {
                global::System.Exception pendingException = pdftexteditPINVOKE.SWIGPendingException.Retrieve();
                if (pendingException != null)
                {
                    message = message + " Inner Exception: " + pendingException.Message;
                }

                // paramName comes first here as well.
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
            }

            /// <summary>
            /// Runs once, before the first use of this class, which the outer class's field
            /// initializer triggers by creating an instance. It registers the message-only
            /// callbacks and the parameter-carrying ones in two separate native calls.
            /// </summary>
            static SWIGExceptionHelper() {
                pdftexteditPINVOKE.SWIGExceptionHelper.SWIGRegisterExceptionCallbacks_pdftextedit(pdftexteditPINVOKE.SWIGExceptionHelper.applicationDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.arithmeticDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.divideByZeroDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.indexOutOfRangeDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.invalidCastDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.invalidOperationDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.ioDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.nullReferenceDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.outOfMemoryDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.overflowDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.systemDelegate);
                pdftexteditPINVOKE.SWIGExceptionHelper.SWIGRegisterExceptionCallbacksArgument_pdftextedit(pdftexteditPINVOKE.SWIGExceptionHelper.argumentDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.argumentNullDelegate, pdftexteditPINVOKE.SWIGExceptionHelper.argumentOutOfRangeDelegate);
            }
        }

        /// <summary>
        /// Holds one exception per thread, reported from native code, plus a shared count of how
        /// many threads currently hold one. It is public, unlike the helper classes, so code
        /// outside this class can check and collect the exception.
        /// </summary>
        public class SWIGPendingException
        {
            /// <summary>
            /// ThreadStatic gives each thread its own slot. The null initializer runs only on the
            /// thread that initializes the type, which is harmless because null is also the default
            /// on every other thread.
            /// </summary>
            [ThreadStatic]
            private static global::System.Exception pendingException = null;

            /// <summary>
            /// Shared by all threads and changed only under exceptionsLock. Pending and Retrieve
            /// use it to skip reading the thread-static slot when no thread has anything parked.
            /// </summary>
            private static int numExceptionsPending = 0;

            /// <summary>
            /// Assigned in the static constructor below, which runs before Set or Retrieve can lock
            /// on it.
            /// </summary>
            private static object exceptionsLock = null;

            /// <summary>
            /// Reads the shared count without the lock, then this thread's slot. Example: thread A
            /// parks an exception and the count becomes 1. On thread B, Pending sees count 1 but an
            /// empty slot and returns false, while on thread A it returns true. Pending clears
            /// nothing; only Retrieve does.
            /// </summary>
            public static bool Pending {
                get {
                    bool pending = false;
                    if (pdftexteditPINVOKE.SWIGPendingException.numExceptionsPending > 0)
                        if (pdftexteditPINVOKE.SWIGPendingException.pendingException != null)
                            pending = true;
                    return pending;
                  }
              }

            static SWIGPendingException() {
                pdftexteditPINVOKE.SWIGPendingException.exceptionsLock = new object();
            }

            /// <summary>
            /// Parks e for the current thread and increments the shared count. Callers must have
            /// collected any earlier exception on this thread, because Set rejects a second one.
            /// </summary>
            public static void Set(global::System.Exception e)
            {
                // If this thread already holds an exception, Set throws an ApplicationException
                // immediately, with e as its inner exception. The earlier exception and the count
                // stay as they were, and the throw leaves whatever callback called Set.
                if (pdftexteditPINVOKE.SWIGPendingException.pendingException != null)
                {
                    // The message embeds the earlier exception's ToString, so its type, message
                    // and stack trace appear in the text.
                    throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pdftexteditPINVOKE.SWIGPendingException.pendingException.ToString() + ")", e);
                }

                // The slot is written before the count grows. A reader on another thread that sees
                // the higher count still checks its own slot and finds nothing there.
                pdftexteditPINVOKE.SWIGPendingException.pendingException = e;
                // ++ and -- on a shared int are not atomic on their own, so the increment here and
                // the decrement in Retrieve share one lock.
                lock (pdftexteditPINVOKE.SWIGPendingException.exceptionsLock)
                {
                    pdftexteditPINVOKE.SWIGPendingException.numExceptionsPending++;
                }
            }

            /// <summary>
            /// Removes and returns the current thread's exception. It returns null when the shared
            /// count is zero or this thread has nothing parked, and in that case the count is not
            /// touched, so another thread's entry stays counted.
            /// </summary>
            public static global::System.Exception Retrieve()
            {
                global::System.Exception result = null;
                // Fast path: with nothing parked on any thread, this returns null without reading
                // the thread-static slot.
                if (pdftexteditPINVOKE.SWIGPendingException.numExceptionsPending > 0)
                {
                    if (pdftexteditPINVOKE.SWIGPendingException.pendingException != null)
                    {
                        result = pdftexteditPINVOKE.SWIGPendingException.pendingException;
                        // Clearing the slot makes a second Retrieve on this thread return null,
                        // and a later Set is not treated as a missed exception.
                        pdftexteditPINVOKE.SWIGPendingException.pendingException = null;
                        lock (pdftexteditPINVOKE.SWIGPendingException.exceptionsLock)
                        {
                            pdftexteditPINVOKE.SWIGPendingException.numExceptionsPending--;
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Supplies the callback the library uses to turn a narrow native string into a managed
        /// string.
        /// </summary>
        protected class SWIGStringHelper
        {
            public delegate string SWIGStringDelegate(string message);

            /// <summary>
            /// Held in a static field so the registered function pointer stays valid for as long as
            /// the library may call it.
            /// </summary>
            private static pdftexteditPINVOKE.SWIGStringHelper.SWIGStringDelegate stringDelegate;

            [DllImport("pdftextedit_dotnet", EntryPoint = "SWIGRegisterStringCallback_pdftextedit")]
            public static extern void SWIGRegisterStringCallback_pdftextedit(pdftexteditPINVOKE.SWIGStringHelper.SWIGStringDelegate stringDelegate);

            /// <summary>
            /// Returns its argument unchanged. By the time this runs, the delegate marshaller has
            /// already copied the native text into a managed string with the default string
            /// marshalling for delegates, and the return value is marshalled back out the same way.
            /// </summary>
            private static string CreateString(string cString)
            {
                return cString;
            }

            /// <summary>
            /// Creates the delegate, stores it before registering, and hands it to the library in
            /// one call.
            /// </summary>
            static SWIGStringHelper() {
                pdftexteditPINVOKE.SWIGStringHelper.stringDelegate = new pdftexteditPINVOKE.SWIGStringHelper.SWIGStringDelegate(pdftexteditPINVOKE.SWIGStringHelper.CreateString);
                pdftexteditPINVOKE.SWIGStringHelper.SWIGRegisterStringCallback_pdftextedit(pdftexteditPINVOKE.SWIGStringHelper.stringDelegate);
            }
        }

        /// <summary>
        /// Converts wide native strings of explicit length into managed strings.
        /// SWIGWStringExceptionHelper also calls both converters directly to build exception
        /// messages.
        /// </summary>
        protected class SWIGWStringHelper
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            public delegate string SWIGWStringDelegate(global::System.IntPtr message, int length);

            private static pdftexteditPINVOKE.SWIGWStringHelper.SWIGWStringDelegate wstringUTF16Delegate;

            private static pdftexteditPINVOKE.SWIGWStringHelper.SWIGWStringDelegate wstringUTF32Delegate;

            [DllImport("pdftextedit_dotnet", EntryPoint = "SWIGRegisterWStringCallback_pdftextedit")]
            public static extern void SWIGRegisterWStringCallback_pdftextedit(pdftexteditPINVOKE.SWIGWStringHelper.SWIGWStringDelegate wstringUTF16Delegate, pdftexteditPINVOKE.SWIGWStringHelper.SWIGWStringDelegate wstringUTF32Delegate);

            /// <summary>
            /// PtrToStringUni reads exactly length UTF-16 units, so length 5 reads 10 bytes. A
            /// length of zero gives an empty string.
            /// </summary>
            public static string CreateWStringFromUTF16([MarshalAs(UnmanagedType.LPWStr)]global::System.IntPtr cString, int length)
            {
                return global::System.Runtime.InteropServices.Marshal.PtrToStringUni(cString, length);
            }

            /// <summary>
            /// length counts 4-byte units, so the buffer size is length times 4. For length 3 the
            /// method copies 12 bytes and decodes them with Encoding.UTF32, which is little-endian.
            /// </summary>
            public static string CreateWStringFromUTF32([MarshalAs(UnmanagedType.LPWStr)]global::System.IntPtr cString, int length)
            {
                // The zero case returns before touching cString, so a null pointer with length 0
                // is accepted here.
                if (length == 0)
                    return string.Empty;
                byte[] utf32 = new byte[length * 4];
                global::System.Runtime.InteropServices.Marshal.Copy(cString, utf32, 0, utf32.Length);
                // Code points above U+FFFF decode to surrogate pairs, so the managed string can be
                // longer than length. One unit holding U+1F600 yields a string of Length 2.
                return global::System.Text.Encoding.UTF32.GetString(utf32);
            }

            /// <summary>
            /// Creates both converters, keeps them in static fields so their function pointers stay
            /// valid, and registers them together in one native call.
            /// </summary>
            static SWIGWStringHelper() {
                pdftexteditPINVOKE.SWIGWStringHelper.wstringUTF16Delegate = new pdftexteditPINVOKE.SWIGWStringHelper.SWIGWStringDelegate(pdftexteditPINVOKE.SWIGWStringHelper.CreateWStringFromUTF16);
                pdftexteditPINVOKE.SWIGWStringHelper.wstringUTF32Delegate = new pdftexteditPINVOKE.SWIGWStringHelper.SWIGWStringDelegate(pdftexteditPINVOKE.SWIGWStringHelper.CreateWStringFromUTF32);
                pdftexteditPINVOKE.SWIGWStringHelper.SWIGRegisterWStringCallback_pdftextedit(pdftexteditPINVOKE.SWIGWStringHelper.wstringUTF16Delegate, pdftexteditPINVOKE.SWIGWStringHelper.wstringUTF32Delegate);
            }
        }

        /// <summary>
        /// Turns a wide-character error message from the library into a pending
        /// ApplicationException, chaining any exception already pending on the thread as its inner
        /// exception, as SWIGExceptionHelper's message callbacks do.
        /// </summary>
        protected class SWIGWStringExceptionHelper
        {
            [return: MarshalAs(UnmanagedType.LPWStr)]
            public delegate void SWIGWStringExceptionDelegate(global::System.IntPtr message, int length);

            private static pdftexteditPINVOKE.SWIGWStringExceptionHelper.SWIGWStringExceptionDelegate applicationExceptionUTF16Delegate;

            private static pdftexteditPINVOKE.SWIGWStringExceptionHelper.SWIGWStringExceptionDelegate applicationExceptionUTF32Delegate;

            [DllImport("pdftextedit_dotnet", EntryPoint = "SWIGRegisterWStringExceptionCallback_pdftextedit")]
            public static extern void SWIGRegisterWStringExceptionCallback_pdftextedit(pdftexteditPINVOKE.SWIGWStringExceptionHelper.SWIGWStringExceptionDelegate applicationExceptionUTF16Delegate, pdftexteditPINVOKE.SWIGWStringExceptionHelper.SWIGWStringExceptionDelegate applicationExceptionUTF32Delegate);

            /// <summary>
            /// Decodes the message with the UTF-16 converter using the supplied unit count, then
            /// parks the exception. Retrieve runs before Set, so Set's duplicate check does not
            /// fire.
            /// </summary>
            private static void SetPendingApplicationExceptionUTF16([MarshalAs(UnmanagedType.LPWStr)]global::System.IntPtr cString, int length)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.ApplicationException(pdftexteditPINVOKE.SWIGWStringHelper.CreateWStringFromUTF16(cString, length), pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            /// <summary>
            /// Same as the UTF-16 variant but decodes 4-byte units. A zero length yields an
            /// ApplicationException with an empty message.
            /// </summary>
            private static void SetPendingApplicationExceptionUTF32([MarshalAs(UnmanagedType.LPWStr)]global::System.IntPtr cString, int length)
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.ApplicationException(pdftexteditPINVOKE.SWIGWStringHelper.CreateWStringFromUTF32(cString, length), pdftexteditPINVOKE.SWIGPendingException.Retrieve()));
            }

            /// <summary>
            /// Both delegates are stored before registration so the library keeps valid function
            /// pointers to them.
            /// </summary>
            static SWIGWStringExceptionHelper() {
                pdftexteditPINVOKE.SWIGWStringExceptionHelper.applicationExceptionUTF16Delegate = new pdftexteditPINVOKE.SWIGWStringExceptionHelper.SWIGWStringExceptionDelegate(pdftexteditPINVOKE.SWIGWStringExceptionHelper.SetPendingApplicationExceptionUTF16);
                pdftexteditPINVOKE.SWIGWStringExceptionHelper.applicationExceptionUTF32Delegate = new pdftexteditPINVOKE.SWIGWStringExceptionHelper.SWIGWStringExceptionDelegate(pdftexteditPINVOKE.SWIGWStringExceptionHelper.SetPendingApplicationExceptionUTF32);
                pdftexteditPINVOKE.SWIGWStringExceptionHelper.SWIGRegisterWStringExceptionCallback_pdftextedit(pdftexteditPINVOKE.SWIGWStringExceptionHelper.applicationExceptionUTF16Delegate, pdftexteditPINVOKE.SWIGWStringExceptionHelper.applicationExceptionUTF32Delegate);
            }
        }

        /// <summary>
        /// Lets the library report cancellation through a callback that carries no data.
        /// </summary>
        private class CanceledExceptionHelper
        {
            public delegate void CanceledExceptionDelegate();

            private static pdftexteditPINVOKE.CanceledExceptionHelper.CanceledExceptionDelegate canceledDelegate;

            [DllImport("pdftextedit_dotnet", EntryPoint = "CanceledExceptionRegisterCallback")]
            public static extern void CanceledExceptionRegisterCallback(pdftexteditPINVOKE.CanceledExceptionHelper.CanceledExceptionDelegate callback);

            /// <summary>
            /// Parks a bare OperationCanceledException with no message or inner exception. Unlike
            /// the other callbacks, it does not call Retrieve first. If this thread already holds a
            /// pending exception, Set throws its ApplicationException from inside this callback
            /// instead of chaining.
            /// </summary>
            private static void SetPendingCanceledException()
            {
                pdftexteditPINVOKE.SWIGPendingException.Set(new global::System.OperationCanceledException());
            }

            /// <summary>
            /// Stores the delegate in a static field before registering it, so the function pointer
            /// the library keeps stays valid.
            /// </summary>
            static CanceledExceptionHelper() {
                pdftexteditPINVOKE.CanceledExceptionHelper.canceledDelegate = new pdftexteditPINVOKE.CanceledExceptionHelper.CanceledExceptionDelegate(pdftexteditPINVOKE.CanceledExceptionHelper.SetPendingCanceledException);
                pdftexteditPINVOKE.CanceledExceptionHelper.CanceledExceptionRegisterCallback(pdftexteditPINVOKE.CanceledExceptionHelper.canceledDelegate);
            }
        }
    }
}
