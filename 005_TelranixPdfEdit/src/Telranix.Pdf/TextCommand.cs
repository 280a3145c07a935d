/*
 * Wraps a native text-editing command object behind a managed handle. Each static factory passes
 * the native pointers of its document, iterators, layout and attribute arguments to a matching
 * pdftexteditPINVOKE entry point. It then rethrows any exception the native layer left pending and
 * wraps a non-zero result in a TextCommand that owns its native memory. Redo, Undo and
 * IsFontSubstituted act on that same native pointer. Disposal, explicit or by finalizer, deletes
 * the native object only while this wrapper owns it, and swigRelease hands ownership to the caller
 * without deleting.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

/// <summary>
/// Implements IDisposable so callers can free the native command deterministically rather than
/// waiting for the finalizer.
/// </summary>
public class TextCommand : IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef so this wrapper stays reachable until a P/Invoke call using
  /// it returns; reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; Dispose and swigRelease
  /// clear it, so the native delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; every factory and public constructor here passes true, so
  /// the resulting wrapper owns the native object.
  /// </summary>
  internal TextCommand(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so a null managed argument reaches native code as a null
  /// pointer instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(TextCommand obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership of the native object to the caller: a wrapper that does not own its memory
  /// throws, and a null wrapper yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(TextCommand obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag first makes the following Dispose skip delete_TextCommand, so the
      // returned pointer stays valid while this wrapper is left holding a zero handle.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization; it frees
  /// owned native memory the same way.
  /// </summary>
  ~TextCommand() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization avoids a second pass; a repeated Dispose would do nothing anyway,
    // since the handle is already zero.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is not consulted, so the explicit and finalizer paths behave identically;
  /// the lock serializes concurrent calls, and the zero-handle check makes later calls no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdftexteditPINVOKE.delete_TextCommand(swigCPtr);
        }
        // The handle is zeroed even when memory was not owned, so any later Redo, Undo or
        // IsFontSubstituted passes a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Every factory follows the same three steps: call the native function, rethrow a pending native
  /// exception, then wrap the pointer. A zero pointer yields null rather than an exception, so
  /// callers must check for null and dispose any non-null result, which owns its native memory.
  /// </summary>
  public static TextCommand DeleteText(Document doc, CharIterator beg, CharIterator end) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_DeleteText(Document.getCPtr(doc), CharIterator.getCPtr(beg), CharIterator.getCPtr(end));
    // The pending check comes before the pointer is examined, so a native failure always surfaces
    // as a managed exception and never as a wrapper.
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// Inserts chars at pos using font_attrs; the string is handed to the P/Invoke layer as is, with
  /// no checks here for null or empty text.
  /// </summary>
  public static TextCommand InsertText(Document doc, CharIterator pos, PDTFontAttrs font_attrs, string chars) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_InsertText(Document.getCPtr(doc), CharIterator.getCPtr(pos), PDTFontAttrs.getCPtr(font_attrs), chars);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// Acts on the text between beg and end and supplies new characters and font attributes in a
  /// single native call.
  /// </summary>
  public static TextCommand ReplaceText(Document doc, CharIterator beg, CharIterator end, PDTFontAttrs font_attrs, string chars) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ReplaceText(Document.getCPtr(doc), CharIterator.getCPtr(beg), CharIterator.getCPtr(end), PDTFontAttrs.getCPtr(font_attrs), chars);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// Font family and format are sent as two separate strings, unchanged.
  /// </summary>
  public static TextCommand ChangeFont(Document doc, CharIterator beg, CharIterator end, string font_family, string font_format) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ChangeFont(Document.getCPtr(doc), CharIterator.getCPtr(beg), CharIterator.getCPtr(end), font_family, font_format);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// The PDFontStyle value is cast to int, so native code receives the member's numeric value, not
  /// its name.
  /// </summary>
  public static TextCommand ChangeFontStyle(Document doc, CharIterator beg, CharIterator end, PDFontStyle font_style) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ChangeFontStyle(Document.getCPtr(doc), CharIterator.getCPtr(beg), CharIterator.getCPtr(end), (int)font_style);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// The size is passed through unchanged; no range check is made on the managed side.
  /// </summary>
  public static TextCommand ChangeFontSize(Document doc, CharIterator beg, CharIterator end, float font_size) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ChangeFontSize(Document.getCPtr(doc), CharIterator.getCPtr(beg), CharIterator.getCPtr(end), font_size);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// The colour goes through as a raw uint; the managed side does no conversion or packing.
  /// </summary>
  public static TextCommand ChangeFontColor(Document doc, CharIterator beg, CharIterator end, uint font_color) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ChangeFontColor(Document.getCPtr(doc), CharIterator.getCPtr(beg), CharIterator.getCPtr(end), font_color);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// The enum is cast to int, so native code gets its declaration-order value; for example
  /// kPDTEscapementSuperscript arrives as 2, and reordering PDTEscapement would change what is
  /// sent.
  /// </summary>
  public static TextCommand ChangeEscapement(Document doc, CharIterator begin, CharIterator end, PDTEscapement escapment) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ChangeEscapement(Document.getCPtr(doc), CharIterator.getCPtr(begin), CharIterator.getCPtr(end), (int)escapment);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// Scaling value is passed unchanged; any limits are applied only by native code.
  /// </summary>
  public static TextCommand ChangeHorzScaling(Document doc, CharIterator begin, CharIterator end, float horz_scaling) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ChangeHorzScaling(Document.getCPtr(doc), CharIterator.getCPtr(begin), CharIterator.getCPtr(end), horz_scaling);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// Spacing value is passed unchanged; any limits are applied only by native code.
  /// </summary>
  public static TextCommand ChangeCharSpacing(Document doc, CharIterator begin, CharIterator end, float char_spacing) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ChangeCharSpacing(Document.getCPtr(doc), CharIterator.getCPtr(begin), CharIterator.getCPtr(end), char_spacing);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// This setter and the two below it share one shape: a range plus a raw uint colour passed
  /// straight through.
  /// </summary>
  public static TextCommand ChangeHighlightColor(Document doc, CharIterator begin, CharIterator end, uint highlight_color) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ChangeHighlightColor(Document.getCPtr(doc), CharIterator.getCPtr(begin), CharIterator.getCPtr(end), highlight_color);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  public static TextCommand ChangeStrikeoutColor(Document doc, CharIterator begin, CharIterator end, uint strikeout_color) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ChangeStrikeoutColor(Document.getCPtr(doc), CharIterator.getCPtr(begin), CharIterator.getCPtr(end), strikeout_color);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  public static TextCommand ChangeUnderlineColor(Document doc, CharIterator begin, CharIterator end, uint underline_color) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ChangeUnderlineColor(Document.getCPtr(doc), CharIterator.getCPtr(begin), CharIterator.getCPtr(end), underline_color);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// Takes a single iterator rather than a range, so the native side picks the paragraph affected
  /// from that one position.
  /// </summary>
  public static TextCommand ChangeParaAttrs(Document doc, CharIterator iter, PDTParaAttrs para_attrs) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ChangeParaAttrs(Document.getCPtr(doc), CharIterator.getCPtr(iter), PDTParaAttrs.getCPtr(para_attrs));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// Builds a block at page_point within layout, supplying both character and paragraph attributes.
  /// </summary>
  public static TextCommand NewTextBlock(Document doc, Layout layout, PointF page_point, PDTFontAttrs font_attrs, PDTParaAttrs para_attrs) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_NewTextBlock(Document.getCPtr(doc), Layout.getCPtr(layout), PointF.getCPtr(page_point), PDTFontAttrs.getCPtr(font_attrs), PDTParaAttrs.getCPtr(para_attrs));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// Names the block by a TextBlock object, whereas the move, rotate, scale, resize and sync
  /// commands below name it by index within layout.
  /// </summary>
  public static TextCommand DeleteTextBlock(Document doc, Layout layout, TextBlock block) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_DeleteTextBlock(Document.getCPtr(doc), Layout.getCPtr(layout), TextBlock.getCPtr(block));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// Merges the blocks spanned by the begin and end iterators.
  /// </summary>
  public static TextCommand MergeTextBlocks(Document doc, CharIterator begin, CharIterator end) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_MergeTextBlocks(Document.getCPtr(doc), CharIterator.getCPtr(begin), CharIterator.getCPtr(end));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// Needs only the document and layout; no range or block is given.
  /// </summary>
  public static TextCommand UpdateTextBlocks(Document doc, Layout layout) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_UpdateTextBlocks(Document.getCPtr(doc), Layout.getCPtr(layout));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// block_index is unsigned, so a negative index cannot be passed, and no bounds check is made
  /// here.
  /// </summary>
  public static TextCommand MoveTextBlock(Document doc, Layout layout, uint block_index, PointF pos) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_MoveTextBlock(Document.getCPtr(doc), Layout.getCPtr(layout), block_index, PointF.getCPtr(pos));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// The angle is given in radians, per the parameter name, and passed unchanged.
  /// </summary>
  public static TextCommand RotateTextBlock(Document doc, Layout layout, uint block_index, float radians) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_RotateTextBlock(Document.getCPtr(doc), Layout.getCPtr(layout), block_index, radians);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// Scale and Resize take the same arguments but call different native functions, so swapping them
  /// changes behaviour even though it still compiles.
  /// </summary>
  public static TextCommand ScaleTextBlock(Document doc, Layout layout, uint block_index, SizeF size) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ScaleTextBlock(Document.getCPtr(doc), Layout.getCPtr(layout), block_index, SizeF.getCPtr(size));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  public static TextCommand ResizeTextBlock(Document doc, Layout layout, uint block_index, SizeF size) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ResizeTextBlock(Document.getCPtr(doc), Layout.getCPtr(layout), block_index, SizeF.getCPtr(size));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// on_top is forwarded as a bool alongside the block index; its effect is decided entirely by
  /// native code.
  /// </summary>
  public static TextCommand SyncWithContent(Document doc, Layout layout, uint block_index, bool on_top) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_SyncWithContent(Document.getCPtr(doc), Layout.getCPtr(layout), block_index, on_top);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// The list style is passed by native pointer, so a null style arrives as a zero pointer through
  /// getCPtr.
  /// </summary>
  public static TextCommand ChangeListStyle(Document doc, CharIterator begin, CharIterator end, PDTListLevelStyle style) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ChangeListStyle(Document.getCPtr(doc), CharIterator.getCPtr(begin), CharIterator.getCPtr(end), PDTListLevelStyle.getCPtr(style));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// change is signed and forwarded unchanged, so negative values reach native code.
  /// </summary>
  public static TextCommand ChangeListLevel(Document doc, CharIterator begin, CharIterator end, int change) {
    IntPtr cPtr = pdftexteditPINVOKE.TextCommand_ChangeListLevel(Document.getCPtr(doc), CharIterator.getCPtr(begin), CharIterator.getCPtr(end), change);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextCommand(cPtr, true);
  }

  /// <summary>
  /// Operates on this wrapper's own pointer; after Dispose or swigRelease that pointer is zero.
  /// </summary>
  public void Redo() {
    pdftexteditPINVOKE.TextCommand_Redo(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same path as Redo: native call on swigCPtr followed by the pending-exception check.
  /// </summary>
  public void Undo() {
    pdftexteditPINVOKE.TextCommand_Undo(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Result is read before the pending check, but a native exception takes precedence over
  /// returning it.
  /// </summary>
  public bool IsFontSubstituted() {
    bool ret = pdftexteditPINVOKE.TextCommand_IsFontSubstituted(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The chained constructor wraps and takes ownership of the new native pointer before the
  /// pending-exception check runs.
  /// </summary>
  public TextCommand() : this(pdftexteditPINVOKE.new_TextCommand__SWIG_0(), true) {
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native object from rhs's pointer and owns whatever pointer is returned, whether
  /// or not rhs owns its own; a null rhs passes a zero pointer.
  /// </summary>
  public TextCommand(TextCommand rhs) : this(pdftexteditPINVOKE.new_TextCommand__SWIG_1(TextCommand.getCPtr(rhs)), true) {
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
