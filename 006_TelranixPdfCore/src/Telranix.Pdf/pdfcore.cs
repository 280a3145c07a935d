/*
 * Exposes the native library's global entry points as static members: the Initialize overloads,
 * float comparison and angle helpers, a segment intersection test, and a long table of option,
 * flag and permission values. Every method passes its arguments to a matching pdfcorePINVOKE
 * entry. Right after that call it checks SWIGPendingException and rethrows any exception the
 * native side recorded, so native errors surface from the method that caused them. The constant
 * fields are read from native getters once, when pdfcore's static fields are initialized.
 * MarshalBuffer describes a raw native pointer and a count that callers can view as a span without
 * copying.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf
{
    /// <summary>
    /// wrapper class exposing static functions for initializing pdfcore's resources and dependencies
    /// as well as utility functions for floating point comparisons and other commonly used utilities
    /// </summary>
    public partial class pdfcore {
        /// <summary>
        /// static function to initialize all dependent resources, threads and constant settings
        ///
        /// parameters as string object's on the managed-side
        /// </summary><exception cref="PDException">PDException if default license key does not match any requirements of this library or if default resource path does not exists or is not readable or if default parameters have been set previously</exception>
        public static void Initialize(string licenseKey, string resDir, string tmpDir, string appDataDir) {
            // Each of the four overloads calls its own native entry. Each shorter form drops
            // arguments from the end, and the native side decides what is used in their place. The
            // strings are marshalled on every call.
            pdfcorePINVOKE.Initialize__SWIG_0(licenseKey, resDir, tmpDir, appDataDir);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// static function to initialize all dependent resources, threads and constant settings
        /// </summary><exception cref="PDException">PDException if default license key does not match any requirements of this library or if default resource path does not exists or is not readable or if default parameters have been set previously</exception>
        public static void Initialize(string licenseKey, string resDir, string tmpDir) {
            // Omits appDataDir. As with every overload, an error is thrown only after the native
            // call returns and the pending check finds a recorded exception.
            pdfcorePINVOKE.Initialize__SWIG_1(licenseKey, resDir, tmpDir);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// static function to initialize all dependent resources, threads and constant settings
        /// </summary><exception cref="PDException">PDException if default license key does not match any requirements of this library or if default resource path does not exists or is not readable or if default parameters have been set previously</exception>
        public static void Initialize(string licenseKey, string resDir) {
            // Passes only the license key and resource directory; neither temp nor app-data
            // directory reaches native code.
            pdfcorePINVOKE.Initialize__SWIG_2(licenseKey, resDir);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// static function to initialize all dependent resources, threads and constant settings
        /// </summary><exception cref="PDException">PDException if default license key does not match any requirements of this library or if default parameters have been set previously</exception>
        public static void Initialize(string licenseKey) {
            // Only the license key reaches native code here. On failure the recorded exception is
            // rethrown and Initialize returns nothing.
            pdfcorePINVOKE.Initialize__SWIG_3(licenseKey);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// epsilon used when comparing floating point numbers
        /// </summary>
        public static float EPSILON {
            get {
            // Read from native on every access, not cached, so each get crosses into native code.
            // Code that uses it in a tight loop can store it in a local first.
            float ret = pdfcorePINVOKE.EPSILON_get();if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
            } 
        }
   
        /// <summary>
        /// compare floating point number with epsilon deviation
        ///
        /// returns true if a is smaller than b
        /// </summary>
        public static bool FloatLt(float a, float b, float epsilon) {
            // The tolerance is passed through unchanged. The comparison itself, including how a
            // difference exactly equal to epsilon is treated, happens on the native side.
            bool ret = pdfcorePINVOKE.FloatLt__SWIG_0(a, b, epsilon);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// compare floating point number with epsilon deviation
        ///
        /// returns true if a is smaller than b
        /// </summary>
        public static bool FloatLt(float a, float b) {
            // Calls a separate native entry that takes no tolerance argument, so the tolerance it
            // applies is chosen natively.
            bool ret = pdfcorePINVOKE.FloatLt__SWIG_1(a, b);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// compare floating point number with epsilon deviation
        ///
        /// returns true if a is bigger than b
        /// </summary>
        public static bool FloatGt(float a, float b, float epsilon) {
            // Same passthrough as FloatLt with an explicit epsilon, using its own native entry for
            // the greater-than test.
            bool ret = pdfcorePINVOKE.FloatGt__SWIG_0(a, b, epsilon);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// compare floating point number with epsilon deviation
        ///
        /// returns true if a is bigger than b
        /// </summary>
        public static bool FloatGt(float a, float b) {
            // No tolerance argument is sent; whatever deviation this overload allows is fixed
            // natively.
            bool ret = pdfcorePINVOKE.FloatGt__SWIG_1(a, b);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// compare floating point number with epsilon deviation
        ///
        /// returns true if floating point values are considered to be equal
        /// </summary>
        public static bool FloatEq(float a, float b, float epsilon) {
            // The three-argument form lets each call pick its own tolerance. The result is
            // returned only after the pending-exception check.
            bool ret = pdfcorePINVOKE.FloatEq__SWIG_0(a, b, epsilon);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// compare floating point number with epsilon deviation
        ///
        /// returns true if floating point values are considered to be equal
        /// </summary>
        public static bool FloatEq(float a, float b) {
            // Two-argument form: the native side supplies the tolerance.
            bool ret = pdfcorePINVOKE.FloatEq__SWIG_1(a, b);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// compare floating point number with epsilon deviation
        ///
        /// returns true if floating point value is withing the given floating point range (inclusive)
        /// </summary>
        public static bool FloatInRange(float value, float lowerBound, float upperBound, float epsilon) {
            // Both bounds go to native in the order given; nothing here checks that lowerBound is
            // not above upperBound.
            bool ret = pdfcorePINVOKE.FloatInRange__SWIG_0(value, lowerBound, upperBound, epsilon);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// compare floating point number with epsilon deviation
        ///
        /// returns true if floating point value is withing the given floating point range (inclusive)
        /// </summary>
        public static bool FloatInRange(float value, float lowerBound, float upperBound) {
            // Same range test without an epsilon argument; the tolerance used is decided natively.
            bool ret = pdfcorePINVOKE.FloatInRange__SWIG_1(value, lowerBound, upperBound);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// 3.14159265358979323846264338327950288419716939937510 etc.
        /// </summary>
        public static double PI {
            get {
            // Like EPSILON, fetched from native as a double on every access.
            double ret = pdfcorePINVOKE.PI_get();if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
            } 
        }
   
        /// <summary>
        /// convert from radians to degrees:
        /// 1 radian = 180 / PI degrees
        /// </summary>
        public static float RadianToDegree(float radians) {
            // Float overload: PI cast to float gives about 180, with float rounding, per the
            // documented formula.
            float ret = pdfcorePINVOKE.RadianToDegree__SWIG_0(radians);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public static double RadianToDegree(double radians) {
            // Double-precision form of the same conversion, picked by overload resolution for
            // double arguments. PI / 2 gives about 90.
            double ret = pdfcorePINVOKE.RadianToDegree__SWIG_1(radians);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// convert from degree to radians:
        /// 1 degree = PI / 180 radians
        /// </summary>
        public static float DegreeToRadian(float degrees) {
            // Float overload: 180 degrees gives about 3.14159 radians.
            float ret = pdfcorePINVOKE.DegreeToRadian__SWIG_0(degrees);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public static double DegreeToRadian(double degrees) {
            // Double-precision counterpart: 90.0 gives about 1.5708.
            double ret = pdfcorePINVOKE.DegreeToRadian__SWIG_1(degrees);if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// check if a line segment intersects with another line segment (or an edge)
        /// </summary>
        public static bool EdgeIntersectsEdge(global::Telranix.Pdf.PointF a0, global::Telranix.Pdf.PointF a1, global::Telranix.Pdf.PointF b0, global::Telranix.Pdf.PointF b1) {
            // Segment a runs from a0 to a1 and segment b from b0 to b1. Each PointF is passed as
            // the handle returned by getCPtr, so the test runs on the native objects behind them.
            bool ret = pdfcorePINVOKE.EdgeIntersectsEdge(global::Telranix.Pdf.PointF.getCPtr(a0), global::Telranix.Pdf.PointF.getCPtr(a1), global::Telranix.Pdf.PointF.getCPtr(b0), global::Telranix.Pdf.PointF.getCPtr(b1));if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    
        /// <summary>
        /// Save options. Like every field below, each value comes from a native getter once, during
        /// static initialization of pdfcore, so use these fields rather than literal numbers. If
        /// any getter throws, the runtime reports a TypeInitializationException and pdfcore's
        /// static members cannot be used for the rest of the process.
        /// </summary>
        public readonly static int kPDOptSaveRemoveHiddenObjects = pdfcorePINVOKE.kPDOptSaveRemoveHiddenObjects_get();
        public readonly static int kPDOptSaveDownsampleImages = pdfcorePINVOKE.kPDOptSaveDownsampleImages_get();
        public readonly static int kPDOptSaveRemoveMetadata = pdfcorePINVOKE.kPDOptSaveRemoveMetadata_get();
        public readonly static int kPDOptSaveRemoveStructTree = pdfcorePINVOKE.kPDOptSaveRemoveStructTree_get();
        public readonly static int kPDOptSaveRemoveAttachments = pdfcorePINVOKE.kPDOptSaveRemoveAttachments_get();
        public readonly static int kPDOptSaveRemoveBookmarks = pdfcorePINVOKE.kPDOptSaveRemoveBookmarks_get();
        public readonly static int kPDOptSaveRemoveAcroform = pdfcorePINVOKE.kPDOptSaveRemoveAcroform_get();
        public readonly static int kPDOptSaveRemoveOCProperties = pdfcorePINVOKE.kPDOptSaveRemoveOCProperties_get();
        public readonly static int kPDOptSaveRemoveAnnotations = pdfcorePINVOKE.kPDOptSaveRemoveAnnotations_get();
        public readonly static int kPDOptSaveRemoveOpenActions = pdfcorePINVOKE.kPDOptSaveRemoveOpenActions_get();
        public readonly static int kPDOptSaveRemoveJavaScript = pdfcorePINVOKE.kPDOptSaveRemoveJavaScript_get();
        public readonly static int kPDOptSaveRemoveInfo = pdfcorePINVOKE.kPDOptSaveRemoveInfo_get();
        /// <summary>
        /// Read from its own native getter like the rest; it sits apart from the kPDEGStateHas
        /// group that follows.
        /// </summary>
        public readonly static int kPDEDashMaxPatternSize = pdfcorePINVOKE.kPDEDashMaxPatternSize_get();
        /// <summary>
        /// One field per graphics-state item, each with its own getter, so adding an item means
        /// adding both a field and a native getter.
        /// </summary>
        public readonly static int kPDEGStateHasFillColorSpace = pdfcorePINVOKE.kPDEGStateHasFillColorSpace_get();
        public readonly static int kPDEGStateHasFillColorComponents = pdfcorePINVOKE.kPDEGStateHasFillColorComponents_get();
        public readonly static int kPDEGStateHasStrokeColorSpace = pdfcorePINVOKE.kPDEGStateHasStrokeColorSpace_get();
        public readonly static int kPDEGStateHasStrokeColorComponents = pdfcorePINVOKE.kPDEGStateHasStrokeColorComponents_get();
        public readonly static int kPDEGStateHasLineWidth = pdfcorePINVOKE.kPDEGStateHasLineWidth_get();
        public readonly static int kPDEGStateHasMiterLimit = pdfcorePINVOKE.kPDEGStateHasMiterLimit_get();
        public readonly static int kPDEGStateHasLineCap = pdfcorePINVOKE.kPDEGStateHasLineCap_get();
        public readonly static int kPDEGStateHasLineJoin = pdfcorePINVOKE.kPDEGStateHasLineJoin_get();
        public readonly static int kPDEGStateHasDash = pdfcorePINVOKE.kPDEGStateHasDash_get();
        public readonly static int kPDEGStateHasIntent = pdfcorePINVOKE.kPDEGStateHasIntent_get();
        public readonly static int kPDEGStateHasStrokeAdjustment = pdfcorePINVOKE.kPDEGStateHasStrokeAdjustment_get();
        public readonly static int kPDEGStateHasBlendMode = pdfcorePINVOKE.kPDEGStateHasBlendMode_get();
        public readonly static int kPDEGStateHasSoftMask = pdfcorePINVOKE.kPDEGStateHasSoftMask_get();
        public readonly static int kPDEGStateHasFillAlpha = pdfcorePINVOKE.kPDEGStateHasFillAlpha_get();
        public readonly static int kPDEGStateHasStrokeAlpha = pdfcorePINVOKE.kPDEGStateHasStrokeAlpha_get();
        public readonly static int kPDEGStateHasAlphaIsShape = pdfcorePINVOKE.kPDEGStateHasAlphaIsShape_get();
        public readonly static int kPDEGStateHasFillOverprint = pdfcorePINVOKE.kPDEGStateHasFillOverprint_get();
        public readonly static int kPDEGStateHasStrokeOverprint = pdfcorePINVOKE.kPDEGStateHasStrokeOverprint_get();
        public readonly static int kPDEGStateHasOverprintMode = pdfcorePINVOKE.kPDEGStateHasOverprintMode_get();
        public readonly static int kPDEGStateHasFlatness = pdfcorePINVOKE.kPDEGStateHasFlatness_get();
        public readonly static int kPDEGStateHasSmoothness = pdfcorePINVOKE.kPDEGStateHasSmoothness_get();
        /// <summary>
        /// Paint values for path objects, fetched once like the others.
        /// </summary>
        public readonly static int kPDEPaintInvisible = pdfcorePINVOKE.kPDEPaintInvisible_get();
        public readonly static int kPDEPaintStroke = pdfcorePINVOKE.kPDEPaintStroke_get();
        public readonly static int kPDEPaintFill = pdfcorePINVOKE.kPDEPaintFill_get();
        public readonly static int kPDEPaintEOFill = pdfcorePINVOKE.kPDEPaintEOFill_get();
        /// <summary>
        /// Text render values; their numbers come only from native code, never from managed
        /// literals.
        /// </summary>
        public readonly static int kPDETextRenderFill = pdfcorePINVOKE.kPDETextRenderFill_get();
        public readonly static int kPDETextRenderStroke = pdfcorePINVOKE.kPDETextRenderStroke_get();
        public readonly static int kPDETextRenderFillAndStroke = pdfcorePINVOKE.kPDETextRenderFillAndStroke_get();
        public readonly static int kPDETextRenderInvisible = pdfcorePINVOKE.kPDETextRenderInvisible_get();
        public readonly static int kPDETextRenderClipMask = pdfcorePINVOKE.kPDETextRenderClipMask_get();
        /// <summary>
        /// Transparency group values, read at the same one-time initialization.
        /// </summary>
        public readonly static int kPDEXGroupIsolated = pdfcorePINVOKE.kPDEXGroupIsolated_get();
        public readonly static int kPDEXGroupKnockout = pdfcorePINVOKE.kPDEXGroupKnockout_get();
        /// <summary>
        /// Font flag values, one native getter each.
        /// </summary>
        public readonly static int kPDEFontFlagsFixedPitch = pdfcorePINVOKE.kPDEFontFlagsFixedPitch_get();
        public readonly static int kPDEFontFlagsSerif = pdfcorePINVOKE.kPDEFontFlagsSerif_get();
        public readonly static int kPDEFontFlagsSymbolic = pdfcorePINVOKE.kPDEFontFlagsSymbolic_get();
        public readonly static int kPDEFontFlagsScript = pdfcorePINVOKE.kPDEFontFlagsScript_get();
        public readonly static int kPDEFontFlagsNonsymbolic = pdfcorePINVOKE.kPDEFontFlagsNonsymbolic_get();
        public readonly static int kPDEFontFlagsItalic = pdfcorePINVOKE.kPDEFontFlagsItalic_get();
        public readonly static int kPDEFontFlagsAllCap = pdfcorePINVOKE.kPDEFontFlagsAllCap_get();
        public readonly static int kPDEFontFlagsSmallCap = pdfcorePINVOKE.kPDEFontFlagsSmallCap_get();
        public readonly static int kPDEFontFlagsForceBold = pdfcorePINVOKE.kPDEFontFlagsForceBold_get();
        /// <summary>
        /// Annotation flag values; compare against these fields, not hand-written numbers, so
        /// managed code stays in step with the native library.
        /// </summary>
        public readonly static int kPDAnnotFlagInvisible = pdfcorePINVOKE.kPDAnnotFlagInvisible_get();
        public readonly static int kPDAnnotFlagHidden = pdfcorePINVOKE.kPDAnnotFlagHidden_get();
        public readonly static int kPDAnnotFlagPrint = pdfcorePINVOKE.kPDAnnotFlagPrint_get();
        public readonly static int kPDAnnotFlagNoZoom = pdfcorePINVOKE.kPDAnnotFlagNoZoom_get();
        public readonly static int kPDAnnotFlagNoRotate = pdfcorePINVOKE.kPDAnnotFlagNoRotate_get();
        public readonly static int kPDAnnotFlagNoView = pdfcorePINVOKE.kPDAnnotFlagNoView_get();
        public readonly static int kPDAnnotFlagReadOnly = pdfcorePINVOKE.kPDAnnotFlagReadOnly_get();
        public readonly static int kPDAnnotFlagLocked = pdfcorePINVOKE.kPDAnnotFlagLocked_get();
        public readonly static int kPDAnnotFlagToggleNoView = pdfcorePINVOKE.kPDAnnotFlagToggleNoView_get();
        public readonly static int kPDAnnotFlagLockedContents = pdfcorePINVOKE.kPDAnnotFlagLockedContents_get();
        /// <summary>
        /// Fetched the same way as the annotation flags above, but named apart from them.
        /// </summary>
        public readonly static int kPDAnnotBorderMaxDashes = pdfcorePINVOKE.kPDAnnotBorderMaxDashes_get();
        /// <summary>
        /// Field flags shared by all field kinds; the text, button and choice groups below are read
        /// the same way.
        /// </summary>
        public readonly static int kPDFieldFlagReadOnly = pdfcorePINVOKE.kPDFieldFlagReadOnly_get();
        public readonly static int kPDFieldFlagRequired = pdfcorePINVOKE.kPDFieldFlagRequired_get();
        public readonly static int kPDFieldFlagNoExport = pdfcorePINVOKE.kPDFieldFlagNoExport_get();
        public readonly static int kPDTextFieldFlagMultiline = pdfcorePINVOKE.kPDTextFieldFlagMultiline_get();
        public readonly static int kPDTextFieldFlagPassword = pdfcorePINVOKE.kPDTextFieldFlagPassword_get();
        public readonly static int kPDTextFieldFlagFileSelect = pdfcorePINVOKE.kPDTextFieldFlagFileSelect_get();
        public readonly static int kPDTextFieldFlagDoNotSpellCheck = pdfcorePINVOKE.kPDTextFieldFlagDoNotSpellCheck_get();
        public readonly static int kPDTextFieldFlagDoNotScroll = pdfcorePINVOKE.kPDTextFieldFlagDoNotScroll_get();
        public readonly static int kPDTextFieldFlagComb = pdfcorePINVOKE.kPDTextFieldFlagComb_get();
        public readonly static int kPDTextFieldFlagRichText = pdfcorePINVOKE.kPDTextFieldFlagRichText_get();
        public readonly static int kPDButtonFieldFlagNoToggleToOff = pdfcorePINVOKE.kPDButtonFieldFlagNoToggleToOff_get();
        public readonly static int kPDButtonFieldFlagRadio = pdfcorePINVOKE.kPDButtonFieldFlagRadio_get();
        public readonly static int kPDButtonFieldFlagPushbutton = pdfcorePINVOKE.kPDButtonFieldFlagPushbutton_get();
        public readonly static int kPDButtonFieldFlagRadiosInUnison = pdfcorePINVOKE.kPDButtonFieldFlagRadiosInUnison_get();
        public readonly static int kPDChoiceFieldFlagCombo = pdfcorePINVOKE.kPDChoiceFieldFlagCombo_get();
        public readonly static int kPDChoiceFieldFlagEdit = pdfcorePINVOKE.kPDChoiceFieldFlagEdit_get();
        public readonly static int kPDChoiceFieldFlagSort = pdfcorePINVOKE.kPDChoiceFieldFlagSort_get();
        public readonly static int kPDChoiceFieldFlagMultiSelect = pdfcorePINVOKE.kPDChoiceFieldFlagMultiSelect_get();
        public readonly static int kPDChoiceFieldFlagDoNotSpellCheck = pdfcorePINVOKE.kPDChoiceFieldFlagDoNotSpellCheck_get();
        public readonly static int kPDChoiceFieldFlagCommitOnSelChange = pdfcorePINVOKE.kPDChoiceFieldFlagCommitOnSelChange_get();
        /// <summary>
        /// The only float in this table; it is read through its own float-returning getter.
        /// </summary>
        public readonly static float kPDAutoFontSize = pdfcorePINVOKE.kPDAutoFontSize_get();
        /// <summary>
        /// Submit-form flag values, each fetched once at type initialization.
        /// </summary>
        public readonly static int kPDSubmitFormFlagExclude = pdfcorePINVOKE.kPDSubmitFormFlagExclude_get();
        public readonly static int kPDSubmitFormFlagIncludeNoValueFields = pdfcorePINVOKE.kPDSubmitFormFlagIncludeNoValueFields_get();
        public readonly static int kPDSubmitFormFlagExportFormat = pdfcorePINVOKE.kPDSubmitFormFlagExportFormat_get();
        public readonly static int kPDSubmitFormFlagGetMethod = pdfcorePINVOKE.kPDSubmitFormFlagGetMethod_get();
        public readonly static int kPDSubmitFormFlagSubmitCoordinates = pdfcorePINVOKE.kPDSubmitFormFlagSubmitCoordinates_get();
        public readonly static int kPDSubmitFormFlagXFDF = pdfcorePINVOKE.kPDSubmitFormFlagXFDF_get();
        public readonly static int kPDSubmitFormFlagIncludeAppendSaves = pdfcorePINVOKE.kPDSubmitFormFlagIncludeAppendSaves_get();
        public readonly static int kPDSubmitFormFlagIncludeAnnotations = pdfcorePINVOKE.kPDSubmitFormFlagIncludeAnnotations_get();
        public readonly static int kPDSubmitFormFlagSubmitPDF = pdfcorePINVOKE.kPDSubmitFormFlagSubmitPDF_get();
        public readonly static int kPDSubmitFormFlagCanonicalFormat = pdfcorePINVOKE.kPDSubmitFormFlagCanonicalFormat_get();
        public readonly static int kPDSubmitFormFlagExclNonUserAnnots = pdfcorePINVOKE.kPDSubmitFormFlagExclNonUserAnnots_get();
        public readonly static int kPDSubmitFormFlagExclFKey = pdfcorePINVOKE.kPDSubmitFormFlagExclFKey_get();
        public readonly static int kPDSubmitFormFlagEmbedForm = pdfcorePINVOKE.kPDSubmitFormFlagEmbedForm_get();
        /// <summary>
        /// Reset-form value, read like the submit-form group.
        /// </summary>
        public readonly static int kPDResetFormFlagExclude = pdfcorePINVOKE.kPDResetFormFlagExclude_get();
        /// <summary>
        /// Bookmark style values.
        /// </summary>
        public readonly static int kPDBookmarkFlagItalic = pdfcorePINVOKE.kPDBookmarkFlagItalic_get();
        public readonly static int kPDBookmarkFlagBold = pdfcorePINVOKE.kPDBookmarkFlagBold_get();
        /// <summary>
        /// Standard permission values, one native getter each.
        /// </summary>
        public readonly static int kPDStdPermOpen = pdfcorePINVOKE.kPDStdPermOpen_get();
        public readonly static int kPDStdPermSecure = pdfcorePINVOKE.kPDStdPermSecure_get();
        public readonly static int kPDStdPermPrint = pdfcorePINVOKE.kPDStdPermPrint_get();
        public readonly static int kPDStdPermEdit = pdfcorePINVOKE.kPDStdPermEdit_get();
        public readonly static int kPDStdPermCopy = pdfcorePINVOKE.kPDStdPermCopy_get();
        public readonly static int kPDStdPermEditNotes = pdfcorePINVOKE.kPDStdPermEditNotes_get();
        public readonly static int kPDStdPermSaveAs = pdfcorePINVOKE.kPDStdPermSaveAs_get();
        public readonly static int kPDStdPermExt = pdfcorePINVOKE.kPDStdPermExt_get();
        public readonly static int kPDStdPermFillAndSign = pdfcorePINVOKE.kPDStdPermFillAndSign_get();
        public readonly static int kPDStdPermAccessible = pdfcorePINVOKE.kPDStdPermAccessible_get();
        public readonly static int kPDStdPermDocAssembly = pdfcorePINVOKE.kPDStdPermDocAssembly_get();
        public readonly static int kPDStdPermHighPrint = pdfcorePINVOKE.kPDStdPermHighPrint_get();
        public readonly static int kPDStdPermOwner = pdfcorePINVOKE.kPDStdPermOwner_get();
        public readonly static int kPDStdPermFormSubmit = pdfcorePINVOKE.kPDStdPermFormSubmit_get();
        public readonly static int kPDStdPermFormSpawnTempl = pdfcorePINVOKE.kPDStdPermFormSpawnTempl_get();
        /// <summary>
        /// Read once like the permission values, but named apart from them.
        /// </summary>
        public readonly static int kPDStdPasswordMaxChars = pdfcorePINVOKE.kPDStdPasswordMaxChars_get();
        /// <summary>
        /// Security change values for user and owner passwords.
        /// </summary>
        public readonly static int kPDStdSecurityModifyUserPassword = pdfcorePINVOKE.kPDStdSecurityModifyUserPassword_get();
        public readonly static int kPDStdSecurityModifyOwnerPassword = pdfcorePINVOKE.kPDStdSecurityModifyOwnerPassword_get();
        /// <summary>
        /// Render option values, the last fields read during static initialization.
        /// </summary>
        public readonly static int kPDFRenderPrint = pdfcorePINVOKE.kPDFRenderPrint_get();
        public readonly static int kPDFRenderNoContent = pdfcorePINVOKE.kPDFRenderNoContent_get();
        public readonly static int kPDFRenderNoAnnots = pdfcorePINVOKE.kPDFRenderNoAnnots_get();
        public readonly static int kPDFRenderNoMarkupAnnots = pdfcorePINVOKE.kPDFRenderNoMarkupAnnots_get();

    /// <summary>
    /// Hidden from editor completion. Sequential layout keeps _data before _size, so the struct
    /// matches a native pointer and count pair passed across the boundary.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [StructLayout(LayoutKind.Sequential)]
    public struct MarshalBuffer {
        /// <summary>
        /// A raw address that this struct neither owns nor frees. Spans made from it are valid only
        /// while the native memory lives.
        /// </summary>
        public IntPtr _data;
        /// <summary>
        /// Counts elements of whatever T is later requested, not bytes. AsSpan&lt;int&gt; over the
        /// same buffer as AsSpan&lt;byte&gt; spans four times as many bytes.
        /// </summary>
        public uint _size;

        /// <summary>
        /// Stores the pointer and count as given, with no validation.
        /// </summary>
        public MarshalBuffer(IntPtr in_data, uint in_size) {
            _data = in_data;
            _size = in_size;
        }

        /// <summary>
        /// _size is cast to int, so a value above int.MaxValue becomes negative and the span
        /// constructor throws ArgumentOutOfRangeException. The span only prevents writes through
        /// this view.
        /// </summary>
        public unsafe ReadOnlySpan<T> AsReadOnlySpan<T>()
            where T : unmanaged
        {
            return new ReadOnlySpan<T>(_data.ToPointer(), (int)_size);
        }

        /// <summary>
        /// Writable view of the same native memory. Bounds checks use _size alone, so the native
        /// side must provide at least _size elements of T.
        /// </summary>
        public unsafe Span<T> AsSpan<T>()
            where T : unmanaged
        {
            return new Span<T>(_data.ToPointer(), (int)_size);
        }
    }
  }
}
