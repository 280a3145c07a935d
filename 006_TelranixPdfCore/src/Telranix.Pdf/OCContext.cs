/*
 * Wraps a native OCContext object in a disposable managed class. Every public method passes
 * swigCPtr to a pdfcorePINVOKE entry point and then throws whatever exception
 * pdfcorePINVOKE.SWIGPendingException holds as pending. Factory and copy methods turn a zero
 * native pointer into null and otherwise return a wrapper that owns its native memory, which
 * Dispose or the finalizer then releases. ApplyRuntimeAutoStates accepts a plain delegate, adapts
 * it to the OCRuntimeUsageEvaluator type that the native bridge takes, and keeps that adapter only
 * for the length of the one call.
 */
namespace Telranix.Pdf
{
    using System;

    public class OCContext : IDisposable
    {
        /// <summary>
        /// The three possible answers reach the native side as numbers: true becomes 1, false
        /// becomes 0 and null becomes -1, through DelegateRuntimeUsageEvaluator.Evaluate.
        /// </summary>
        public delegate bool? RuntimeUsageEvaluator(
            OCGroup ocg,
            PDOCUsageCategory category
        );

        /// <summary>
        /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable while a
        /// P/Invoke call that receives it is running, so the finalizer cannot run in the middle of
        /// that call. Dispose resets it to a zero handle.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object. It is cleared before deletion or
        /// on ownership release, so deletion happens at most once.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// With cMemoryOwn false the wrapper is a borrowed view, and disposing it frees nothing.
        /// </summary>
        internal OCContext(global::System.IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr     = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so native calls get a null pointer instead of a
        /// NullReferenceException being thrown here.
        /// </summary>
        internal static global::System.Runtime.InteropServices.HandleRef getCPtr(OCContext obj)
        {
            return ((obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr);
        }

        /// <summary>
        /// Hands ownership to the caller. The flag is cleared before Dispose, so Dispose only
        /// zeroes this wrapper's handle and does not delete; the old handle is returned. It throws
        /// when this wrapper never owned the memory, and null gives a zero handle.
        /// </summary>
        internal static global::System.Runtime.InteropServices.HandleRef swigRelease(OCContext obj)
        {
            if (obj != null)
            {
                if (!obj.swigCMemOwn)
                    throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
                
                global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            }
            else
            {
                return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~OCContext()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The lock and the zero-handle check make every call after the first do nothing. A
        /// non-owning wrapper only has its handle zeroed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (this.swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        this.swigCMemOwn = false;
                        pdfcorePINVOKE.delete_OCContext(this.swigCPtr);
                    }
                    
                    this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// The adapter lives only for this call: the using block disposes it as soon as
        /// ApplyRuntimeAutoStatesBridge returns or throws. The result is the bridge's return value.
        /// </summary>
        public bool ApplyRuntimeAutoStates(PDOCUsageEvent usageEvent, RuntimeUsageEvaluator evaluator)
        {
            using (DelegateRuntimeUsageEvaluator managedEvaluator = new DelegateRuntimeUsageEvaluator(evaluator))
            {
                return ApplyRuntimeAutoStatesBridge(usageEvent, managedEvaluator);
            }
        }

        /// <summary>
        /// Adapts a RuntimeUsageEvaluator delegate to OCRuntimeUsageEvaluator, so the delegate can
        /// be handed to the bridge by the evaluator's handle.
        /// </summary>
        private sealed class DelegateRuntimeUsageEvaluator : OCRuntimeUsageEvaluator
        {
            private readonly RuntimeUsageEvaluator _evaluator;

            public DelegateRuntimeUsageEvaluator(RuntimeUsageEvaluator evaluator)
            {
                _evaluator = evaluator;
            }

            /// <summary>
            /// Example: a delegate that returns false for a group yields 0, one that returns true
            /// yields 1, and one that returns null yields -1.
            /// </summary>
            public override int Evaluate(OCGroup ocg, PDOCUsageCategory category)
            {
                bool? result = _evaluator(ocg, category);
                if (!result.HasValue)
                    return -1;
                return result.Value ? 1 : 0;
            }
        }

        /// <summary>
        /// Returns null when the native call gives a zero pointer; otherwise the caller owns the
        /// new context and disposes it.
        /// </summary>
        public static OCContext Create(OCConfig config)
        {
            global::System.IntPtr cPtr = pdfcorePINVOKE.OCContext_Create(OCConfig.getCPtr(config));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == global::System.IntPtr.Zero) ? null : new OCContext(cPtr, true);
        }

        /// <summary>
        /// The enum value is passed to native code as its int value.
        /// </summary>
        public static OCContext CreateWithAutoStates(OCConfig config, PDOCUsageEvent event_)
        {
            global::System.IntPtr cPtr = pdfcorePINVOKE.OCContext_CreateWithAutoStates(OCConfig.getCPtr(config), (int)event_);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == global::System.IntPtr.Zero) ? null : new OCContext(cPtr, true);
        }

        /// <summary>
        /// Returns a new owning wrapper, or null for a zero pointer.
        /// </summary>
        public OCContext Copy()
        {
            global::System.IntPtr cPtr = pdfcorePINVOKE.OCContext_Copy(this.swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == global::System.IntPtr.Zero) ? null : new OCContext(cPtr, true);
        }

        public OCContext CopyWithAutoStates(PDOCUsageEvent event_)
        {
            global::System.IntPtr cPtr = pdfcorePINVOKE.OCContext_CopyWithAutoStates(this.swigCPtr, (int)event_);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == global::System.IntPtr.Zero) ? null : new OCContext(cPtr, true);
        }

        /// <summary>
        /// The pending check runs after the call, so ret is discarded whenever a native exception
        /// is waiting.
        /// </summary>
        public bool GetState(OCGroup ocg)
        {
            bool ret = pdfcorePINVOKE.OCContext_GetState(this.swigCPtr, OCGroup.getCPtr(ocg));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// preserveRB is passed through unchanged. The two-argument overload calls a separate
        /// native entry point instead of supplying a default here.
        /// </summary>
        public void SetState(OCGroup ocg, bool state, bool preserveRB)
        {
            pdfcorePINVOKE.OCContext_SetState__SWIG_0(this.swigCPtr, OCGroup.getCPtr(ocg), state, preserveRB);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public void SetState(OCGroup ocg, bool state)
        {
            pdfcorePINVOKE.OCContext_SetState__SWIG_1(this.swigCPtr, OCGroup.getCPtr(ocg), state);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public void ResetStates(bool all_on)
        {
            pdfcorePINVOKE.OCContext_ResetStates(this.swigCPtr, all_on);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public bool ApplyAutoStates(PDOCUsageEvent event_)
        {
            bool ret = pdfcorePINVOKE.OCContext_ApplyAutoStates(this.swigCPtr, (int)event_);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetDrawMode(PDOCDrawMode mode)
        {
            pdfcorePINVOKE.OCContext_SetDrawMode(this.swigCPtr, (int)mode);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public PDOCDrawMode GetDrawMode()
        {
            PDOCDrawMode ret = (PDOCDrawMode) pdfcorePINVOKE.OCContext_GetDrawMode(this.swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetNonOCDrawing(bool draw)
        {
            pdfcorePINVOKE.OCContext_SetNonOCDrawing(this.swigCPtr, draw);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public bool GetNonOCDrawing()
        {
            bool ret = pdfcorePINVOKE.OCContext_GetNonOCDrawing(this.swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// A null config becomes a zero handle through getCPtr.
        /// </summary>
        public void CommitTo(OCConfig config)
        {
            pdfcorePINVOKE.OCContext_CommitTo(this.swigCPtr, OCConfig.getCPtr(config));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The native object is created before the chained constructor stores it, and the
        /// pending-exception check only runs afterwards.
        /// </summary>
        public OCContext() : this(pdfcorePINVOKE.new_OCContext__SWIG_0(), true)
        {
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// A null rhs is passed as a zero handle. The new wrapper owns its memory.
        /// </summary>
        public OCContext(OCContext rhs) : this(pdfcorePINVOKE.new_OCContext__SWIG_1(OCContext.getCPtr(rhs)), true)
        {
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Only the evaluator's handle is passed, so the evaluator must stay alive until this call
        /// returns; ApplyRuntimeAutoStates ensures this with its using block.
        /// </summary>
        private bool ApplyRuntimeAutoStatesBridge(PDOCUsageEvent event_, OCRuntimeUsageEvaluator evaluator)
        {
            bool ret = pdfcorePINVOKE.OCContext_ApplyRuntimeAutoStatesBridge(this.swigCPtr, (int)event_, OCRuntimeUsageEvaluator.getCPtr(evaluator));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
